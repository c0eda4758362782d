namespace EVNETO.Command.Scoot
{
    public class ScootExecutor
        {
        }
}
