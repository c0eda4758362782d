// The rest of the control-point grid (src/MxdbCommands/Registration/GeoReferencedControlPoints.cs holds its fields): its
// layout and the members its panels call (the POSPac fix generation, the scan and mission registrations), over the fields
// the built file declares: the grid lists the control points picked from the
// project's selection; each gets a pair row (018's GeoreferencingPointPair) whose target is picked in the point cloud; the
// finished pairs become the registration's point pairs, each target kept as a project point named after the control point.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Point = Brimeto.Vce.Coordinates.Point;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class GeoReferencedControlPoints
    {
        /// <summary>
        /// Backing field for the explicit accessors; OnTargetsValidated is the only place that
        /// raises it.
        /// </summary>
        private EventHandler<TargetsValidatedEventArgs> m_TargetsValidated;
        /// <summary>
        /// Counts the open PauseTargetPairFocus handles. Focus moves only at zero, so pauses can
        /// nest.
        /// </summary>
        private int _pauseTargetPairFocus;

        /// <summary>Raised when the pairs change: whether every enabled pair has its control point and target.</summary>
        public event EventHandler<TargetsValidatedEventArgs> TargetsValidated
        {
            add { m_TargetsValidated += value; }
            remove { m_TargetsValidated -= value; }
        }

        /// <summary>
        /// AutoGenerateColumns is off, so the grid shows only the Name and TargetDisplayName
        /// columns. The third button stays hidden until RefreshAll finds a ResetValuesAction.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _bsTargets = new BindingSource(components);
            _toolTip = new ToolTip(components);
            _splitContainer = new SplitContainer();
            _gbTargets = new GroupBox();
            _dgvTargets = new DataGridView();
            _colTargetName = new DataGridViewTextBoxColumn();
            _colTargetInfo = new DataGridViewTextBoxColumn();
            _tlpTargetButtons = new TableLayoutPanel();
            _btnPrimary = new Button();
            _btnSecondary = new Button();
            _btnTertiary = new Button();
            _chkOption = new CheckBox();
            _gbControlPoints = new GroupBox();
            _pnlControlPoints = new Panel();
            _georeferencingPointPairFlowLayout = new GeoreferencingPointPairFlowLayout();
            SuspendLayout();
            _colTargetName.DataPropertyName = "Name";
            _colTargetName.Name = "_colTargetName";
            _colTargetName.ReadOnly = true;
            _colTargetInfo.DataPropertyName = "TargetDisplayName";
            _colTargetInfo.Name = "_colTargetInfo";
            _colTargetInfo.ReadOnly = true;
            _dgvTargets.AutoGenerateColumns = false;
            _dgvTargets.AllowUserToAddRows = false;
            _dgvTargets.Columns.AddRange(new DataGridViewColumn[] { _colTargetName, _colTargetInfo });
            _dgvTargets.DataSource = _bsTargets;
            _dgvTargets.Dock = DockStyle.Fill;
            _dgvTargets.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _dgvTargets.Name = "_dgvTargets";
            _btnPrimary.Name = "_btnPrimary";
            _btnPrimary.Text = "+";
            _btnPrimary.Click += (s, e) => AddSelectedControlPoints();
            _btnSecondary.Name = "_btnSecondary";
            _btnSecondary.Text = "-";
            _btnSecondary.Click += (s, e) => RemoveSelectedControlPoints();
            _btnTertiary.Name = "_btnTertiary";
            _btnTertiary.Visible = false;
            _btnTertiary.Click += (s, e) => ResetValuesAction?.Invoke(this, e);
            _chkOption.Name = "_chkOption";
            _chkOption.Visible = false;
            _tlpTargetButtons.ColumnCount = 4;
            _tlpTargetButtons.Controls.Add(_btnPrimary, 0, 0);
            _tlpTargetButtons.Controls.Add(_btnSecondary, 1, 0);
            _tlpTargetButtons.Controls.Add(_btnTertiary, 2, 0);
            _tlpTargetButtons.Controls.Add(_chkOption, 3, 0);
            _tlpTargetButtons.Dock = DockStyle.Bottom;
            _tlpTargetButtons.AutoSize = true;
            _gbTargets.Controls.Add(_dgvTargets);
            _gbTargets.Controls.Add(_tlpTargetButtons);
            _gbTargets.Dock = DockStyle.Fill;
            _georeferencingPointPairFlowLayout.Dock = DockStyle.Fill;
            _georeferencingPointPairFlowLayout.FlowDirection = FlowDirection.TopDown;
            _georeferencingPointPairFlowLayout.WrapContents = false;
            _georeferencingPointPairFlowLayout.AutoScroll = true;
            _pnlControlPoints.Controls.Add(_georeferencingPointPairFlowLayout);
            _pnlControlPoints.Dock = DockStyle.Fill;
            _gbControlPoints.Controls.Add(_pnlControlPoints);
            _gbControlPoints.Dock = DockStyle.Fill;
            _splitContainer.Dock = DockStyle.Fill;
            _splitContainer.Orientation = Orientation.Horizontal;
            _splitContainer.Panel1.Controls.Add(_gbTargets);
            _splitContainer.Panel2.Controls.Add(_gbControlPoints);
            Controls.Add(_splitContainer);
            Name = "GeoReferencedControlPoints";
            Load += UCRegistrationManagerLoad;
            ResumeLayout(false);
        }

        private void RefreshAll()
        {
            // After this runs, RegistrationTargetPoints is never null, so
            // GenerateTemporaryPointList returns a list rather than null.
            _didInitialRefresh = true;
            _project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (RegistrationTargetPoints == null)
            {
                RegistrationTargetPoints = new List<RegistrationControlPoint>();
            }
            _btnTertiary.Visible = ResetValuesAction != null;
            OnTargetsValidated();
        }

        /// <summary>Shows the given control points with their targets (after a job: the adjusted ones where the result has them).</summary>
        public void Populate(IEnumerable<RegistrationPointPair> controlPointPairs, IContainAdjustedTargets registrationResult = null)
        {
            // Clears the rows and the row map first, so no row from an earlier fill maps to a
            // control point.
            Cleanup(true);
            _project = _project ?? BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            _adjustedTargets = registrationResult?.AdjustedTargets;
            var targets = new List<RegistrationControlPoint>();
            foreach (RegistrationPointPair pointPair in controlPointPairs)
            {
                targets.Add(pointPair);
                GeoreferencingPointPair pair = AddPointPair(pointPair);
                pair.SetFromEntity(pointPair.ControlPoint);
                // An adjusted target replaces the pair's own only when the result holds an entry
                // for that same target.
                Point target = _adjustedTargets?.FirstOrDefault(t => t.Target == pointPair.Target)?.AdjustedTarget ?? pointPair.Target;
                // A 3D target coordinate wins over the target point. In that case the row gets the
                // position but no target entity.
                if (pointPair.TargetCoordinate != null && pointPair.TargetCoordinate.Position.Is3D)
                {
                    pair.ToPoint.SetCoordinate(pointPair.TargetCoordinate.Position, _project);
                }
                else if (target != null)
                {
                    pair.SetToEntity(target);
                    pair.ToPoint.SetCoordinate(target.Position, _project);
                }
                pair.EnableBoxChecked = pointPair.IsTargetActive;
                pair.SelectedSdeScanGuid = pointPair.SelectedScanGuid;
                if (pair.HasAllData)
                {
                    // Rows without all data keep whatever display name they had.
                    pointPair.TargetDisplayName = ShowFullTargetNames ? pointPair.TargetName : StrongTable.GeoReferencedControlPoints_Picked;
                }
            }
            // Each pair is also the control point stored in the list, so the grid and the map
            // share these objects.
            RegistrationTargetPoints = targets;
            OnTargetsValidated();
        }

        /// <summary>
        /// The pairs to register: every control point with its target; a finished pair's target becomes a project point
        /// named after the control point (prefix and control point name, made unique), an unfinished one has no target.
        /// </summary>
        public List<RegistrationPointPair> GenerateControlPointList(string targetNamePrefix)
        {
            var pairs = new List<RegistrationPointPair>();
            List<RegistrationControlPoint> controlPoints = RegistrationTargetPoints;
            if (controlPoints == null)
            {
                return pairs;
            }
            PointManager pointManager = RawDataContainer.ProvideRawDataContainer(_project ?? BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).PointManager;
            foreach (RegistrationControlPoint controlPoint in controlPoints)
            {
                // The lookup is linear over the map. When nothing matches, the default entry's Key
                // is null, so the pair is null.
                GeoreferencingPointPair pair = _mapCPInstanceAndTarget.FirstOrDefault(kv => kv.Value == controlPoint).Key;
                if (pair == null || !pair.HasAllData)
                {
                    // An unfinished pair is kept with a null target, so the result has one entry
                    // per control point.
                    pairs.Add(new RegistrationPointPair(controlPoint, null));
                    continue;
                }
                // Prefix "Run" and control point "CP1" give "Run_CP1", or "Run_CP1_1" if that name
                // is taken.
                string name = UniqueTargetName(pointManager, targetNamePrefix + "_" + controlPoint.Name);
                Point target = pointManager.CreatePoint(name);
                target.AddPosition(pair.ToCoordinate);
                // Side effect: the control point in the list now refers to the newly created
                // project point.
                controlPoint.Target = target;
                pairs.Add(new RegistrationPointPair(controlPoint, new NEECoordinate(pair.ToCoordinate))
                {
                    TargetName = name,
                    IsTargetActive = pair.EnableBoxChecked,
                    SelectedScanGuid = pair.SelectedSdeScanGuid
                });
            }
            pairs.Sort();
            return pairs;
        }

        /// <summary>The finished pairs as they stand, without making target points; null before any was shown.</summary>
        public List<RegistrationPointPair> GenerateTemporaryPointList()
        {
            // Null only before RefreshAll or Populate has set the list. Unfinished pairs are left
            // out here, unlike in GenerateControlPointList.
            List<RegistrationControlPoint> controlPoints = RegistrationTargetPoints;
            if (controlPoints == null)
            {
                return null;
            }
            var pairs = new List<RegistrationPointPair>();
            foreach (RegistrationControlPoint controlPoint in controlPoints)
            {
                GeoreferencingPointPair pair = _mapCPInstanceAndTarget.FirstOrDefault(kv => kv.Value == controlPoint).Key;
                if (pair != null && pair.HasAllData)
                {
                    pairs.Add(new RegistrationPointPair(controlPoint, new NEECoordinate(pair.ToCoordinate)));
                }
            }
            return pairs;
        }

        /// <summary>Removes every pair row and its markers (and the pair mapping when asked).</summary>
        public void Cleanup(bool clearMapCPInstanceAndTarget = true)
        {
            if (IsDisposed)
            {
                return;
            }
            CleanAttachedScans(true);
            // A copy is walked because each pass removes a row from the layout.
            foreach (GeoreferencingPointPair pair in GeoreferencingPointPairs.ToList())
            {
                RemoveOverlay(pair);
                _georeferencingPointPairFlowLayout.Controls.Remove(pair);
                pair.Dispose();
            }
            // With false, the map keeps the disposed rows as keys.
            if (clearMapCPInstanceAndTarget)
            {
                _mapCPInstanceAndTarget.Clear();
            }
        }

        /// <summary>Forgets the pair whose scans were shown (and the picked pair when asked).</summary>
        public void CleanAttachedScans(bool detachCurrentPickedPair)
        {
            _selectedLocEntry = null;
            if (detachCurrentPickedPair)
            {
                _selectedRegEntry = null;
            }
        }

        /// <summary>While the returned object lives, filling the grid moves no focus to a pair.</summary>
        public IDisposable PauseTargetPairFocus()
        {
            _pauseTargetPairFocus++;
            // Each handle undoes exactly one increment.
            return new FocusPause(this);
        }

        /// <summary>Puts the focus on the last pair's target.</summary>
        public void FocusLastTargetPair()
        {
            GeoreferencingPointPair last = GeoreferencingPointPairs.LastOrDefault();
            if (_pauseTargetPairFocus == 0 && last != null)
            {
                last.FocusControl();
            }
        }

        private sealed class FocusPause : IDisposable
        {
            private GeoReferencedControlPoints owner;

            public FocusPause(GeoReferencedControlPoints owner)
            {
                this.owner = owner;
            }

            public void Dispose()
            {
                // A second Dispose does nothing, so the counter can't go below what the open
                // handles account for.
                if (owner != null)
                {
                    owner._pauseTargetPairFocus--;
                    owner = null;
                }
            }
        }

        /// <summary>Adds the points selected in the project as control points, each with a pair row; a 2D point is refused.</summary>
        private void AddSelectedControlPoints()
        {
            IProject project = _project ?? BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (project == null)
            {
                return;
            }
            // A new list is stored back at the end of this method.
            List<RegistrationControlPoint> controlPoints = RegistrationTargetPoints ?? new List<RegistrationControlPoint>();
            bool added = false;
            foreach (Point point in GlobalSelection.SelectedMembers(project).OfType<Point>())
            {
                // Matching is by the control point's entity. The same point is skipped unless
                // duplicates are allowed.
                if (!AllowPairDuplicates && controlPoints.Any(cp => cp.ControlPoint == point))
                {
                    continue;
                }
                // Each 2D point shows its own message and is skipped. The other selected points
                // are still added.
                if (!point.Position.Is3D)
                {
                    VceMessageBox.Show(StrongTable.GeoReferencedControlPoints_PointNot3D, StrongTable.GeoReferencedControlPoints_ControlPointError, MessageBoxButtons.OK);
                    continue;
                }
                var controlPoint = new RegistrationControlPoint(point, null);
                controlPoints.Add(controlPoint);
                AddPointPair(controlPoint).SetFromEntity(point);
                added = true;
            }
            // The message appears only when the list ends up empty. Selecting nothing new while
            // rows exist shows nothing.
            if (!added && !controlPoints.Any())
            {
                VceMessageBox.Show(StrongTable.GeoReferencedControlPoints_NoControlPointAdded, StrongTable.GeoReferencedControlPoints_ControlPointError, MessageBoxButtons.OK);
            }
            controlPoints.Sort();
            RegistrationTargetPoints = controlPoints;
            // false: only the values are refreshed; the grid columns stay as they are.
            _bsTargets.ResetBindings(false);
            TargetsChangedManually = true;
            OnTargetsValidated();
        }

        /// <summary>Removes the control points selected in the grid with their pair rows.</summary>
        private void RemoveSelectedControlPoints()
        {
            List<RegistrationControlPoint> controlPoints = RegistrationTargetPoints;
            if (controlPoints == null)
            {
                return;
            }
            foreach (RegistrationControlPoint controlPoint in SelectedRegistrationTargetPoints)
            {
                GeoreferencingPointPair pair = _mapCPInstanceAndTarget.FirstOrDefault(kv => kv.Value == controlPoint).Key;
                if (pair != null)
                {
                    RemoveOverlay(pair);
                    _mapCPInstanceAndTarget.Remove(pair);
                    _georeferencingPointPairFlowLayout.Controls.Remove(pair);
                    pair.Dispose();
                }
                // The control point leaves the list even when it has no pair row.
                controlPoints.Remove(controlPoint);
            }
            _bsTargets.ResetBindings(false);
            TargetsChangedManually = true;
            OnTargetsValidated();
        }

        private GeoreferencingPointPair AddPointPair(RegistrationControlPoint controlPoint)
        {
            var pair = new GeoreferencingPointPairManual(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
            // The map is keyed by row. Lookups by control point search its values.
            _mapCPInstanceAndTarget[pair] = controlPoint;
            pair.ToPointChanged += (s, e) => OnTargetChanged(pair);
            pair.DeleteButtonClicked += (s, e) => RemovePair(pair);
            _georeferencingPointPairFlowLayout.Controls.Add(pair);
            // The row takes the layout's width at the moment it is added.
            pair.Width = _georeferencingPointPairFlowLayout.ClientSize.Width;
            return pair;
        }

        private void RemovePair(GeoreferencingPointPair pair)
        {
            // The row and its mapping stay: the control point remains in the list as an unfinished
            // pair, with an empty grid entry.
            if (_mapCPInstanceAndTarget.TryGetValue(pair, out RegistrationControlPoint controlPoint) && controlPoint != null)
            {
                controlPoint.TargetDisplayName = string.Empty;
            }
            pair.Clear();
            RemoveOverlay(pair);
            _bsTargets.ResetBindings(false);
            OnTargetsValidated();
        }

        /// <summary>A target picked: the grid shows it picked and the views mark it.</summary>
        private void OnTargetChanged(GeoreferencingPointPair pair)
        {
            // The old marker goes first, so a re-picked target leaves only one marker.
            RemoveOverlay(pair);
            if (_mapCPInstanceAndTarget.TryGetValue(pair, out RegistrationControlPoint controlPoint) && controlPoint != null)
            {
                controlPoint.TargetDisplayName = pair.HasAllData ? StrongTable.GeoReferencedControlPoints_Picked : string.Empty;
            }
            if (pair.HasAllData)
            {
                // A fresh id per marker lets RemoveOverlay remove just this one by its Id.
                var bag = new Brimeto.Vce.GraphicsEngine.OverlayBag(Guid.NewGuid());
                int argb = Color.Red.ToArgb();
                bag.AddMarker(pair.ToCoordinate, Brimeto.Vce.Graphics.GraphicMarkerTypes.Cross, argb, controlPoint?.Name, argb, 1, 2);
                _dictGeoreferencingControlBags[pair] = bag;
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(_hoopViews, bag);
            }
            _bsTargets.ResetBindings(false);
            TargetsChangedManually = true;
            OnTargetsValidated();
        }

        private void RemoveOverlay(GeoreferencingPointPair pair)
        {
            if (_dictGeoreferencingControlBags.TryGetValue(pair, out Brimeto.Vce.GraphicsEngine.OverlayBag bag))
            {
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(bag.Id);
                _dictGeoreferencingControlBags.Remove(pair);
            }
        }

        private void OnTargetsValidated()
        {
            m_TargetsValidated?.Invoke(this, new TargetsValidatedEventArgs
            {
                AllTargetsValid = GeoreferencingPointPairs.All(pair => !pair.EnableBoxChecked || pair.HasAllData)
            });
        }

        private static string UniqueTargetName(PointManager pointManager, string name)
        {
            string unique = name;
            // Tries the plain name, then _1, _2 and so on, until FindFirstPoint finds no point
            // with that name.
            for (int i = 1; pointManager.FindFirstPoint(unique) != null; i++)
            {
                unique = name + "_" + i;
            }
            return unique;
        }
    }
}
