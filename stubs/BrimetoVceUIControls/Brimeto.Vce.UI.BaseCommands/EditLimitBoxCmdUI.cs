// Stand-in for the host's limit box command panel (Brimeto.Vce.UI.BaseCommands.EditLimitBoxCmdUI): sets a view's limit box
// (the box outside which nothing is drawn). Plain: it keeps the last box set and turns the view's limit box on.
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class EditLimitBoxCmdUI
    {
        /// <summary>The last box set: centre and sizes along X, Y and Z.</summary>
        public static (Point3D Center, double Width, double Depth, double Height)? LastLimitBox { get; private set; }

        /// <summary>Sets the limit box of the view (of the active view when none is given).</summary>
        public static void SetLimitBox(IHoopsView view, bool activeView, Color? color, Point3D center, double width, double depth, double height,
            Vector3D? frontView = null, Vector3D? upView = null, Vector3D? rightView = null, bool? showPanel = null, bool? fit = null,
            bool? ScanUsageCommand = null, bool? MakePointCloudColorsCMD = null)
        {
            LastLimitBox = (center, width, depth, height);
            if (view == null && activeView)
                view = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.MainWindow?.AppViewManager.ActiveView as IHoopsView;
            view?.ActivateLimitBox(true);
        }
    
        /// <summary>Sets the limit box of the view, shown for editing as the interaction definition says.</summary>
        public static void SetLimitBox(IHoopsView view, bool activeView, Color? color, Point3D center, double width, double depth, double height,
            LimitBoxViewInteractionDefinition interaction, bool? ScanUsageCommand = null, bool? MakePointCloudColorsCMD = null)
            => SetLimitBox(view, activeView, color, center, width, depth, height, null, null, null, null, null, ScanUsageCommand, MakePointCloudColorsCMD);
    }
}
