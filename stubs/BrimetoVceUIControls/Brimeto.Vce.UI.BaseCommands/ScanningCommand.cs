// Stand-in for Brimeto.Vce.UI.BaseCommands.ScanningCommand of the host application: the base of the point cloud (scanning) commands, with only the members the parts call.
using System.Reflection;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.BaseCommands
{
    public abstract class ScanningCommand : CommandBase
    {
        /// <summary>An exclusive command ends the running command when it starts.</summary>
        public bool IsExclusive { get; set; }

        /// <summary>Whether the host updates the command's tool each time the selection changes.</summary>
        public bool UpdateToolOnSelection { get; set; }

        /// <summary>The command's icon: the image resource named after its key in the command's assembly.</summary>
        public virtual IRasterBitmap GetImage(string iconSetName, IconSize size)
        {
            return GetCommandImage(Key);
        }

        /// <summary>The image resource of that name (the command's key when null) in the command's assembly.</summary>
        protected IRasterBitmap GetCommandImage(string name, bool darkTheme = false)
        {
            return ThemeManager.GetRasterBitmap(GetType().Assembly, name ?? Key, darkTheme);
        }

        /// <summary>Shows the command's panel in the host's main window.</summary>
        protected void ShowCommand()
        {
            var panel = CommandUI;
            var form = BrimetoOffice.TheOffice.MainWindow?.Form;
            if (panel != null && form != null && !form.Controls.Contains(panel))
            {
                form.Controls.Add(panel);
            }
        }
    }
}
