namespace EVNETO.Command.PatternBox
{
    public class SpecHolderMarkManager
        {
        }
}
