namespace EVNETO.DBManager
{
    public class ReportXData
        {
        }
}
