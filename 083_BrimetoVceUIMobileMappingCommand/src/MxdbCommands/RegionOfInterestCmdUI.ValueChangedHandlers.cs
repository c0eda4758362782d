/*
 * Applies edits from the region-of-interest panel to the limit box of the current view and drives
 * the navigation controls. The colour, size and location handlers share one path. They return
 * while isUpdating is set or when there is no view or its LimitBoxSerial is 0, then look the box
 * up in the project Concordance by that serial. If the box is not UsingProxy its property is set
 * directly. Otherwise the change is made inside a begin mark, a committed TransactMethodCall and
 * an end mark, with the model WorldView's graphics cache paused. 3D views use LimitBox, plan views
 * LimitBox2d, and height is only applied in 3D. The navigation handlers keep xk, xj, wj and
 * keyboard focus in step.
 */
using System;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class RegionOfInterestCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        /// <summary>
        /// Which branch runs depends on xk before the toggle: true puts the start caption from
        /// StrongTable on wj and returns keyboard focus, false puts the stop caption on wj and
        /// takes focus.
        /// </summary>
        private void OnNavigationButtonClick(object sender, EventArgs e)
        {
            // Toggling only happens when AnyActiveStatus() passes. Otherwise navigation is forced off and the
            // error is shown against wm using wm's own status message.
            if (this.AnyActiveStatus())
            {
                if (this.xk)
                {
                    this.wj.Text = StrongTable.RegionOfInterest_StartNavigation_Text;
                    this.ReturnKeyboardFocus();
                }
                else
                {
                    this.wj.Text = StrongTable.RegionOfInterest_StopNavigation_Text;
                    this.TakeKeyboardFocus();
                }
                // The flag flips only after ReturnKeyboardFocus() or TakeKeyboardFocus() has run, so both calls see the state from
                // before the click.
                this.xk = !this.xk;
            }
            else
            {
                // Only xk is cleared here, so wj.Text keeps whatever caption it had before the
                // click.
                this.xk = false;
                this.StatusProviderParameters.SetError(this.wm, this.wm.StatusMessage);
            }
        }

        /// <summary>
        /// Copies BrimetoColorParameters.SelectedColor onto the box of the current view. For
        /// example, a 3D box that is not UsingProxy gets the colour directly and the handler
        /// returns before any transaction mark is written.
        /// </summary>
        private void OnColorChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // Both locals start null and at most one of them is assigned per call, so the
            // transactional block below can tell which kind of box was found.
            LimitBox limitBox = null;
            LimitBox2d limitBox2d = null;
            ITransactionControl transactionControl;
            // isUpdating is set while this panel writes to its own controls. Returning here stops those
            // writes from being handled as user edits and adding undo steps.
            if (this.isUpdating)
                return;
            // A serial of 0 ends the handler before any Concordance lookup is made.
            if (this.hoopsView == null || this.hoopsView.LimitBoxSerial == 0)
                return;
            if (!this.LimitBoxActive())
                return;
            Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            // The kind of view decides the cast. A view that is neither 3D nor plan skips both
            // lookups, so it still reaches the transactional block but only writes the marks and
            // commits with nothing changed.
            if (this.hoopsView.Is3dView())
            {
                limitBox = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox;
                if (!limitBox.UsingProxy)
                {
                    limitBox.Color = this.BrimetoColorParameters.SelectedColor;
                    return;
                }
            }
            else if (this.hoopsView.IsPlanView())
            {
                limitBox2d = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox2d;
                if (!limitBox2d.UsingProxy)
                {
                    limitBox2d.Color = this.BrimetoColorParameters.SelectedColor;
                    return;
                }
            }
            // Reached when the box uses a proxy, or when the view is neither kind. The model
            // container is fetched from the current project, not through the project local.
            WorldView worldView = (WorldView)UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.MODEL);
            // Order here is: pause the cache, begin mark, transaction and commit, resume the
            // cache, end mark. The width and location handlers write the begin mark before pausing
            // the cache.
            worldView.PauseGraphicsCache(true);
            project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command, Command.Caption);
            transactionControl = project.TransactionManager;
            // The using block disposes the TransactMethodCall after Commit. If a setter inside it
            // throws, Commit, the cache resume and the end mark below are all skipped.
            using (Brimeto.Vce.Core.TransactMethodCall transaction = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionControl))
            {
                // The view kind is tested again here so that only the box found above receives the
                // colour.
                if (this.hoopsView.Is3dView())
                {
                    if ( limitBox != null )
                        limitBox.Color = this.BrimetoColorParameters.SelectedColor;
                }
                else if (this.hoopsView.IsPlanView())
                {
                    if (limitBox2d != null)
                        limitBox2d.Color = this.BrimetoColorParameters.SelectedColor;
                }
                transaction.Commit();
            }
            worldView.PauseGraphicsCache(false);
            project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command);
        }

        /// <summary>
        /// Reads X, Y and Z from CoordinateLocation in its ResultCoordinateSystem and checks the
        /// point with GetSegmentFromPoint. It then runs ComputeFrame, writes regionLocation back to
        /// the fields, and moves and turns the box. For example, entering (10, 20, 5) with
        /// GetSegmentFromPoint returning false leaves regionLocation Undefined, shows a warning and
        /// leaves the box where it was.
        /// </summary>
        private void OnLocationChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            double x, y, z;
            ITransactionControl transactionControl;
            if (this.isUpdating)
                return;
            if (this.hoopsView == null || this.hoopsView.LimitBoxSerial == 0)
                return;
            // Without a result coordinate system there are no axis types to read with, so the
            // stored location is reset to Undefined and nothing else changes.
            if (this.CoordinateLocation.ResultCoordinateSystem == null)
            {
                this.regionLocation = Point3D.Undefined;
                return;
            }
            // Each value is read with the matching axis type of ResultCoordinateSystem, so the
            // point is built in that system's X, Y, Z order.
            x = this.CoordinateLocation.GetCoordinateValue(this.CoordinateLocation.ResultCoordinateSystem.X);
            y = this.CoordinateLocation.GetCoordinateValue(this.CoordinateLocation.ResultCoordinateSystem.Y);
            z = this.CoordinateLocation.GetCoordinateValue(this.CoordinateLocation.ResultCoordinateSystem.Z);
            this.regionLocation = new Point3D(x, y, z);
            // Only a true result from GetSegmentFromPoint lets the point through. On false the
            // warning uses the SelectPointOnTrajectory text and is attached to CoordinateLocation.
            if (!this.GetSegmentFromPoint(this.regionLocation))
            {
                this.regionLocation = Point3D.Undefined;
                this.StatusProviderParameters.SetWarning(this.CoordinateLocation, StrongTable.RegionOfInterest_SelectPointOnTrajectory);
                return;
            }

            // ComputeFrame() runs before the fields are written back. The box below reads regionLocation and the
            // rotations xd, xe, xf and xg, not the raw field values.
            ComputeFrame();
            // isUpdating guards the write-back, so SetCoordinateValues does not call this handler again.
            this.isUpdating = true;
            // Values and axis types go in as two parallel arrays in X, Y, Z order, so the fields
            // show regionLocation as it stands after ComputeFrame.
            this.CoordinateLocation.SetCoordinateValues(new double[] { this.regionLocation.X, this.regionLocation.Y, this.regionLocation.Z }, new Brimeto.Vce.Interfaces.Units.CoordinateType[] { this.CoordinateLocation.ResultCoordinateSystem.X, this.CoordinateLocation.ResultCoordinateSystem.Y, this.CoordinateLocation.ResultCoordinateSystem.Z });
            // UpdateUI also runs while isUpdating is true, so any value-change events it raises
            // are ignored by these handlers.
            UpdateUI();
            this.isUpdating = false;

            // Unlike the size and colour handlers, moving the point does not stop when LimitBoxActive() fails.
            // ApplyLimits() is called and the box is still moved.
            if (!LimitBoxActive())
                ApplyLimits();
            Project project = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            LimitBox limitBox = null;
            LimitBox2d limitBox2d = null;
            // A 3D box takes Origin plus RotateX, RotateY and RotateZ from xd, xe and xf. A plan
            // box takes Origin and RotationZ from xg alone.
            if (this.hoopsView.Is3dView())
            {
                limitBox = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox;
                if (!limitBox.UsingProxy)
                {
                    limitBox.Origin = regionLocation;
                    limitBox.RotateX = xd;
                    limitBox.RotateY = xe;
                    limitBox.RotateZ = xf;
                    // CenterRegionOfInterestOnViewTarget is passed true on the direct path and false after a transactional edit.
                    CenterRegionOfInterestOnViewTarget(true);
                    return;
                }
            }
            else if (this.hoopsView.IsPlanView())
            {
                limitBox2d = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox2d;
                if (!limitBox2d.UsingProxy)
                {
                    limitBox2d.Origin = regionLocation;
                    limitBox2d.RotationZ = xg;
                    this.CenterRegionOfInterestOnViewTarget(true);
                    return;
                }
            }
            // Unlike the colour and height handlers, the begin mark is written here before the
            // graphics cache is paused.
            WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.MODEL);
            project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command, Command.Caption);
            transactionControl = project.TransactionManager;
            worldView.PauseGraphicsCache(true);
            using (Brimeto.Vce.Core.TransactMethodCall transaction = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionControl))
            {
                if (this.hoopsView.Is3dView())
                {
                    if ( limitBox != null )
                    {
                    limitBox.Origin = regionLocation;
                    limitBox.RotateX = xd;
                    limitBox.RotateY = xe;
                    limitBox.RotateZ = xf;
                    }
                }
                else if (this.hoopsView.IsPlanView())
                {
                    if (limitBox2d != null)
                    {
                    limitBox2d.Origin = regionLocation;
                    limitBox2d.RotationZ = xg;
                    }
                }
                transaction.Commit();
            }
            // CenterRegionOfInterestOnViewTarget(false) runs before the graphics cache is resumed.
            this.CenterRegionOfInterestOnViewTarget(false);
            worldView.PauseGraphicsCache(false);
            project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command);
        }

        /// <summary>
        /// Sets the box Height from wn.Distance. Any view that is not 3D, plan views included,
        /// returns right after the checks, so height never reaches a LimitBox2d.
        /// </summary>
        private void OnHeightChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            ITransactionControl transactionControl;
            if (this.isUpdating)
                return;
            if (this.hoopsView == null || this.hoopsView.LimitBoxSerial == 0)
                return;
            if (!this.LimitBoxActive())
                return;
            Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            LimitBox limitBox = null;
            if (this.hoopsView.Is3dView())
            {
                limitBox = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox;
                if (!limitBox.UsingProxy)
                {
                    limitBox.Height = this.wn.Distance;
                    return;
                }
            }
            else 
                return;
            // Reached only for a 3D box that uses a proxy, so the Is3dView test inside the
            // transaction always matches.
            WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.MODEL);
            worldView.PauseGraphicsCache(true);
            project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command, Command.Caption);
            transactionControl = project.TransactionManager;
            using (Brimeto.Vce.Core.TransactMethodCall transaction = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionControl))
            {
                if (this.hoopsView.Is3dView())
                {
                    if ( limitBox != null )
                        limitBox.Height = this.wn.Distance;
                }
                transaction.Commit();
            }
            worldView.PauseGraphicsCache(false);
            project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command);
        }

        /// <summary>
        /// Sets Width from wo.Distance on either kind of box. It uses the same split as the colour
        /// handler: a direct set when there is no proxy, otherwise a transaction between marks.
        /// </summary>
        private void OnWidthChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            LimitBox limitBox = null;
            LimitBox2d limitBox2d = null;
            ITransactionControl transactionControl;
            if (this.isUpdating)
                return;
            if (this.hoopsView == null || this.hoopsView.LimitBoxSerial == 0)
                return;
            if (!this.LimitBoxActive())
                return;
            Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            if (this.hoopsView.Is3dView())
            {
                limitBox = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox;
                if (!limitBox.UsingProxy)
                {
                    limitBox.Width = this.wo.Distance;
                    return;
                }
            }
            else if (this.hoopsView.IsPlanView())
            {
                limitBox2d = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox2d;
                if (!limitBox2d.UsingProxy)
                {
                    limitBox2d.Width = this.wo.Distance;
                    return;
                }
            }
            // The fallback is the same as in the location handler: begin mark, then pause the
            // cache, then the transaction.
            WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.MODEL);
            project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command, Command.Caption);
            transactionControl = project.TransactionManager;
            worldView.PauseGraphicsCache(true);
            using (Brimeto.Vce.Core.TransactMethodCall transaction = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionControl))
            {
                if (this.hoopsView.Is3dView())
                {
                    if ( limitBox != null )
                        limitBox.Width = this.wo.Distance;
                }
                else if (this.hoopsView.IsPlanView())
                {
                    if (limitBox2d != null)
                        limitBox2d.Width = this.wo.Distance;
                }
                transaction.Commit();
            }
            worldView.PauseGraphicsCache(false);
            project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command);
        }

        /// <summary>
        /// Sets Length from wq.Distance on a LimitBox or LimitBox2d. It follows the same direct or
        /// transactional path as width.
        /// </summary>
        private void OnLengthChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            LimitBox limitBox = null;
            LimitBox2d limitBox2d = null;
            ITransactionControl transactionControl;
            if (this.isUpdating)
                return;
            if (this.hoopsView == null || this.hoopsView.LimitBoxSerial == 0)
                return;
            if (!this.LimitBoxActive())
                return;
            Project project = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            if (this.hoopsView.Is3dView())
            {
                limitBox = project.Concordance.Lookup(this.hoopsView.LimitBoxSerial) as LimitBox;
                if (!limitBox.UsingProxy)
                {
                    limitBox.Length = this.wq.Distance;
                    return;
                }
            }
            else if (this.hoopsView.IsPlanView())
            {
                limitBox2d = project.Concordance.Lookup(hoopsView.LimitBoxSerial) as LimitBox2d;
                if (!limitBox2d.UsingProxy)
                {
                    limitBox2d.Length = this.wq.Distance;
                    return;
                }
            }
            // Here the cache is paused before the begin mark is written, the same order as colour
            // and height.
            WorldView worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.MODEL);
            worldView.PauseGraphicsCache(true);
            transactionControl = project.TransactionManager;
            project.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command, Command.Caption);
            using (Brimeto.Vce.Core.TransactMethodCall transaction = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)transactionControl))
            {
                if (this.hoopsView.Is3dView())
                {
                    if (limitBox != null)
                        limitBox.Length = this.wq.Distance;
                }
                else if (this.hoopsView.IsPlanView())
                {
                    if (limitBox2d != null)
                        limitBox2d.Length = this.wq.Distance;
                }
                transaction.Commit();
            }
            worldView.PauseGraphicsCache(false);
            project.TransactionManager.AddEndMark(Brimeto.Vce.Core.CommandGranularity.CommandGranularity_Command_Command);
        }

        /// <summary>
        /// Records wm.Distance in xj and sets xk, wj.Enabled and keyboard focus to match. For
        /// example, with xj at 1.0 and a new distance of 2.5, xj becomes 2.5, focus is taken, xk
        /// becomes true, wj is enabled and SetButtonStatus runs.
        /// </summary>
        private void OnNavigationStepChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            double distance = this.wm.Distance;
            if (this.isUpdating)
            {
                // While isUpdating is set the value is stored only, with no change to focus, xk or
                // wj.
                this.xj = distance;
                return;
            }
            if (!double.IsNaN(distance))
            {
                // If the distance has not changed, the method returns before TakeKeyboardFocus() and SetButtonStatus(), so
                // navigation is not restarted for nothing.
                if (this.xj == distance)
                    return;
                // If xj holds NaN from an earlier empty value, the equality test above is always
                // false. The first valid distance after a NaN therefore always reaches this point.
                this.xj = distance;
                this.TakeKeyboardFocus();
                this.xk = true;
                this.wj.Enabled = true;
            }
            else
            {
                // Storing NaN here means any later valid distance differs from xj and turns wj
                // back on.
                this.xj = double.NaN;
                this.xk = false;
                this.wj.Enabled = false;
                this.ReturnKeyboardFocus();
            }
            // SetButtonStatus() runs after both the valid and the NaN branches, but not after the early returns
            // above.
            this.SetButtonStatus();
        }

        /// <summary>
        /// KeyData includes modifier flags, so only Enter pressed alone matches; Shift+Enter or
        /// Ctrl+Enter does nothing.
        /// </summary>
        private void OnStationKeyUp(object sender, KeyEventArgs e)
        {
            // Enter acts like the matching button click. StationsChanged gets null for both sender and args, so
            // it must not use them.
            if (e.KeyData == Keys.Enter)
                this.StationsChanged(null, null);
        }
    }
}
