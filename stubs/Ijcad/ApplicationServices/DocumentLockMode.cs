// Stand-in for the CAD system's Itjp.Ijcad.ApplicationServices.DocumentLockMode.
namespace Itjp.Ijcad.ApplicationServices
{
    public enum DocumentLockMode
    {
        NotLocked = 0,
        AutoWrite = 1,
        NotLockedProtectedAutoWrite = 2,
        Write = 4,
        ProtectedAutoWrite = 20,
        Read = 32,
        ExclusiveWrite = 64,
    }
}
