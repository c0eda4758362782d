namespace EVNETO.PageObject
{
    public interface WireElementLink
        {
        }
}
