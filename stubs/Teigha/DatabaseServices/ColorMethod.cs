// Stand-in for the CAD library's Teigha.DatabaseServices.ColorMethod.
namespace Teigha.DatabaseServices
{
    public enum ColorMethod
    {
        ByLayer = 192,
        ByBlock = 193,
        ByColor = 194,
        ByAci = 195,
        Foreground = 197,
        None = 200
    }
}
