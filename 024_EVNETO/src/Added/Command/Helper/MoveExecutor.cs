namespace EVNETO.Command.Helper
{
    public class MoveExecutor
        {
        }
}
