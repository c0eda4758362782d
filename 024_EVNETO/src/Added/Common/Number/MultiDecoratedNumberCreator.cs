namespace EVNETO.Common.Number
{
    public class MultiDecoratedNumberCreator
        {
        }
}
