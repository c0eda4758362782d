// Stand-in for Brimeto.Vce.UI.BaseCommands.ScanningCommandDisplay of the host application: the base of the scanning commands that only change how point clouds show.
namespace Brimeto.Vce.UI.BaseCommands
{
    public abstract class ScanningCommandDisplay : ScanningCommand
    {
    }
}
