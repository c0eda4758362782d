namespace EVNETO.PageObject
{
    public class BrowsablePageSymbolRecord
        {
        }
}
