// Stand-in for the host's Vis SDK: the HTTP status codes its requests compare with.
namespace The_Core_Commands
{
    public enum HTTP_STATUS_CODE
    {
        HTTP_STATUS_OK = 200,
    }
}
