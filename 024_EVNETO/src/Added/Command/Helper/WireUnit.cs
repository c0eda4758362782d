namespace EVNETO.Command.Helper
{
    public class WireUnit
        {
        }
}
