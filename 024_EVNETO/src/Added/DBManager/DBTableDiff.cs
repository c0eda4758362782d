namespace EVNETO.DBManager
{
    public class DBTableDiff
        {
        }
}
