// Methods of the region-of-interest panel that its files call; the readable names UiStateAndEntityEvents and
// ApplyAndDeleteLimits call (another version of the panel) are written here on the panel's fields.
using System;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class RegionOfInterestCmdUI
    {
        // The project the panel works in.
        private Project m_project => UIManager.BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;

        // Navigation: while it runs the panel holds the keyboard, so that Ctrl+S/D reach ProcessCmdKey; stopping gives the
        // keyboard back to the active view.
        private void TakeKeyboardFocus()
        {
            if (CanFocus)
                Focus();
        }

        private void ReturnKeyboardFocus()
        {
            var view = UIManager.BrimetoOffice.TheOffice.MainWindow?.AppViewManager.ActiveView;
            if (ContainsFocus && view != null && view.CanFocus)
                view.Focus();
        }

        // The readable names of the other version.
        private bool IsLimitActive() => LimitBoxActive();

        private bool IsOkToEditLimits() => currentTrajectoryVersion != null && AnyActiveStatus();

        /// <summary>The active view is none the panel works in: a 3-D view that is no limit slicer's, or a plan view that is no
        /// sheet, surface slicer or limit slicer view (as the command's tool state asks).</summary>
        private bool IsUnsupportedView()
        {
            var view = UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IHoopsView;
            return view == null || !(view.Is3dView() && !view.IsLimitSlicerView()
                || view.IsPlanView() && !view.IsSheetView() && !view.IsSurfaceSlicerView() && !view.IsLimitSlicerView());
        }

        /// <summary>The view's box is one the project holds (not the "to be made" mark 1).</summary>
        private bool HasSavedLimitBox()
        {
            if (hoopsView == null || hoopsView.LimitBoxSerial <= 1 || m_project == null)
                return false;
            var box = m_project.Concordance.Lookup(hoopsView.LimitBoxSerial);
            return hoopsView.Is3dView() ? box is LimitBox : box is LimitBox2d;
        }

        /// <summary>The fields from the view's box (as when the box standing in for it changes).</summary>
        private void LoadSavedLimitBox() => LimitBoxProxy_Changed(this, EventArgs.Empty);

        private void UpdateSizesBoxes() => LoadSavedLimitBox();

        /// <summary>Shows the grips of the view's box.</summary>
        private void SpecifyGeometry()
        {
            if (hoopsView != null && hoopsView.LimitBoxSerial > 1)
                hoopsView.GetGrips(hoopsView.LimitBoxSerial);
        }

        private void btnCenter() => CenterRegionOfInterestOnViewTarget();

        /// <summary>The panel follows the view's box after it changed outside the panel.</summary>
        private void SynchCmdUIWithLimitUI()
        {
            UpdateActivationText();
            RefreshUI();
            SetButtonStatus();
        }

        private void UpdateButtonStates()
        {
            RefreshUI();
            SetButtonStatus();
        }

        /// <summary>The box's rotations follow the trajectory at the panel's point.</summary>
        private void UpdateRotationUI()
        {
            if (currentTrajectoryVersion != null && !regionLocation.IsUndefined)
                ComputeFrame();
        }

        private void RefreshViews() => UIManager.BrimetoOffice.TheOffice.MainWindow.AppViewManager.RefreshViewWindows();

        /// <summary>Makes the view's box from the panel (a new one when the view has none) and switches it on.</summary>
        private void CreateLimitBox()
        {
            if (hoopsView == null)
                return;
            if (hoopsView.LimitBoxSerial == 0)
                hoopsView.LimitBoxSerial = 1;
            AddOrChangeLimitBox(true, true);
        }

        private void AddOrChangeLimitBox(bool createIfMissing, bool activate)
        {
            if (hoopsView == null)
                return;
            if (activate && !hoopsView.LimitBoxActive())
                hoopsView.ActivateLimitBox(true);
            UpdateLimitBox(hoopsView, this, createIfMissing, BrimetoColorParameters.SelectedColor, regionLocation.IsUndefined ? (Geometry.Point3D?)null : regionLocation,
                NumberOrNull(wq.Distance), NumberOrNull(wo.Distance), Is3D ? NumberOrNull(wn.Distance) : null,
                Is3D ? xd : (double?)null, Is3D ? xe : (double?)null, Is3D ? xf : xg, null);
        }

        private static double? NumberOrNull(double value) => double.IsNaN(value) ? (double?)null : value;

        // The designer's buttons: OK applies the box and closes, Cancel closes, the box button switches the box on or off.
        private void OkButton_Clicked(object sender, EventArgs e) => OnLimitBoxEditorClosed(sender, e);

        private void Cancel_Clicked(object sender, EventArgs e) => CloseCommand();

        private void Button_DefineRectangle(object sender, EventArgs e)
        {
            if (hoopsView == null)
                return;
            if (IsLimitActive())
                hoopsView.ActivateLimitBox(false);
            else
                ApplyLimits();
            UpdateActivationText();
            RefreshUI();
        }

        /// <summary>The view's context menu while the panel is up: the selection's own verbs.</summary>
        private Brimeto.Sdk.UserInterfaces.IMenuItemController[] ViewContextVerbs(Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor sendingView, System.Drawing.Point clickPosition, Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities selection)
            => Brimeto.Vce.UI.Controls.InputSettings.Current?.GetSelectionDependentContextVerbs(sendingView, clickPosition, selection)?.ToArray()
               ?? new Brimeto.Sdk.UserInterfaces.IMenuItemController[0];
    }
}
