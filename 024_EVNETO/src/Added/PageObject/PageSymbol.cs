namespace EVNETO.PageObject
{
    public class PageSymbol
        {
        }
}
