// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.OpenMode.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1,
        ForNotify = 2
    }
}
