namespace EVNETO.PageObject
{
    public interface WireElement
        {
        }
}
