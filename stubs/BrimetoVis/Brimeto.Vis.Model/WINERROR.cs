// Stand-in for the host's Vis SDK: the Windows error codes its results carry.
namespace Brimeto.Vis.Model
{
    public enum WINERROR
    {
        SUCCESS = 0,
        INVALID_FUNCTION = 1,
        FILE_NOT_FOUND = 2,
        ERROR_FILE_NOT_FOUND = 2,
        INVALID_PARAMETER = 87,
        NOT_SUPPORTED = 50,
        CANCELLED = 1223,
        ALREADY_EXISTS = 183,
        GENERIC_FAILURE = 31,
        FAIL = unchecked((int)0x80004005),
        E_FAIL = unchecked((int)0x80004005),
        E_INVALIDARG = unchecked((int)0x80070057),
    }
}
