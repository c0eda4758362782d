// Stand-in for Brimeto.Vce.Interfaces.SnapIn.GraphicsModelProperties of the host application: the marks around a model name in pickers.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class GraphicsModelProperties
    {
        public const string Model_ = "*";
    }
}
