namespace EVNETO.Common.Page
{
    public class PageTransactionManager
        {
        }
}
