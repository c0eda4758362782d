/*
 * Applies, deletes and tidies the limit box that bounds the region of interest in hoopsView, and
 * keeps the command's controls in step with it. ApplyLimits switches the box on, collects its
 * edges from the form, draws it in yellow through UpdateLimitBox and then refreshes geometry, size
 * boxes and centring. DeleteLimitBox removes the current box from the world and the view cache,
 * and can then run RemoveAllLimitBoxesExceptCurrent and resynchronise the UI. Both rely on
 * hoopsView.LimitBoxSerial: 0 and 1 both count as no deletable box, and the cleanup method turns 0
 * into 1 after it scans the world.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;


namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    /// <summary>
    /// A UI class for the Region of Interest command.  
    /// </summary>
    public partial class RegionOfInterestCmdUI : CommandUI
    {
        /// <summary>
        /// Builds the limit box from the current form values, then brings colour, geometry, sizes
        /// and centring up to date and moves focus back to the form.
        /// </summary>
        private void ApplyLimits()
        {
            if (!hoopsView.LimitBoxActive())
            {
                hoopsView.ActivateLimitBox(true);
            }

            // An edge stays null when its Distance is NaN, so UpdateLimitBox receives null for
            // every edge the user left unset.
            double? left = null;
            double? top = null;
            double? right = null;
            if (!double.IsNaN(this.wq.Distance))
            {
                left = this.wq.Distance;
            }
            if (!double.IsNaN(this.wo.Distance))
            {
                top = this.wo.Distance;
            }
            if (!double.IsNaN(this.wn.Distance))
            {
                right = this.wn.Distance;
            }

            double? bottom = null;
            double? far = null;
            double? near = null;
            // In 3D, bottom, far and near are all filled from fields; otherwise bottom and far
            // stay null and only near is set.
            if (Is3D)
            {
                bottom = xd;
                far = xe;
                near = xf;
            }
            else
            {
                near = xg;
            }

            // The same colour goes to UpdateLimitBox and to the colour selector, so the drawn box
            // and the control show the same choice.
            Color activeBrimetoColor = Color.Yellow;

            UpdateLimitBox(hoopsView, this, true, activeBrimetoColor, regionLocation, left, top, right, bottom, far, near, null);

            // isUpdating is raised only around SelectColor, so the rest of this class can tell a
            // programmatic colour change from one made by the user.
            isUpdating = true;
            this.BrimetoColorParameters.SelectColor(activeBrimetoColor);
            isUpdating = false;
            SpecifyGeometry();

            // The flag is raised only when editing is allowed and the box is still active after
            // UpdateLimitBox.
            if (IsOkToEditLimits())
            {
                if (hoopsView.LimitBoxActive())
                {
                    xk = true;
                }
            }

            UpdateSizesBoxes();
            btnCenter();
            this.wu.Focus();
        }

        /// <summary>
        /// Removes the current limit box from the world as one marked command, deactivates it in
        /// the view and drops it from the view cache. The flags choose whether leftover boxes are
        /// cleared and the UI is resynchronised.
        /// </summary>
        private void DeleteLimitBox(bool removeOthers = true, bool synchronize = true)
        {
            // Serial 0 and serial 1 both mean there is nothing to delete, so a second call is
            // harmless.
            if (hoopsView == null || hoopsView.LimitBoxSerial == 0 || hoopsView.LimitBoxSerial == 1)
            {
                return;
            }

            // The serial is captured before LimitBoxSerial is cleared, because every later removal
            // step needs the old value.
            uint serial = hoopsView.LimitBoxSerial;
            hoopsView.LimitBoxSerial = 0;

            Project project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            WorldView wview = (WorldView)project.GetMemberContainer(MandatoryContainers.World);

            // The begin and end marks bracket the removal, so the transaction manager records it
            // as one command-level step.
            project.TransactionManager.AddBeginMark(CommandGranularity.Command, StrongTypedStringTable.EditLimitBox_Remove);
            ITransactionControl transactionManager = project.TransactionManager;

            // pause worldview rendering
            wview.PauseGraphicsCache(true);
            using (TransactMethodCall transaction = new TransactMethodCall((ITransactionCollector)transactionManager))
            {
                wview.Remove(serial);
                transaction.Commit();
            }
            // resume worldview rendering
            wview.PauseGraphicsCache(false);

            project.TransactionManager.AddEndMark(CommandGranularity.Command);

            hoopsView.ActivateLimitBox(false);

            // A 3D view is checked first, so only one view cache is changed, and only when it
            // tracks specific serials.
            Hoops3dView view3d = hoopsView.View as Hoops3dView;
            if (view3d != null && view3d.ViewCache.UseSpecificSerials)
            {
                // LimitBoxSerial was already set to 0, so this passes the captured serial of the
                // removed box.
                view3d.ViewCache.RemoveSpecificSerialForView(serial);
            }
            else
            {
                HoopsPlanView planView = hoopsView.View as HoopsPlanView;
                if (planView != null && planView.ViewCache.UseSpecificSerials)
                {
                    planView.ViewCache.RemoveSpecificSerialForView(serial);
                }
            }

            // LimitBoxSerial is 0 at this point, so RemoveAllLimitBoxesExceptCurrent scans for
            // leftover boxes. In a 3D or plan view it then sets the serial to 1.
            if (removeOthers)
            {
                RemoveAllLimitBoxesExceptCurrent();
            }

            if (synchronize)
            {
                SynchCmdUIWithLimitUI();
            }
        }

        /// <summary>
        /// Sets the activation control's text to the Deactivate string while a limit is active, and
        /// to the Activate string otherwise.
        /// </summary>
        private void UpdateActivationText()
        {
            string text;
            if (IsLimitActive())
            {
                text = StrongTable.RegionOfInterest_LimitBox_Deactivate_Text;
            }
            else
            {
                text = StrongTable.RegionOfInterest_LimitBox_Activate_Text;
            }

            // Text is assigned only when it differs, which avoids redundant updates of the
            // control.
            if (text != wk.Text)
            {
                wk.Text = text;
            }
        }

        /// <summary>
        /// Deletes limit boxes that use a proxy but are not active, and only when no current box
        /// serial is set. It does nothing without a project or a view, or in a limit slicer view.
        /// </summary>
        private void RemoveAllLimitBoxesExceptCurrent()
        {
            if (BrimetoOffice.TheOffice.CurrentProject == null)
            {
                return;
            }


            if (hoopsView == null)
            {
                return;
            }
            else
            {
                if (hoopsView.IsLimitSlicerView()) return;
            }

            // make list of qualifying entities to remove from project

            List<uint> list = new List<uint>();
            // Serials are collected first and removed afterwards, because removing from wview
            // while the foreach enumerates it could break the enumeration.
            WorldView wview = (WorldView)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.World);

            if (hoopsView.Is3dView())
            {
                // Only LimitBox snap-ins are considered in a 3D view, and only those with
                // UsingProxy set and IsActive clear.
                if (hoopsView.LimitBoxSerial == 0)
                {
                    foreach (ISnapIn snapIn in wview)
                    {
                        if (snapIn is LimitBox)
                        {
                            LimitBox limitBox = snapIn as LimitBox;
                            if (limitBox != null)
                            {
                                if (limitBox.UsingProxy)
                                {
                                    if (!limitBox.IsActive)
                                    {
                                        list.Add(((IUnique)snapIn).SerialNumber);
                                    }
                                }
                            }
                        }
                    }
                }

                // Setting serial 1 makes later DeleteLimitBox calls return early, and it stops
                // this scan from running again until a real serial is assigned.
                if (hoopsView.LimitBoxSerial == 0)
                {
                    hoopsView.LimitBoxSerial = (uint)1;
                }
            }
            else
            {
                // The plan view branch mirrors the 3D one with LimitBox2d. Any other kind of view
                // leaves the list empty and the serial unchanged.
                if (hoopsView.IsPlanView())
                {
                    if (hoopsView.LimitBoxSerial == 0)
                    {
                        foreach (ISnapIn snapIn in wview)
                        {
                            if (snapIn is LimitBox2d)
                            {
                                LimitBox2d limitBox = snapIn as LimitBox2d;
                                if (limitBox != null)
                                {
                                    if (limitBox.UsingProxy)
                                    {
                                        if (!limitBox.IsActive)
                                        {
                                            list.Add(((IUnique)snapIn).SerialNumber);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (hoopsView.LimitBoxSerial == 0)
                    {
                        hoopsView.LimitBoxSerial = (uint)1;
                    }
                }
            }

            // remove qualifying snapins from world
            foreach (uint id in list)
            {
                wview.Remove(id);
            }
        }

        /// <summary>
        /// Returns true only when the main window's active view is the same IHoopsView object as
        /// originalHoopsView. A view that is not a Hoops view returns false.
        /// </summary>
        private bool isActivePane()
        {
            Form view = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
          
            if (view is IHoopsView) 
            {
                IHoopsView iView = view as IHoopsView;
                if (!(iView == null))
                {
                    if (iView == originalHoopsView)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Centres the view on regionLocation. Unless the caller suppresses it, world rendering is
        /// paused around the move, which avoids intermediate redraws.
        /// </summary>
        private void CenterRegionOfInterestOnViewTarget(bool supressRendering = false)
        {
            WorldView wview = (WorldView)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.World) as WorldView;

            // pause worldview rendering
            if (!supressRendering)
            {
                if (wview != null)
                {
                    wview.PauseGraphicsCache(true);
                }
            }
            // If the view cannot be centred, nothing moves, but the pause and resume still run.
            if (this.hoopsView.CanCenterView())
            {
                this.hoopsView.CenterView(this.regionLocation);
            }

            // resume worldview rendering
            if (!supressRendering)
            {
                if (wview != null)
                {
                    wview.PauseGraphicsCache(false);
                }
            }
        }
    }
}
