namespace EVNETO.Command.Helper
{
    public class PageWatariSymbolManager
        {
        }
}
