// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the result code of a native engine call; zero is success, negative values are failures.
namespace Brimeto.Sde
{
    public enum SdeResult : long
    {
        SDE_OK = 0,
        SE_FINE = 0,
        SE_SUCCESS = 0,
        SUCCESS = 0,
        Success = 0,
        Ok = 0,
        SE_FAILURE = -1,
        SE_INVALID_ARGUMENT = -2,
        SE_NOT_FOUND = -3,
    }
}
