namespace EVNETO.PageObject
{
    public class ConnectionPointCollection
        {
        }
}
