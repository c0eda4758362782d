namespace EVNETO.PageObject
{
    public class ZuwakuSymbol
        {
        }
}
