namespace EVNETO.DBManager
{
    public class ErrorBoxItem
        {
        }
}
