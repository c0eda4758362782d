// Stand-in for Brimeto.Vce.UI.BaseCommands.ScanningCommand of the host application: the base of the point cloud (scanning) commands, with only the members the parts call.
using System.Reflection;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.BaseCommands
{
    /// <summary>A scanning command (its exclusive and selection-update flags and panel showing are every command's, in CommandBase).</summary>
    public abstract class ScanningCommand : CommandBase
    {
    }
}
