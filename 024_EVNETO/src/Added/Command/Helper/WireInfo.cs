namespace EVNETO.Command.Helper
{
    public class WireInfo
        {
        }
}
