namespace EVNETO.DBManager
{
    public class ObjectDiff
        {
        }
}
