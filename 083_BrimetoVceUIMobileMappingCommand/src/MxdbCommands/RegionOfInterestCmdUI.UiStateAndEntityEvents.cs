/*
 * Keeps the region-of-interest editor's controls in step with the active view and its limit box,
 * and reacts to view, entity and editor events. The two enable helpers pick which controls are
 * usable from the view kind: plan views that are neither sheet nor surface-slicer views keep ws
 * and wn off, 3D views that are not limit-slicer views turn them on, and any other view, or no
 * view, disables everything. Size, view and entity events call these helpers and UpdateLimitBoxUI,
 * which fills values from defaults, zeroes or a saved box. Values are written into controls while
 * isUpdating is set true, and the flag is cleared afterwards. hoopsView is state that every
 * handler reads, and OnActiveViewChanged reassigns it.
 */
using System;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.UI;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.UI.BaseCommands;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Brimeto.Vce.Data;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class RegionOfInterestCmdUI : CommandUI
    {
        protected override void OnLeave(EventArgs e)
        {
            // Detaches the context-verb, mouse-down, mouse-up and cursor handlers first, then asks
            // for the cursor to be redrawn, and only then runs the base leave handling.
            GestureDispatcher.RemoveActiveContextVerbsHandler(new GetContextVerbsHandler(ViewContextVerbs));
            GestureDispatcher.RemoveActiveMouseDownHandler(new ViewMouseEventHandler(selectWithMousePolicy.MouseDownInView));
            GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(selectWithMousePolicy.MouseUpInView));
            GestureDispatcher.RemoveActiveShowCursorHandler(new ShowCursorHandler(selectWithMousePolicy.ShowCursorHandler));
            GestureDispatcher.RedisplayCursor();
            base.OnLeave(e);
        }

        /// <summary>
        /// Disables all editor controls.
        /// </summary>
        private void DisableUI()
        {
            // Turns off every control that either enable method can turn on, including ws and wn,
            // and also wj, which neither enable method sets back to true.
            wy.Enabled = false;
            wl.Enabled = false;
            wz.Enabled = false;
            CoordinateLocation.Enabled = false;
            wr.Enabled = false;
            wq.Enabled = false;
            wp.Enabled = false;
            wo.Enabled = false;
            ws.Enabled = false;
            wn.Enabled = false;
            wu.Enabled = false;
            wi.Enabled = false;
            BrimetoColorParameters.Enabled = false;
            NameValue.Enabled = false;
            wx.Enabled = false;
            wm.Enabled = false;
            wk.Enabled = false;
            wj.Enabled = false;
            xa.Enabled = false;
            xb.Enabled = false;
        }

        /// <summary>
        /// Enable/disable the UI according to the LimitBox object which the editor created.
        /// </summary>
        private void EnableUiForNewLimitBox()
        {
            // Enables every control except wj, ws and wn; whether ws and wn are enabled depends on
            // the view kind checked below.
            wy.Enabled = true;
            wl.Enabled = true;
            wz.Enabled = true;
            CoordinateLocation.Enabled = true;
            wr.Enabled = true;
            wq.Enabled = true;
            wp.Enabled = true;
            wo.Enabled = true;
            wu.Enabled = true;
            wi.Enabled = true;
            BrimetoColorParameters.Enabled = true;
            NameValue.Enabled = true;
            wx.Enabled = true;
            wm.Enabled = true;
            wk.Enabled = true;
            xa.Enabled = true;
            xb.Enabled = true;

            // A plain plan view enables all the controls above but keeps ws and wn off; sheet and
            // surface-slicer plan views fall through to the later checks.
            if (hoopsView != null && hoopsView.IsPlanView() && !hoopsView.IsSheetView() && !hoopsView.IsSurfaceSlicerView())
            {
                ws.Enabled = false;
                wn.Enabled = false;
            }
            else if (hoopsView != null && hoopsView.Is3dView() && !hoopsView.IsLimitSlicerView())
            {
                // A 3D view that is not a limit-slicer view gets ws and wn as well.
                ws.Enabled = true;
                wn.Enabled = true;
            }
            else
            {
                // Any other view, including a null hoopsView, undoes all the enabling above.
                DisableUI();
            }
            // Runs after the enable pass, even when DisableUI has just run, so UpdateRotationUI
            // can adjust state on top of it.
            UpdateRotationUI();
        }

        /// <summary>
        /// Enable/disable the UI according to a LimitBox object that is opened for edit.
        /// </summary>
        private void EnableUiForOpenedLimitBox()
        {
            // Starts from everything disabled and enables a smaller set than
            // EnableUiForNewLimitBox; wy, wz, wu, wi, the color and name controls, xa and xb stay
            // off.
            DisableUI();
            wl.Enabled = true;
            wo.Enabled = true;
            wx.Enabled = true;
            CoordinateLocation.Enabled = true;
            wp.Enabled = true;
            wr.Enabled = true;
            wq.Enabled = true;
            wk.Enabled = true;
            wm.Enabled = true;

            // Uses the same view-kind rule as for a new limit box, but this method does not call
            // UpdateRotationUI afterwards.
            if (hoopsView != null && hoopsView.IsPlanView() && !hoopsView.IsSheetView() && !hoopsView.IsSurfaceSlicerView())
            {
                ws.Enabled = false;
                wn.Enabled = false;
            }
            else if (hoopsView != null && hoopsView.Is3dView() && !hoopsView.IsLimitSlicerView())
            {
                ws.Enabled = true;
                wn.Enabled = true;
            }
            else
            {
                DisableUI();
            }
        }

        private void OnLimitBoxSizeChanged(object sender, EventArgs e)
        {
            // Three cases: no active limit box, and an active box with serial 0, both end editing
            // and reload the editor; an active box with a nonzero serial only re-enables the
            // new-box set.
            if (hoopsView != null)
            {
                if (!hoopsView.LimitBoxActive())
                {
                    hoopsView.EditLimitBox(false);
                    EnableUiForOpenedLimitBox();
                    // The editor values are reloaded only while the view is not being disposed;
                    // otherwise just the enabled state changes.
                    if (!hoopsView.IsBeingDisposed)
                    {
                        UpdateLimitBoxUI();
                    }
                }
                else if (hoopsView.LimitBoxSerial == 0)
                {
                    // Serial 0 is handled like an inactive box: editing is switched off and the
                    // values are reloaded.
                    hoopsView.EditLimitBox(false);
                    EnableUiForOpenedLimitBox();
                    if (!hoopsView.IsBeingDisposed)
                    {
                        UpdateLimitBoxUI();
                    }
                }
                else if (!hoopsView.IsBeingDisposed)
                {
                    // Skipped while the view is being disposed, so a closing view leaves the
                    // enabled state as it was.
                    EnableUiForNewLimitBox();
                }
            }
        }

        /// <summary>
        /// Updates the editor from the default values or the saved limit box.
        /// </summary>
        private void UpdateLimitBoxUI()
        {
            // isUpdating stays true across every branch below until the refresh steps at the end.
            isUpdating = true;

            // The editor is refilled only while this command is the top command of the host;
            // otherwise the view just leaves limit-box editing.
            if (TheOffice.MainWindow.CommandHost.IsTopCommand(this.Command))
            {
                // A view whose limit box serial is 0 gets editing turned off and only the reduced
                // set enabled, and no values are loaded.
                if (hoopsView != null && hoopsView.LimitBoxSerial == 0)
                {
                    hoopsView.EditLimitBox(false);
                    EnableUiForOpenedLimitBox();
                }
                else
                {
                    // With a saved box the full new-box set is enabled; without one, the reduced
                    // set.
                    if (HasSavedLimitBox())
                    {
                        EnableUiForNewLimitBox();
                    }
                    else
                    {
                        EnableUiForOpenedLimitBox();
                    }

                    // UseDefaultValues is used once: the defaults are written, then the flag and
                    // xn are cleared, so the next call takes the else branch.
                    if (UseDefaultValues)
                    {
                        wq.SetDistance(DefaultLength, m_project);
                        wo.SetDistance(DefaultWidth, m_project);

                        // In 2D, wn is written as 0 instead of DefaultHeight.
                        if (Is2D)
                        {
                            wn.SetDistance(0, m_project);
                        }
                        else
                        {
                            wn.SetDistance(DefaultHeight, m_project);
                        }

                        wm.SetDistance(DefaultNavigationStep, m_project);
                        xn = false;
                        UseDefaultValues = false;
                    }
                    else
                    {
                        // When xn is set, wq, wn and wo are written as 0 once, and xn is then
                        // cleared.
                        if (xn)
                        {
                            wq.SetDistance(0, m_project);

                            wn.SetDistance(0, m_project);

                            wo.SetDistance(0, m_project);
                            xn = false;
                        }
                    }

                    if (HasSavedLimitBox())
                    {
                        // Loading runs after the defaults or zeroing above, so anything it writes
                        // replaces those values.
                        LoadSavedLimitBox();
                    }
                }
            }
            else
            {
                if (hoopsView != null)
                {
                    hoopsView.EditLimitBox(false);
                }
            }

            // The flag is cleared before RefreshViews and UpdateButtonStates, so both run with
            // isUpdating false.
            isUpdating = false;
            RefreshViews();
            UpdateButtonStates();
        }

        private void OnActiveViewChanged(object sender, EventArgs e)
        {
            // For an unsupported view all controls are disabled under isUpdating, and hoopsView is
            // left unchanged.
            if (IsUnsupportedView())
            {
                isUpdating = true;
                DisableUI();
                isUpdating = false;
                return;
            }

            // The active view is only picked up when originalHoopsView is set; otherwise hoopsView keeps the previous
            // view.
            if (originalHoopsView != null)
            {
                Form myForm = TheOffice.MainWindow.AppViewManager.ActiveView;
                // A form that does not implement IHoopsView sets hoopsView to null, and then no
                // enable call is made.
                hoopsView = myForm as IHoopsView;

                if (hoopsView != null)
                {
                    // An active limit box gets the full set and returns early; otherwise the
                    // reduced set is enabled.
                    if (hoopsView.LimitBoxActive())
                    {
                        EnableUiForNewLimitBox();
                        return;
                    }
                    EnableUiForOpenedLimitBox();
                }
            }
        }

        /// <summary>
        /// Releases the limit box of the view when it is removed.
        /// </summary>
        private void OnEntityRemoved(object sender, EntityEventArgs e)
        {
            if (e == null || hoopsView == null)
            {
                return;
            }

            // Only the view's own limit box matters: its serial is reset to 0, which the
            // size-changed and update paths treat like an inactive box, and the box is deactivated
            // if it is still active.
            if (e.EntitySerialNumber == hoopsView.LimitBoxSerial)
            {
                hoopsView.LimitBoxSerial = 0;
                if (hoopsView.LimitBoxActive())
                {
                    hoopsView.ActivateLimitBox(false);
                }
            }
        }

        /// <summary>
        /// Copies the values of the changed limit box into the editor.
        /// </summary>
        private void OnEntityChanged(object sender, EntityEventArgs e)
        {
            if (hoopsView == null)
            {
                return;
            }

            // The 3D branch reads a LimitBox with three rotations; the plan branch reads a
            // LimitBox2d and sets only xf, leaving xd, xe and wn unchanged.
            if (hoopsView.Is3dView() && e.EntitySerialNumber == hoopsView.LimitBoxSerial)
            {
                Project myProj = TheOffice.CurrentProject.VceCoreProject;
                // The origin is shown using the coordinate system definition of the project's
                // world container.
                ICoordinateSystemDefinition coordSysDef = ((WorldView)myProj.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
                LimitBox myLimitBox = myProj.Concordance.Lookup(hoopsView.LimitBoxSerial) as LimitBox;

                // Boxes that use a proxy are skipped, so the editor keeps its current values.
                if (myLimitBox != null && myLimitBox.UsingProxy == false)
                {
                    isUpdating = true;
                    BrimetoColorParameters.SelectColor(myLimitBox.Color);
                    CoordinateLocation.SetCoordinate(myLimitBox.Origin, myProj, coordSysDef);
                    wq.SetDistance(myLimitBox.Length, myProj);
                    wo.SetDistance(myLimitBox.Width, myProj);
                    wn.SetDistance(myLimitBox.Height, myProj);
                    // The rotation angles are stored in fields rather than written into controls.
                    xd = myLimitBox.RotateX;
                    xe = myLimitBox.RotateY;
                    xf = myLimitBox.RotateZ;
                    isUpdating = false;
                }
            }
            else if (hoopsView.IsPlanView() && e.EntitySerialNumber == hoopsView.LimitBoxSerial)
            {
                Project myProj = TheOffice.CurrentProject.VceCoreProject;
                ICoordinateSystemDefinition coordSysDef = ((WorldView)myProj.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
                LimitBox2d planViewLimitbox = myProj.Concordance.Lookup(hoopsView.LimitBoxSerial) as LimitBox2d;

                if (planViewLimitbox != null && planViewLimitbox.UsingProxy == false)
                {
                    isUpdating = true;
                    BrimetoColorParameters.SelectColor(planViewLimitbox.Color);
                    CoordinateLocation.SetCoordinate(planViewLimitbox.Origin, myProj, coordSysDef);
                    wq.SetDistance(planViewLimitbox.Length, myProj);
                    wo.SetDistance(planViewLimitbox.Width, myProj);
                    xf = planViewLimitbox.RotationZ;
                    isUpdating = false;
                }
            }

            // wu gets focus on every call with a non-null view, even when the serial matched
            // neither branch.
            wu.Focus();
        }

        private void OnCenterlineLeave(object sender, EventArgs e)
        {
        }

        private void OnLimitBoxEditorClosed(object sender, EventArgs e)
        {
            // Closing the editor commits the box through AddOrChangeLimitBox, with both flags
            // true, before the command closes.
            AddOrChangeLimitBox(true, true);
            CloseCommand();
        }

        private void OnGroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            // Every collapse is cancelled, so the explorer bar groups stay expanded.
            e.Cancel = true;
        }

        private void OnApplyLimitBox(object sender, EventArgs e)
        {
            // An active box is committed through AddOrChangeLimitBox; with none active, a new one
            // is created. The views are refreshed in both cases.
            if (hoopsView.LimitBoxActive())
            {
                AddOrChangeLimitBox(true, true);
            }
            else
            {
                CreateLimitBox();
            }
            RefreshViews();
        }
    }
}
