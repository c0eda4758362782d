namespace EVNETO.PageObject
{
    public class LocationSymbol
        {
        }
}
