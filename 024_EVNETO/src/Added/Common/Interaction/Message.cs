namespace EVNETO.Common.Interaction
{
    public class Message
        {
        }
}
