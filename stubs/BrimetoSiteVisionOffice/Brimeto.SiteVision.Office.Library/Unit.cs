// Stand-in for the office application's shared library (Brimeto.SiteVision.Office.Library): holds the namespace the registry unit imports without using any of its members.
namespace Brimeto.SiteVision.Office.Library
{
    public static class Unit
    {
    }
}
