namespace EVNETO.PageObject
{
    public class ResizableDeviceSymbol
        {
        }
}
