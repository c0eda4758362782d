// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.PlotSettingsShadePlotType.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum PlotSettingsShadePlotType
    {
        AsDisplayed = 0,
        Wireframe = 1,
        Hidden = 2,
        Rendered = 3,
    }
}
