namespace EVNETO.DBManager
{
    public class TerminalFromTo
        {
        }
}
