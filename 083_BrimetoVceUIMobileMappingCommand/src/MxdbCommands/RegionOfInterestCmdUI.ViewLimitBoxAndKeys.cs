/*
 * Keeps a view's limit box in step with the region-of-interest command, and handles the command's
 * keys and shutdown. UpdateLimitBox reads the serial held by the view and discards boxes with Id 0
 * when that serial is 0 or 1. It then finds or creates a LimitBox (3D view) or LimitBox2d (plan
 * view) and puts the view into limit box editing while graphics updates are suppressed. Finally it
 * copies each supplied value onto the box. ProcessCmdKey intercepts the question-mark and Escape
 * keys before normal form handling, and CloseCommand restores display and grip options, removes
 * the box and detaches the view, model and window handlers it lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.GraphicsEngineHoops;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.Core;


namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{

    /// <summary>
    /// This command enables user to create a new limit box of LimitBox or LimitBox2d type or edit an existing one.
    /// A LimitBox is used in 3D views and a LimitBox2d in plan views.
    /// 
    /// The command allows user to enter position, dimensions and rotation angle values to create desired limit box, and to
    /// choose colour and frame display of the limit box.
    /// </summary>
    public partial class RegionOfInterestCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        /// <summary>
        /// Finds, creates or updates the limit box of the given view, and leaves the view editing
        /// it. Every value argument is optional: null means keep the box's current value. commandUI
        /// may be null, in which case all UI updates, field loading and focus changes are skipped.
        /// When no matching box is found and none is created, an open command is closed.
        /// </summary>
        private static void UpdateLimitBox(Brimeto.Vce.Graphics.IHoopsView view, RegionOfInterestCmdUI commandUI, bool createIfMissing, Nullable<Color> color, Nullable<Point3D> origin, Nullable<double> length, Nullable<double> width, Nullable<double> height, Nullable<double> rotateX, Nullable<double> rotateY, Nullable<double> rotateZ, Nullable<bool> displayFrame)
        {
            if (view == null)
            {
                return;
            }

            // All limit box entities are looked up in, and removed from, the model container of
            // the current project.
            WorldView worldView = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.MODEL_ID) as WorldView;
            LimitBox limitBox = null;
            LimitBox2d limitBox2d = null;
            // Serials are collected first and removed after the loop, so the model is not changed
            // while it is being enumerated.
            List<uint> serialsToRemove = new List<uint>();
            // The serial decides the path. A serial of 0 shows the new-box UI and returns. A
            // serial of 1 creates a box when createIfMissing is set. A larger serial is matched
            // against existing entities of the view's type.
            uint hoopsLimitBoxSerial = view.LimitBoxSerial;

            if (view.Is3dView())
            {
                // For serial 0 or 1, every LimitBox with Id 0 is queued for removal rather than
                // reused.
                if (hoopsLimitBoxSerial <= 1)
                {
                    foreach (LimitBox entity in worldView.OfType<LimitBox>().Where((LimitBox l) => l.Id == 0))
                    {
                        serialsToRemove.Add(entity.SerialNumber);
                    }
                }
                else
                {
                    // If several entities carry the serial, the loop keeps the last one.
                    foreach (LimitBox entity in worldView.OfType<LimitBox>().Where((LimitBox l) => l.SerialNumber == hoopsLimitBoxSerial))
                    {
                        limitBox = entity;
                    }
                }
            }
            else if (view.IsPlanView())
            {
                if (hoopsLimitBoxSerial <= 1)
                {
                    foreach (LimitBox2d entity in worldView.OfType<LimitBox2d>().Where((LimitBox2d l) => l.Id == 0))
                    {
                        serialsToRemove.Add(entity.SerialNumber);
                    }
                }
                else
                {
                    foreach (LimitBox2d entity in worldView.OfType<LimitBox2d>().Where((LimitBox2d l) => l.SerialNumber == hoopsLimitBoxSerial))
                    {
                        limitBox2d = entity;
                    }
                }
            }

            foreach (uint serial in serialsToRemove)
            {
                worldView.Remove(serial);
            }

            // The colour choice is limited to explicit colours whenever a command UI is attached.
            if (commandUI != null)
            {
                commandUI.BrimetoColorParameters.IncludeByLayerColor = false;
                commandUI.BrimetoColorParameters.IncludeByBlockColor = false;
            }

            bool loadFields = false;
            // The serial is read again after the removals. A value of 0 returns here, before the
            // Hoops error flag is touched.
            if (view.LimitBoxSerial == 0)
            {
                if (commandUI != null)
                {
                    commandUI.EnableUiForNewLimitBox();
                }

                return;
            }

            if (commandUI != null)
            {
                commandUI.EnableUiForOpenedLimitBox();
            }

            bool wasSuppressed = false;
            HoopsPlanView hoopsPlanView = null;
            Hoops3dView hoops3dView = null;
            // Hoops error display is switched off for the rest of the method. The early returns
            // below and the final block each put the saved value back.
            bool showHoopsError = Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay.ShowHoopsError;
            Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay.ShowHoopsError = false;
            // Reached only when no existing LimitBox matched and the serial is 1. For example, a
            // 3D view with serial 1 and createIfMissing false returns without creating anything.
            if (view.Is3dView() && limitBox == null && view.LimitBoxSerial == 1)
            {
                if (!createIfMissing)
                {
                    Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay.ShowHoopsError = showHoopsError;
                    return;
                }

                hoops3dView = view.View as Hoops3dView;
                // The prior suppression state is kept so that only a suppression begun here is
                // lifted later.
                wasSuppressed = hoops3dView.GetSuppressHoopsUpdate();
                if (!wasSuppressed)
                {
                    hoops3dView.SuppressHoopsUpdate(suppress: true);
                }

                // Fields are loaded from the view only for a new box. This happens when any of the
                // three distances is NaN or 0; for example, wn.Distance of 0 sets loadFields even
                // if the others are valid.
                if (commandUI != null && (double.IsNaN(commandUI.wq.Distance) || commandUI.wq.Distance == 0.0 || double.IsNaN(commandUI.wo.Distance) || commandUI.wo.Distance == 0.0 || double.IsNaN(commandUI.wn.Distance) || commandUI.wn.Distance == 0.0))
                {
                    loadFields = true;
                }

                limitBox = GetLimitBox();
                limitBox.Name = StrongTypedStringTable.EditLimitBox_LimitBox_Name;
                limitBox.MarkGraphicsDirty();
                // When the view is limited to specific serials, the new box's serial is added to
                // that list.
                if (hoops3dView.UseSpecificSerials)
                {
                    hoops3dView.AddSpecificSerialForView(limitBox.SerialNumber);
                }
            }
            else if (view.IsPlanView() && limitBox2d == null && view.LimitBoxSerial == 1)
            {
                if (!createIfMissing)
                {
                    Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay.ShowHoopsError = showHoopsError;
                    return;
                }

                hoopsPlanView = view.View as HoopsPlanView;
                wasSuppressed = hoopsPlanView.GetSuppressHoopsUpdate();
                if (!wasSuppressed)
                {
                    hoopsPlanView.SuppressHoopsUpdate(suppress: true);
                }

                // Same check as the 3D case, but only the two distances wq and wo are tested.
                if (commandUI != null && (double.IsNaN(commandUI.wq.Distance) || commandUI.wq.Distance == 0.0 || double.IsNaN(commandUI.wo.Distance) || commandUI.wo.Distance == 0.0))
                {
                    loadFields = true;
                }

                limitBox2d = GetLimitBox2d();
                limitBox2d.Name = StrongTypedStringTable.EditLimitBox_LimitBox2d_Name;
                limitBox2d.MarkGraphicsDirty();
            }

            if (view.Is3dView() && limitBox != null)
            {
                // The view is null here only when an existing box was found, so suppression has
                // not yet been started for it.
                if (hoops3dView == null)
                {
                    hoops3dView = view.View as Hoops3dView;
                    wasSuppressed = hoops3dView.GetSuppressHoopsUpdate();
                    if (!wasSuppressed)
                    {
                        hoops3dView.SuppressHoopsUpdate(suppress: true);
                    }
                }

                // The view now refers to the box's actual serial; for a new box this replaces the
                // value 1.
                view.LimitBoxSerial = limitBox.SerialNumber;
                bool isEditing = view.LimitBoxEditing();
                if (!isEditing)
                {
                    view.EditLimitBox(true);
                }

                var coordinateSystemDefinition = worldView.CoordinateSystemDefinition;
                if (commandUI != null && loadFields)
                {
                    commandUI.UpdateFieldsFromActiveView();
                }

                // Grips are requested only when editing was already on before this call, not when
                // EditLimitBox(true) has just turned it on.
                if (isEditing)
                {
                    view.GetGrips(view.LimitBoxSerial);
                }

                // If suppression was started here, it is lifted before the refresh; if it was
                // already on, it stays on and the view is still refreshed.
                if (!wasSuppressed && hoops3dView != null)
                {
                    hoops3dView.SuppressHoopsUpdate(suppress: false);
                    ((Control)hoops3dView).Refresh();
                }
                else if (hoops3dView != null)
                {
                    ((Control)hoops3dView).Refresh();
                }

                // Focus moves to the Ok button so the user can confirm the box.
                if (commandUI != null)
                {
                    commandUI.Ok.Focus();
                }
            }
            else if (view.IsPlanView() && limitBox2d != null)
            {
                if (hoopsPlanView == null)
                {
                    hoopsPlanView = view.View as HoopsPlanView;
                    wasSuppressed = hoopsPlanView.GetSuppressHoopsUpdate();
                    if (!wasSuppressed)
                    {
                        hoopsPlanView.SuppressHoopsUpdate(suppress: true);
                    }
                }

                view.LimitBoxSerial = limitBox2d.SerialNumber;
                bool isEditing = view.LimitBoxEditing();
                if (!isEditing)
                {
                    view.EditLimitBox(true);
                }

                var coordinateSystemDefinition2 = worldView.CoordinateSystemDefinition;
                if (commandUI != null && loadFields)
                {
                    commandUI.UpdateFieldsFromActiveView();
                }

                // Unlike the 3D branch, the 2D box is marked dirty again after the fields are
                // loaded and before grips are requested.
                limitBox2d.MarkGraphicsDirty();
                if (isEditing)
                {
                    view.GetGrips(limitBox2d.SerialNumber);
                }

                if (!wasSuppressed && hoopsPlanView != null)
                {
                    hoopsPlanView.SuppressHoopsUpdate(suppress: false);
                    ((Control)hoopsPlanView).Refresh();
                }
                else if (hoopsPlanView != null)
                {
                    ((Control)hoopsPlanView).Refresh();
                }

                if (commandUI != null)
                {
                    commandUI.Ok.Focus();
                }
            }
            else if (commandUI != null)
            {
                commandUI.CloseCommand();
            }

            // The box's values are applied only after the view has been refreshed and the editing
            // state has been set.
            Brimeto.Vce.GraphicsEngineHoops.HoopsDisplay.ShowHoopsError = showHoopsError;
            if (limitBox != null)
            {
                if (origin.HasValue)
                {
                    limitBox.Origin = origin.Value;
                }

                if (length.HasValue)
                {
                    limitBox.Length = length.Value;
                }

                if (width.HasValue)
                {
                    limitBox.Width = width.Value;
                }

                if (height.HasValue)
                {
                    limitBox.Height = height.Value;
                }

                if (rotateX.HasValue)
                {
                    limitBox.RotateX = rotateX.Value;
                }

                if (rotateY.HasValue)
                {
                    limitBox.RotateY = rotateY.Value;
                }

                if (rotateZ.HasValue)
                {
                    limitBox.RotateZ = rotateZ.Value;
                }

                if (color.HasValue)
                {
                    limitBox.Color = color.Value;
                }

                if (displayFrame.HasValue)
                {
                    limitBox.DisplayFrame = displayFrame.Value;
                }
            }
            else
            {
                // Both boxes are null in the close path above, so no values are applied.
                if (limitBox2d == null)
                {
                    return;
                }

                if (origin.HasValue)
                {
                    limitBox2d.Origin = origin.Value;
                }

                if (length.HasValue)
                {
                    limitBox2d.Length = length.Value;
                }

                if (width.HasValue)
                {
                    limitBox2d.Width = width.Value;
                }

                // A LimitBox2d takes only the Z rotation, stored as RotationZ; height, rotateX and
                // rotateY are ignored for plan views.
                if (rotateZ.HasValue)
                {
                    limitBox2d.RotationZ = rotateZ.Value;
                }

                if (color.HasValue)
                {
                    limitBox2d.Color = color.Value;
                }

                if (displayFrame.HasValue)
                {
                    limitBox2d.DisplayFrame = displayFrame.Value;
                }
            }
        }


        /// <summary>
        /// The question-mark key, alone or combined with LControlKey, is consumed only when
        /// SdMovement returns true; otherwise it falls through to normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.OemQuestion || keyData == (Keys.LControlKey | Keys.OemQuestion)) && SdMovement(keyData))
            {
                return true;
            }

            // Escape moves focus to wu and is consumed here, so it never reaches the base key
            // handling.
            if (keyData == Keys.Escape)
            {
                wu.Focus();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Shuts the command down. It turns the limit box name and proxy options and all three grip
        /// kinds back on, deletes the command's box, and then detaches handlers. The
        /// unsubscriptions must come before base.CloseCommand so that no later event reaches this
        /// closed command.
        /// </summary>
        protected override void CloseCommand()
        {
            OptionsManager.SetValue("MM_View_Show_Limit_Box_Proxy", true);
            OptionsManager.SetValue("MM_View_ShowPlnLimitBoxName", true);
            OptionsManager.SetValue("MM_View_ShowLmtBoxName", true);
            InputSettings.ShowLimitBoxVertexGrips = true;
            InputSettings.ShowLimitBoxPlanarGrips = true;
            InputSettings.ShowLimitBoxAxisGrips = true;
            // The box is deleted before the handlers are detached.
            DeleteLimitBox(false, false);
            IView activeView = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView;
            // View handlers are detached only when the active view is a Hoops view; the cast to
            // IThreeDView assumes such a view implements that interface too.
            if (activeView is IHoopsView)
            {
                // The shared hoopsView field is reset to the current active view before its
                // handlers are removed.
                hoopsView = activeView as IHoopsView;
                ((IThreeDView)hoopsView).WindowViewChanged -= OnLimitBoxSizeChanged;
                hoopsView.LimitBoxActivationChanged -= limitBoxActivationChanged;
                // The proxy-change handler sits on the view cache of the concrete plan or 3D view,
                // so the branch must match the view kind.
                if (hoopsView.IsPlanView())
                {
                    ((HoopsPlanView)hoopsView.View).ViewCache.LimitBoxProxyChanged -= LimitBoxProxy_Changed;
                }
                else if (hoopsView.Is3dView())
                {
                    ((Hoops3dView)hoopsView.View).ViewCache.LimitBoxProxyChanged -= LimitBoxProxy_Changed;
                }
            }

            // Model, view-activation, window and application handlers are removed regardless of
            // the active view type.
            ModelEvents.EntityEdited -= OnEntityChanged;
            ModelEvents.EntityDeleted -= OnEntityRemoved;
            ((IViewActivationManager)UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager).ViewActivated -= IViewActivationManager_ViewActivated;
            UIManager.BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= OnActiveViewChanged;
            UIManager.BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= UpdateLimitBoxUI;
            UIManager.UIEvents.ActivateApp -= OnActiveViewChanged;
            // Keyboard focus is handed back before the base class finishes closing.
            ReturnKeyboardFocus();
            base.CloseCommand();
        }
    }
}
