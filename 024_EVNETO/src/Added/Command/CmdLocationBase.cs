namespace EVNETO.Command
{
    public class CmdLocationBase
        {
        }
}
