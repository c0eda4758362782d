namespace EVNETO.Common.Interaction
{
    public class BlockJig
        {
        }
}
