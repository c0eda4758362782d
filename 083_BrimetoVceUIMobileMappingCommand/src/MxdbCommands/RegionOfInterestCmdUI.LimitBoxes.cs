/*
 * Finds or creates limit box objects in the current project's world view, and passes limit box
 * settings from callers on to UpdateLimitBox. GetLimitBox2d and GetLimitBox follow the same path:
 * take the active view, return null if it is not an IHoopsView, add a new box when the view's
 * LimitBoxSerial is 1, and otherwise reuse the first box of that type in the world view, adding
 * one only if none exists. Both then set the box's frame display from a stored option and call
 * UseProxy(true). SetLimitBox stores any supplied display flags in the options before it calls
 * UpdateLimitBox.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk;
using Brimeto.Vce.Data;
using Brimeto.Vce.Epm;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.UI.Reports;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Core;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.ScanningCommands;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class RegionOfInterestCmdUI : CommandUI
    {
        /// <summary>
        /// Returns null when the active view is not an IHoopsView. Otherwise the box's DisplayFrame
        /// comes from the "ShowLimitBoxFrame" option, which defaults to true.
        /// </summary>
        private static LimitBox2d GetLimitBox2d()
        {
            IHoopsView hoopsView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;

            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            var wview = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);

            // Kept in a lambda so a box is added to the world view only on the branches that need
            // one.
            Func<LimitBox2d> CreateLimitBox2d = () =>
            {
                var theBox = wview.Add<LimitBox2d>();

                return theBox;
            };

            LimitBox2d limitBox = null;

            if (hoopsView == null)
            {
                return limitBox;
            }
            else if (hoopsView.LimitBoxSerial == 1)
            {
                limitBox = CreateLimitBox2d();
            }
            else
            {
                limitBox = wview.OfType<LimitBox2d>().FirstOrDefault();
                if (limitBox == null)
                {
                    limitBox = CreateLimitBox2d();
                }
            }

            // Every branch that reaches this line has assigned a non-null box, so no null check is
            // needed here.
            limitBox.DisplayFrame = DiskIO.OptionsManager.GetBool("ShowLimitBoxFrame", true);
            limitBox.UseProxy(true);

            return limitBox;
        }

        /// <summary>
        /// Works the same way as GetLimitBox2d for the LimitBox type, but reads DisplayFrame from
        /// its own option key, which defaults to true.
        /// </summary>
        private static LimitBox GetLimitBox()
        {
            IHoopsView hoopsView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;

            var project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            var wview = (WorldView)project.GetMemberContainer(MandatoryContainers.WorldView);

            Func<LimitBox> CreateLimitBox = () =>
            {
                var theBox = wview.Add<LimitBox>();

                return theBox;
            };

            LimitBox limitBox = null;

            if (hoopsView == null)
            {
                return limitBox;
            }
            else if (hoopsView.LimitBoxSerial == 1)
            {
                limitBox = CreateLimitBox();
            }
            else
            {
                limitBox = wview.OfType<LimitBox>().FirstOrDefault();
                if (limitBox == null)
                {
                    limitBox = CreateLimitBox();
                }
            }

            limitBox.DisplayFrame = DiskIO.OptionsManager.GetBool("GetLimitBoxLimitBox", true);
            limitBox.UseProxy(true);

            return limitBox;
        }

        private void SetLimitBoxForView()
        {
            // Passes this command and createLimitBox = true, with every geometry and display value
            // null, so no options are written on this path.
            UpdateLimitBox(hoopsView, this, true, null, null, null, null, null, null, null, null, null);
        }

        public static void SetLimitBox(IHoopsView hoopsView, bool createLimitBox, Color? frameColor, Point3D origin, double sizeX, double sizeY, double sizeZ, double? rotateX, double? rotateY, double? rotateZ, bool? displayFrame, bool? displayVertexGrips, bool? displayPlanarGrips, bool? displayAxisGrips)
        {
            // A null view falls back to the active view. If that is also not an IHoopsView, the
            // call does nothing.
            if (hoopsView == null)
            {
                hoopsView = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;
            }
            if (hoopsView == null)
            {
                return;
            }

            // When no new box is requested, a serial of 0 is raised to 1 and the limit box is
            // activated if it is not already active.
            if (createLimitBox == false)
            {
                if (hoopsView.LimitBoxSerial == 0)
                {
                    hoopsView.LimitBoxSerial = 1;
                }
                if (hoopsView.LimitBoxActive() == false)
                {
                    hoopsView.ActivateLimitBox(true);
                }
            }

            // Each flag is stored only when it is supplied. A null flag leaves the stored option
            // as it was.
            if (displayFrame.HasValue == true)
            {
                Brimeto.DiskIO.OptionsManager.SetValue("ShowLimitBoxFrame", displayFrame.Value);
            }

            if (displayVertexGrips.HasValue == true)
            {
                Brimeto.DiskIO.OptionsManager.SetValue("ShowLimitBoxVertexGrips", displayVertexGrips.Value);
            }

            if (displayPlanarGrips.HasValue == true)
            {
                Brimeto.DiskIO.OptionsManager.SetValue("ShowLimitBoxPlanarGrips", displayPlanarGrips.Value);
            }

            if (displayAxisGrips.HasValue == true)
            {
                Brimeto.DiskIO.OptionsManager.SetValue("ShowLimitBoxAxisGrips", displayAxisGrips.Value);
            }

            // The three grip flags are not passed here; they are only kept in the options written
            // above. displayFrame is both stored and passed.
            UpdateLimitBox(hoopsView, null, createLimitBox, frameColor, origin, sizeX, sizeY, sizeZ, rotateX, rotateY, rotateZ, displayFrame);

        }

    }
}
