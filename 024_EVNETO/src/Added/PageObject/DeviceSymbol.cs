namespace EVNETO.PageObject
{
    public class DeviceSymbol
        {
        }
}
