namespace EVNETO.Command.Cable
{
    public class CableConnection
        {
        }
}
