// Stand-in for Brimeto.Vce.UI.Interfaces.IViewPlacementControl of the host application's SDK: how the host places a view window, with only the members the parts implement.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewPlacementControl
    {
        bool AutoSizeWhenFloated { get; }

        bool AllowDuplicateWindowTitles { get; }
    }
}
