// Stand-in for the CAD library's Teigha.DatabaseServices.OpenMode.
namespace Teigha.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1,
        ForNotify = 2
    }
}
