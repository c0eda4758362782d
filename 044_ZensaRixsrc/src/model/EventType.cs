/*
 * Event categories; senders use each value's name as text, such as "INIT", never its number.
 */
namespace ZensaRix.src.model
{
    public enum EventType
    {
        INIT,
        METHOD_USAGE,
        EXCEPTION,
        DIAGNOSTIC,
        API_CALL
    }
}
