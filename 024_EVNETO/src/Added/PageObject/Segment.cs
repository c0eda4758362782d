namespace EVNETO.PageObject
{
    public class Segment
        {
        }
}
