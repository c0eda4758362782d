namespace EVNETO.Command.Helper
{
    public class WireElementInfo
        {
        }
}
