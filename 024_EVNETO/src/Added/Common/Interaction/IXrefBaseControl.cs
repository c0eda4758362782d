namespace EVNETO.Common.Interaction
{
    public interface IXrefBaseControl
        {
        }
}
