namespace EVNETO.PageObject
{
    public class DBWireElement
        {
        }
}
