namespace Brimeto.Sdk.UI
{
    // The command-line commands build their responses by constructor: a status alone, or a status and a value (in either order).
    public partial class PlatformResponse<TValueType, TControlType>
    {
        public PlatformResponse()
        {
        }

        public PlatformResponse(ResponseStatus status)
        {
            Status = status;
        }

        public PlatformResponse(ResponseStatus status, TValueType value)
        {
            Status = status;
            Value = value;
        }

        public PlatformResponse(TValueType value, ResponseStatus status)
            : this(status, value)
        {
        }
    }
}
