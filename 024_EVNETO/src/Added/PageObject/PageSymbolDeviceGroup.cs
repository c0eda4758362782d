namespace EVNETO.PageObject
{
    public class PageSymbolDeviceGroup
        {
        }
}
