namespace EVNETO.PageObject
{
    public class ZuwakuInfo
        {
        }
}
