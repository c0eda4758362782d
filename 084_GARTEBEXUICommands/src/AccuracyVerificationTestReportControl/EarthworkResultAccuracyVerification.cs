/*
 * Hosts the input panel for an earthwork accuracy verification report: it collects device,
 * weather, place, temperature, tolerance and distance values, a target surface (a 3D model or a
 * point cloud region) and a set of 3D survey points, and writes them into an
 * AccuracyVerificationTestReportEarthworkResult. LoadSettings wires the pickers and restores the
 * last values from the command settings, and SaveSettings writes them back. ValidateInput must run
 * before SetDataToReport, because only its point count check fills inspectionPoints with the
 * selected points that lie inside the surface outline. SetDataToReport then calls ExtractTarget,
 * which pairs each inspection point with the nearest cloud point or the nearest spot on a
 * triangulated surface. The isUpdating flag mutes the distance change handler while values are set
 * in code.
 */
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Alignment.Tunnel.AsBuiltHelper;
using Brimeto.Vce.Collections;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Point = Brimeto.Vce.Coordinates.Point;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    /// <summary>
    /// Implements IAccuracyVerificationControl so the caller can drive it through LoadSettings,
    /// SetTolerances, ValidateInput, SetDataToReport and SaveSettings, and can supply its own error
    /// display through SetErrorMessage.
    /// </summary>
    public class EarthworkResultAccuracyVerification : System.Windows.Forms.UserControl, IAccuracyVerificationControl
    {
        public EarthworkResultAccuracyVerification()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region constant variable

        /// <summary>
        /// Set while values are pushed in code (LoadSettings, SetTolerances) so
        /// DistanceEdit_ValueChanged neither reports errors nor moves focus for those changes.
        /// </summary>
        private bool isUpdating;
        //point count check
        private const int recommendPointCount1 = 12;
        /// <summary>
        /// The two counts bound the inspection point check in CheckPointCount: fewer than 12 is
        /// rejected, 12 to 15 asks the user to confirm while selectPointCount is 16, and 16 or more
        /// passes.
        /// </summary>
        private const int recommendPointCount2 = 16;

        /// <summary>
        /// Tolerance type key given both to the tolerance combo box and to the default tolerances
        /// built in SetTolerances.
        /// </summary>
        private static readonly string Horizontal = "Horizontal";
        /// <summary>
        /// Keys under which LoadSettings and SaveSettings keep each input in the command settings;
        /// renaming one makes its stored value unreachable, so the load falls back to the default.
        /// </summary>
        private static readonly string KeyToleranceIndex = @"EarthworkResultAccuracyVerification_ToleranceKeyAccuracyVerification_ToleranceIndex";
        private static readonly string KeyDeviceSerial = @"EarthworkResultAccuracyVerification_ToleranceKeyAccuracyVerification_DeviceSerial";
        private static readonly string KeyVerificationDevice = @"EarthworkResultAccuracyVerification_ToleranceKeyAccuracyVerification_VerificationDevice";
        private static readonly string KeyWeather = @"EarthworkResultAccuracyVerification_ToleranceKeyAccuracyVerification_Weather";
        private static readonly string KeyTemperature = @"EarthworkResultAccuracyVerification_ToleranceKeyAccuracyVerification_Temperature";
        private static readonly string KeyPlace = @"EarthworkResultAccuracyVerification_ToleranceKeyAccuracyVerification_Place";
        private static readonly string KeyDistanceToPositionalCoordinate = @"EarthworkResultAccuracyVerification_DistanceToPositionalCoordinate";
        private static readonly string KeySelectedPointCloud = @"EarthworkResultAccuracyVerification_SelectedPointCloud";

        #endregion

        #region private member

        private Project vceCoreProject;
        /// <summary>
        /// Looked up once from the current office project on first access and then reused for the
        /// life of the control.
        /// </summary>
        private Project VceCoreProject
        {
            get
            {
                if (vceCoreProject == null)
                {
                    vceCoreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                }
                return vceCoreProject;
            }
        }

        /// <summary>
        /// Assigned only by CheckPointCount, holding the selected 3D points that fall inside the
        /// surface outline; it stays null until ValidateInput reaches that check, and
        /// SelectInspectionPoints, SetDataToReport and ExtractTarget all read it.
        /// </summary>
        private List<Point> inspectionPoints;
        #endregion

        #region public member

        public Action<CoordinateEdit> ShowExtractDialog { get; set; }
        public Func<IEnumerable<Point3D>, IEnumerable<Point3D>> ExtractTargetByCoordinate { get; set; }
        /// <summary>
        /// Called with a control and a message, or an empty string to clear it; every call uses
        /// ?.Invoke, so with no handler set the messages are simply dropped.
        /// </summary>
        public Action<Control, string> SetErrorMessage { get; set; }
        public Action<bool> ShowHighlight { get; set; }
        /// <summary>
        /// Returns a new empty list on each read, so this control offers no points to highlight.
        /// </summary>
        public List<Point3D> HighlightPoints
        {
            get { return new List<Point3D>(); }
        }

        #endregion

        #region load/save setting to registory

        /// <summary>
		/// load registory
		/// </summary>
		/// <param name="settings">
		/// The settings.
		/// </param>
		public void LoadSettings(ICommandSettings settings)
        {
            // Stays set until the end so that restoring the distance does not run the validation
            // and tab move in DistanceEdit_ValueChanged.
            isUpdating = true;

            // The picker accepts every surface type plus exposed point cloud regions.
            var selectableEntityType = new List<Type>(SurfaceTypeLists.All);
            //point cloud feature
            selectableEntityType.Add(typeof(IExposedPointCloudRegion));
            var types = selectableEntityType.ToArray();

            pointCloudPicker.SetEntityType(types, true);
            PointCloudFeatureHelper.RemoveNonExposedPointCloud(VceCoreProject, pointCloudPicker);
            // ValidateRegionSelect limits snapped picks to exposed point cloud regions and 3D
            // models; the value change handler then adjusts the method radio buttons.
            pointCloudPicker.ValidateSnapInCallback += ValidateRegionSelect;
            pointCloudPicker.ValueChanged += PointCloudPicker_ValueChanged;

            // The two test field strings are added here, and index 0 selects the first (flat)
            // entry.
            testFieldComboBox.Items.AddRange(testFields.ToArray());
            testFieldComboBox.SelectedIndex = 0;

            var contextMenu = new SelectionContextMenuHandler();
            inspectionPointSelection.ButtonContextMenu = contextMenu;
            // Lets the member selection accept only serials that resolve to 3D points.
            inspectionPointSelection.IsEntityValidCallback = IsEntityValid;

            // A stored index not below the item count is ignored and the combo keeps its current
            // selection; a stored -1 passes the check and clears the selection.
            var toleranceindex = settings.GetInt32(KeyToleranceIndex, 0);
            if (toleranceComboBox.Items.Count > toleranceindex)
            {
                toleranceComboBox.SelectedIndex = toleranceindex;
            }

            deviceSerialTextBox.Text = settings.GetString(KeyDeviceSerial, "");
            verificationDeviceTextBox.Text = settings.GetString(KeyVerificationDevice, "");
            // The control's current temperature value serves as the default when nothing is
            // stored.
            temperatureEdit.Value = settings.GetDouble(KeyTemperature, (double)temperatureEdit.Value);
            weatherTextBox.Text = settings.GetString(KeyWeather, "");
            placeTextBox.Text = settings.GetString(KeyPlace, "");
            // The distance defaults to 0; a NaN is not applied, leaving the edit's own value.
            var distanceToPointCoordinate = settings.GetDouble(KeyDistanceToPositionalCoordinate, 0);
            if (double.IsNaN(distanceToPointCoordinate) == false)
            {
                distanceEdit.SetDistance(distanceToPointCoordinate, VceCoreProject);
            }

            // Serial 0 means no stored selection and is skipped.
            var serial = settings.GetUInt32(KeySelectedPointCloud, 0);
            if (serial > 0)
            {
                pointCloudPicker.SelectBySerialNumber(serial);
            }
            isUpdating = false;
        }

        /// <summary>
		/// save registory
		/// </summary>
		/// <param name="settings">
		/// The settings.
		/// </param>
		public void SaveSettings(ICommandSettings settings)
        {
            // A SelectedIndex of -1 (nothing selected) is written as is and clears the selection
            // on the next load.
            settings.SetInt32(KeyToleranceIndex, toleranceComboBox.SelectedIndex);
            settings.SetString(KeyDeviceSerial, deviceSerialTextBox.Text);
            settings.SetString(KeyVerificationDevice, verificationDeviceTextBox.Text);
            settings.SetDouble(KeyTemperature, temperatureEdit.Value);
            settings.SetString(KeyWeather, weatherTextBox.Text);
            settings.SetString(KeyPlace, placeTextBox.Text);

            // A NaN distance is not written, so the previously stored distance stays in the
            // settings.
            if (double.IsNaN(distanceEdit.Distance) == false)
            {
                settings.SetDouble(KeyDistanceToPositionalCoordinate, distanceEdit.Distance);
            }

            settings.SetUInt32(KeySelectedPointCloud, pointCloudPicker.SelectedSerialNumber());
        }
        #endregion

        #region set data to report

        /// <summary>
		/// set tolerances
		/// </summary>
		/// <param name="tolerances">
		/// The tolerances.
		/// </param>
		public void SetTolerances(IEnumerable<AccuracyVerificationTestTolerance> tolerances)
        {
            // The earlier flag is restored at the end rather than cleared, so a call nested inside
            // another update does not end it early.
            var wasUpdating = isUpdating;
            isUpdating = true;
            // The GUID of the report result type identifies which report these tolerances belong
            // to.
            var reportGuid = typeof(AccuracyVerificationTestReportResult).GUID;
            toleranceComboBox.SuspendLayout();

            // Only while the combo is uninitialized: binds it to this report's GUID and the
            // Horizontal key and hands it this method as its refill callback.
            if (toleranceComboBox.Initialized == false)
            {
                toleranceComboBox.ReportGuid = reportGuid;
                toleranceComboBox.ToleranceTypeKey = Horizontal;
                toleranceComboBox.SetTolerances = SetTolerances;
            }
            toleranceComboBox.Items.Clear();

            if (tolerances.Any())
            {
                // Toleranceデフォルト値がある場合はデータから取得する
                toleranceComboBox.Items.AddRange(tolerances.ToArray());
            }
            else
            {
                // Toleranceデフォルト値を指定していない場合は本帳票ソース内に指定された値をセットする
                var newTolerances = new List<AccuracyVerificationTestTolerance>
                {
                    new AccuracyVerificationTestTolerance(reportGuid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_TestWork, AccuracyVerificationTestReportResult.ToleranceTestWork, Horizontal)
                };

                // The built-in default is passed to SerializeSettings under the same GUID and key
                // before it is shown.
                AccuracyVerificationTestTolerances.SerializeSettings(reportGuid, Horizontal, newTolerances);

                toleranceComboBox.Items.AddRange(newTolerances.ToArray());
            }
            toleranceComboBox.ResumeLayout();
            isUpdating = wasUpdating;
        }

        /// <summary>
        /// Replaces the global selection with the inspection points, so the user sees which points
        /// passed the outline filter; with none, the selection is only cleared.
        /// </summary>
        private void SelectInspectionPoints()
        {
            GlobalSelection.Clear();
            // if not any selected entity return.
            if ((inspectionPoints.Count == 0))
            {
                return;
            }

            var selection = GlobalSelection.Items(VceCoreProject);
            selection.Set(inspectionPoints.Select(x => x.SerialNumber).ToArray(), true);
        }

        /// <summary>
		/// Sets the data to report.
		/// </summary>
		/// <param name="report">
		/// The report.
		/// </param>
		public bool SetDataToReport(AccuracyVerificationTestReportBase report)
        {
            // Only the earthwork result report is supported; any other report type, or null,
            // throws.
            if (report as AccuracyVerificationTestReportEarthworkResult == null)
            {
                throw new System.InvalidOperationException();
            }
            var tmpreport = report as AccuracyVerificationTestReportEarthworkResult;
            tmpreport.DeviceSerial = deviceSerialTextBox.Text;
            tmpreport.VerificationDevice = verificationDeviceTextBox.Text;
            tmpreport.Temperature = temperatureEdit.Text;
            tmpreport.Weather = weatherTextBox.Text;
            tmpreport.Place = placeTextBox.Text;
            // The tolerance is scaled by 1000 for the report, e.g. 0.05 becomes 50.
            tmpreport.Tolerance = toleranceComboBox.Tolerance * 1000d;

            tmpreport.DistanceToCoordinatePoint = distanceEdit.Distance;
            tmpreport.TestField = testFieldComboBox.SelectedItem.ToString();

            var holeapeexportoints = new List<AccuracyVerificationTestReportEarthworkResult.PointDataList>();
            // ExtractTarget yields one position per inspection point in the same order, so both
            // lists are walked with one shared index.
            var pos = ExtractTarget();
            var index = 0;
            foreach (var pt in inspectionPoints)
            {
                var face = pos[index];
                index++;
                // Undefined positions, such as the result of GetNearestTriangle on a mesh without
                // triangles, are left out; the index still advances so later points stay paired
                // with their own positions.
                if (face.IsUndefined == false)
                {
                    holeapeexportoints.Add(new AccuracyVerificationTestReportEarthworkResult.PointDataList(face, pt));
                }
            }
            tmpreport.InspectionPoints = holeapeexportoints;
            return true;
        }

        #endregion

        #region validate input

        /// <summary>
        /// Returns true when a check fails and false when all pass. Checks run in the order
        /// distance, tolerance, surface, point count and stop at the first failure. With showError
        /// false nothing goes to SetErrorMessage, but CheckPointCount still shows its message
        /// boxes.
        /// </summary>
        public bool ValidateInput(bool showError)
        {
            if (double.IsNaN(distanceEdit.Distance) || distanceEdit.Distance < 0)
            {
                if (showError)
                {
                    SetErrorMessage?.Invoke(distanceEdit, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
                }
                return true;
            }
            if (showError)
            {
                // Clears a distance error left from an earlier check.
                SetErrorMessage?.Invoke(distanceEdit, "");
            }
            if (double.IsNaN(toleranceComboBox.Tolerance))
            {
                if (showError)
                {
                    SetErrorMessage?.Invoke(toleranceComboBox, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                }
                return true;
            }
            // Accepts any IPointCloudRegion or IModel3D, which is a wider test than
            // ValidateRegionSelect uses for picking.
            if ((pointCloudPicker.SelectedEntity() is IPointCloudRegion || pointCloudPicker.SelectedEntity() is IModel3D) == false)
            {
                if (showError)
                {
                    SetErrorMessage?.Invoke(pointCloudPicker, StrongTypedStringTable.AccuracyVerificationTestReport_SelectPointCloud);
                }
                return true;
            }
            if (showError)
            {
                SetErrorMessage?.Invoke(pointCloudPicker, "");
            }
            // GetHolepticks gives all selected 3D points; CheckPointCount narrows them into
            // inspectionPoints, and the global selection then shows that narrowed set.
            var holepticksAndLine = GetHolepticks();
            bool resultCount = CheckPointCount(holepticksAndLine, showError);
            SelectInspectionPoints();
            return resultCount == false;
        }
        #endregion

        #region event handler
        /// <summary>
        /// Wired in InitializeComponent; it reacts only to edits made by the user, not to values
        /// set while isUpdating is true.
        /// </summary>
        private void DistanceEdit_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (isUpdating)
            {
                return;
            }
            if (double.IsNaN(distanceEdit.Distance) || distanceEdit.Distance < 0)
            {
                SetErrorMessage?.Invoke(distanceEdit, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
                return;
            }
            SetErrorMessage?.Invoke(distanceEdit, "");
            // Once a valid distance is entered, focus moves to the next control.
            ProcessTabKey(true);
        }

        /// <summary>
        /// A 3D model supports only the surface method, so nearest point is unchecked and disabled;
        /// an exposed point cloud region enables both without changing which one is checked. Any
        /// other selection changes nothing.
        /// </summary>
        private void PointCloudPicker_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (pointCloudPicker.SelectedEntity() is IExposedPointCloudRegion)
            {
                surfaceRadioButton.Enabled = true;
                nearestPointRadioButton.Enabled = true;
                SetErrorMessage?.Invoke(pointCloudPicker, "");
            }
            else if (pointCloudPicker.SelectedEntity() is IModel3D)
            {
                surfaceRadioButton.Enabled = true;
                surfaceRadioButton.Checked = true;
                nearestPointRadioButton.Checked = false;
                nearestPointRadioButton.Enabled = false;
                SetErrorMessage?.Invoke(pointCloudPicker, "");
            }
        }

        /// <summary>
        /// Keeps selected members that are Points with a 3D position; other entities and 2D points
        /// are skipped silently.
        /// </summary>
        private List<Point> GetHolepticks()
        {
            var list = new List<Point>();
            foreach (var item in inspectionPointSelection.SelectedMembers(VceCoreProject))
            {
                if (item is Point == false)
                {
                    continue;
                }
                var p = (Point)item;
                if (p.Position.Is3D)
                    list.Add(p);
            }
            return list;
        }

        /// <summary>
        /// Snap-in filter for the picker: only exposed point cloud regions and 3D models can be
        /// picked.
        /// </summary>
        bool ValidateRegionSelect(ISnapIn snapIn)
        {
            if (snapIn is IExposedPointCloudRegion)
            {
                return true;
            }

            return snapIn is IModel3D;
        }

        /// <summary>
        /// Unknown serials, non-point entities and points without a 3D position all give false.
        /// </summary>
        private bool IsEntityValid(uint serialNumber)
        {
            var point = VceCoreProject.Concordance.Lookup(serialNumber) as Point;
            if (point != null)
            {
                return point.Position.Is3D;
            }
            return false;
        }

        #endregion

        #region private method

        /// <summary>
        /// Returns false to reject and true to accept. It replaces inspectionPoints with the points
        /// inside the surface outline, checks their count, then warns when the area they span is
        /// tiny.
        /// </summary>
        private bool CheckPointCount(List<Point> holepticks, bool showError)
        {
            var entity = pointCloudPicker.SelectedEntity();
            FilterPointsInsideSurface(entity, holepticks, out inspectionPoints);

            var holepticksPos = inspectionPoints.Select(x => x.Position);
            // Triangulates the inspection points themselves; the outline of this mesh is what the
            // small-area check measures.
            var gem = Compute(holepticksPos);

            try
            {
                // E.g. 14 points with selectPointCount at 16: the error is shown and the user is
                // asked, OK accepts 14 points and Cancel returns false. 10 points always fail, and
                // 16 or more clear the error.
                if (selectPointCount == recommendPointCount2 && (inspectionPoints.Count >= recommendPointCount1 && inspectionPoints.Count < recommendPointCount2))
                {
                    if (showError)
                    {
                        SetErrorMessage?.Invoke(inspectionPointSelection, StrongTypedStringTable.AccuracyVerificationTestReport_Select12Points);
                    }
                    if (MessageBox.Show(string.Format(
                        StrongTypedStringTable.AccuracyVerificationTestReport_Select1216Points, inspectionPoints.Count),
                        "", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        selectPointCount = recommendPointCount1;
                        SetErrorMessage?.Invoke(inspectionPointSelection, "");
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (inspectionPoints.Count < recommendPointCount1)
                {
                    if (showError)
                    {
                        SetErrorMessage?.Invoke(inspectionPointSelection, StrongTypedStringTable.AccuracyVerificationTestReport_Select12Points);
                    }
                    // This message box appears even when showError is false.
                    MessageBox.Show(StrongTypedStringTable.AccuracyVerificationTestReport_Select12Points, "", MessageBoxButtons.OK);
                    return false;
                }
                else
                {
                    if (showError)
                    {
                        SetErrorMessage?.Invoke(inspectionPointSelection, "");
                    }
                }

                // Outline of the mesh spanned by the inspection points.
                Point3DArray triangles = gem.ExtractOutlines();

                // 除外エリアの形状が小さい場合、警告する
                if (TunnelAsBuiltCalculator.ComputeFigureArea(triangles.ToArray().ToList()) < 0.0001)
                {
                    // When the spanned area is below 0.0001 the user decides: OK returns true and
                    // Cancel returns false.
                    return VceMessageBox.ShowWarningOKCancel(StrongTypedStringTable.AccuracyVerificationTestReport_ConfirimSmallArea) == DialogResult.OK;
                }
            }
            finally
            {
                // Runs on every exit, early returns included, so each call starts again from 16.
                selectPointCount = recommendPointCount2;
            }

            return true;
        }

        /// <summary>
        /// Builds a closed polyline from the outline of the selected surface (the model's Gem, or a
        /// Delaunay mesh of the cloud) and keeps each point that is not outside it; result is
        /// always a new list.
        /// </summary>
        private void FilterPointsInsideSurface(ISnapIn entity, IEnumerable<Point> holepticks, out List<Point> result)
        {
            result = new List<Point>();

            var gem = Compute(entity);
            var polyseg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
            var outlines = gem.ExtractOutlines();
            var outlinePoints = outlines.ToArray();
            for (var i = 0; i < outlinePoints.Length; i++)
            {
                // Each outline vertex is added as a one-point segment, giving a polyline through
                // the outline in order.
                polyseg.Add(new Point3D[1] { outlinePoints[i] });
            }
            polyseg.Close(true);

            foreach (var holetick in holepticks)
            {
                // Anything not Outside counts, so points lying on the boundary are kept.
                if (polyseg.PointInPolyseg(holetick.Position) != PolySegPointInsideStatus.Outside)
                {
                    result.Add(holetick);
                }
            }
        }

        /// <summary>
        /// Linear scan for the cloud point closest to the survey point; on a tie the earliest wins,
        /// because only a strictly smaller distance replaces the best.
        /// </summary>
        private Point3D GetNearestPoint(Point holetick, Point3D[] pts)
        {
            var index = 0;
            double distance = 0;
            for (var i = 0; i < pts.Length; i++)
            {
                var holeTickPt = holetick.Position;
                var tmpdistance = Point3D.Distance(ref(holeTickPt), ref (pts[i]));
                // The first element sets the starting best distance.
                if (i == 0)
                {
                    index = 0;
                    distance = tmpdistance;
                }
                if (distance > tmpdistance)
                {
                    index = i;
                    distance = tmpdistance;
                }
            }
            return pts[index];
        }
        /// <summary>
        /// For each triangle it finds the closest spot to the survey point: the perpendicular foot
        /// on the triangle's plane when that falls inside the triangle, otherwise the closest point
        /// on one of its edges. The closest over all triangles is returned, or Point3D.Undefined
        /// when the mesh has no triangles.
        /// </summary>
        private Point3D GetNearestTriangle(Gem gem,Point holetick)
        {
            var holeTickPt = holetick.Position;
            var found = double.MaxValue;
            var position = Point3D.Undefined;
            for (var i = 0; i < gem.NumberOfTriangles; i++)
            {
                var triangle = new Point3D[3];
                var index = new int[3];
                for (var j = 0; j < 3; j++)
                {
                    gem.GetTriangleVertex(i, (byte)j, out index[j], out triangle[j]);
                }

                // create plane, and compute the projected point on the plane.
                var interesect = Plane3D.IntersectWithRayPerpendicular(new Plane3D(ref (triangle[0]), ref (triangle[1]), ref (triangle[2])), holeTickPt);
       
                // create polySeg by triangle

                var polyseg = new Brimeto.Vce.Geometry.PolySeg.PolySeg();
                // The triangle becomes a closed three-point polyline so the projected point can be
                // tested against it.
                for (var j = 0; j < 3; j++)
                {
                    polyseg.Add(new Point3D[1] { triangle[j] });
                }
		        polyseg.Close(true);

                // The foot lies outside the triangle, so the nearest spot has to be on one of its
                // edges.
                if (polyseg.PointInPolyseg(interesect) == PolySegPointInsideStatus.Outside)
                {
                    //ラインを計算
                    var distance = double.MaxValue;
                    //三角形の３のラインから、最短ラインを取る
                    for (var j = 0; j < 3; j++)
                    {
                        double param;
                        double tempdistance;
                        var index0 = j;
                        // (j + 1) % 3 wraps the last edge back to vertex 0, giving edges 0-1, 1-2
                        // and 2-0.
                        var index1 = (j + 1) % 3;
                        Line3D.Distance2ToPoint(ref (triangle[index0]), ref (triangle[index1]), ref (holeTickPt), out param, out tempdistance);
                        // Clamping param to [0,1] keeps the point on the edge segment; e.g. -0.3
                        // becomes 0, the edge's start vertex, and 1.4 becomes 1, its end vertex.
                        if (param < 0)
                        {
                            param = 0;
                        }
                        else if (param > 1)
                        {
                            param = 1;
                        }
                        var direction = triangle[index1] - triangle[index0];
                        Line3D.Traverse(ref (triangle[index0]), ref(direction), param, out Point3D projectPoint);
                        // The distance is measured again from the clamped point, so all three
                        // edges are compared on that same point.
                        tempdistance = Point3D.Distance(ref (holeTickPt), ref (projectPoint));
                        if (tempdistance < distance)
                        {
                            distance = tempdistance;
                            interesect = projectPoint;
                        }
                    }
                }
                // Keeps the best spot across all triangles; found starts at double.MaxValue so the
                // first triangle always wins.
                var distanceToInteresct = Point3D.Distance(ref (holeTickPt), ref (interesect));
                if (distanceToInteresct < found)
                {
                    found = distanceToInteresct;
                    position = interesect;
                }
                
            }
            return position;
        }

        /// <summary>
        /// A 3D model supplies its own Gem; any other snap-in is treated as a point cloud region
        /// and its coordinates are triangulated.
        /// </summary>
        private Gem Compute(ISnapIn reus)
        {
            if (reus is IModel3D)
            {
                return (reus as IModel3D).Gem;
            }
            else
            {
                return Compute(PointCloudFeatureHelper.GetPointCloudsCoords((reus as IPointCloudRegion)));
            }
        }
        /// <summary>
        /// Builds a Delaunay-triangulated DSM mesh from the points, adding each as an unclassified
        /// vertex with accuracy 0, then constructs the surface.
        /// </summary>
        private Gem Compute(IEnumerable<Point3D> pts)
        {
            var gem = new Gem(Gem.ModelType.Dsm_Trimesh_DelaunayTriangulation);
            // Add points to update the bounding volume;
            foreach (var pt in pts)
            {
                var vertex = pt;
                gem.AddVertex(/*inLimitMode*/false, GemVertexType.Unclassified, /*inAccuracy*/0, ref vertex);
            }

            gem.ConstructSurface();
            return gem;
        }

        #endregion

        #region extract target3d

        /// <summary>
        /// Chooses the method from the picked entity and the radio buttons: a point cloud region
        /// with nearest point checked uses GetNearestPoint over all cloud coordinates, while a
        /// model, or a region with surface checked, uses GetNearestTriangle on its mesh. If neither
        /// applies, the list stays empty.
        /// </summary>
        private List<Point3D> ExtractTarget()
        {
            var result = new List<Point3D>();
            var entity = pointCloudPicker.SelectedEntity();

            CYRAREX_ProgressBar.SetProgress(0);
            CYRAREX_ProgressBar.Title = StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_Caption;
            var i = 0;
            var done = 0;
            if (entity is IPointCloudRegion && nearestPointRadioButton.Checked == true)
            {
                var pts = PointCloudFeatureHelper.GetPointCloudsCoords((entity as IPointCloudRegion));
                // The description is set once, with counter 0 and the inspection point count.
                CYRAREX_ProgressBar.Description = string.Format(StrongTypedStringTable.CreatePointCloudSectionLines_ProcessingLinePrefix, i++, inspectionPoints.Count);
                foreach (var pt in inspectionPoints)
                {
                    var holeM = GetNearestPoint(pt, pts);
                    result.Add(holeM);
                    // Integer percentage, e.g. 3 of 12 points done gives 25.
                    CYRAREX_ProgressBar.SetProgress(100 * ++done / inspectionPoints.Count);
                }
            }
            else if ((entity is IModel3D) || ((entity is IPointCloudRegion) && surfaceRadioButton.Checked == true))
            {
                // The mesh is built once and reused for every inspection point.
                var gem = Compute(entity);
                foreach (var pt in inspectionPoints)
                {
                    var holeM = GetNearestTriangle(gem, pt);
                    result.Add(holeM);
                    CYRAREX_ProgressBar.SetProgress(100 * ++done / inspectionPoints.Count);
                }
            }

            CYRAREX_ProgressBar.SetProgress(100);

            return result;
        }

        #endregion

        /// <summary>
        /// Creates the child controls, applies their localized resources by key, starts with the
        /// surface method checked and wires DistanceEdit_ValueChanged; SetTolerances assigns the
        /// tolerance combo's GUID and key again while the combo reports itself uninitialized.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EarthworkResultAccuracyVerification));
            this.toleranceLabel = new System.Windows.Forms.Label();
            this.inspectionPointsLabel = new System.Windows.Forms.Label();
            this.deviceSerialTextBox = new System.Windows.Forms.TextBox();
            this.verificationDeviceTextBox = new System.Windows.Forms.TextBox();
            this.deviceSerialLabel = new System.Windows.Forms.Label();
            this.verificationDeviceLabel = new System.Windows.Forms.Label();
            this.weatherTextBox = new System.Windows.Forms.TextBox();
            this.weatherLabel = new System.Windows.Forms.Label();
            this.placeTextBox = new System.Windows.Forms.TextBox();
            this.placeLabel = new System.Windows.Forms.Label();
            this.temperatureEdit = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.distanceEdit = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.pointCloudPicker = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.distanceLabel = new System.Windows.Forms.Label();
            this.pointCloudLabel = new System.Windows.Forms.Label();
            this.inspectionPointSelection = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.toleranceComboBox = new GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl.ToleranceComboBox();
            this.testFieldLabel = new System.Windows.Forms.Label();
            this.testFieldComboBox = new System.Windows.Forms.ComboBox();
            this.methodLabel = new System.Windows.Forms.Label();
            this.surfaceRadioButton = new System.Windows.Forms.RadioButton();
            this.nearestPointRadioButton = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // toleranceLabel
            // 
            resources.ApplyResources(this.toleranceLabel, "cws");
            this.toleranceLabel.BackColor = System.Drawing.Color.Transparent;
            this.toleranceLabel.Name = "cws";
            // 
            // inspectionPointsLabel
            // 
            resources.ApplyResources(this.inspectionPointsLabel, "cze");
            this.inspectionPointsLabel.BackColor = System.Drawing.Color.Transparent;
            this.inspectionPointsLabel.Name = "cze";
            // 
            // deviceSerialTextBox
            // 
            resources.ApplyResources(this.deviceSerialTextBox, "cul");
            this.deviceSerialTextBox.Name = "cul";
            // 
            // verificationDeviceTextBox
            // 
            resources.ApplyResources(this.verificationDeviceTextBox, "cuo");
            this.verificationDeviceTextBox.Name = "cuo";
            // 
            // deviceSerialLabel
            // 
            resources.ApplyResources(this.deviceSerialLabel, "cyj");
            this.deviceSerialLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceSerialLabel.Name = "cyj";
            // 
            // verificationDeviceLabel
            // 
            resources.ApplyResources(this.verificationDeviceLabel, "cyk");
            this.verificationDeviceLabel.BackColor = System.Drawing.Color.Transparent;
            this.verificationDeviceLabel.Name = "cyk";
            // 
            // weatherTextBox
            // 
            resources.ApplyResources(this.weatherTextBox, "cur");
            this.weatherTextBox.Name = "cur";
            // 
            // weatherLabel
            // 
            resources.ApplyResources(this.weatherLabel, "cyl");
            this.weatherLabel.BackColor = System.Drawing.Color.Transparent;
            this.weatherLabel.Name = "cyl";
            // 
            // placeTextBox
            // 
            resources.ApplyResources(this.placeTextBox, "cut");
            this.placeTextBox.Name = "cut";
            // 
            // placeLabel
            // 
            resources.ApplyResources(this.placeLabel, "cym");
            this.placeLabel.BackColor = System.Drawing.Color.Transparent;
            this.placeLabel.Name = "cym";
            // 
            // temperatureEdit
            // 
            this.temperatureEdit.AllowEmptyString = true;
            this.temperatureEdit.AlternateText = "";
            this.temperatureEdit.AlternateValue = -123;
            resources.ApplyResources(this.temperatureEdit, "cuv");
            this.temperatureEdit.AppendUnits = false;
            this.temperatureEdit.InputMethod = Brimeto.Sdk.UI.InputMethod.TypingWithCommas;
            this.temperatureEdit.MaxValue = -123;
            this.temperatureEdit.MinValue = -123;
            this.temperatureEdit.Name = "cuv";
            this.temperatureEdit.NumberOfDecimals = 2;
            this.temperatureEdit.ShowAlternateText = false;
            this.temperatureEdit.ShowTrailingZeros = false;
            this.temperatureEdit.StatusProvider = null;
            this.temperatureEdit.StatusWarningMessage = "";
            this.temperatureEdit.UseEqualToComparision = true;
            // 
            // temperatureLabel
            // 
            resources.ApplyResources(this.temperatureLabel, "dac");
            this.temperatureLabel.BackColor = System.Drawing.Color.Transparent;
            this.temperatureLabel.Name = "dac";
            // 
            // distanceEdit
            // 
            resources.ApplyResources(this.distanceEdit, "cwf");
            this.distanceEdit.BackColor = System.Drawing.Color.Transparent;
            this.distanceEdit.CursorStyle = Brimeto.Sdk.UI.CursorStyle.EntitySnap;
            this.distanceEdit.Name = "cwf";
            this.distanceEdit.ShowCircleCursor = false;
            this.distanceEdit.StatusProvider = null;
            this.distanceEdit.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.DistanceEdit_ValueChanged);
            // 
            // pointCloudPicker
            // 
            this.pointCloudPicker.AllowNone = false;
            resources.ApplyResources(this.pointCloudPicker, "ahx");
            this.pointCloudPicker.BackColor = System.Drawing.Color.Transparent;
            this.pointCloudPicker.GetEntities = null;
            this.pointCloudPicker.Name = "ahx";
            this.pointCloudPicker.SelectOnAdd = true;
            this.pointCloudPicker.StatusProvider = null;
            this.pointCloudPicker.UseSelectionEngine = true;
            // 
            // distanceLabel
            // 
            resources.ApplyResources(this.distanceLabel, "cyr");
            this.distanceLabel.BackColor = System.Drawing.Color.Transparent;
            this.distanceLabel.Name = "cyr";
            // 
            // pointCloudLabel
            // 
            resources.ApplyResources(this.pointCloudLabel, "ddr");
            this.pointCloudLabel.BackColor = System.Drawing.Color.Transparent;
            this.pointCloudLabel.Name = "ddr";
            // 
            // inspectionPointSelection
            // 
            resources.ApplyResources(this.inspectionPointSelection, "cwh");
            this.inspectionPointSelection.BackColor = System.Drawing.Color.Transparent;
            this.inspectionPointSelection.Name = "cwh";
            this.inspectionPointSelection.StatusProvider = null;
            // 
            // toleranceComboBox
            // 
            resources.ApplyResources(this.toleranceComboBox, "cvc");
            this.toleranceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toleranceComboBox.FormattingEnabled = true;
            this.toleranceComboBox.Name = "cvc";
            this.toleranceComboBox.ReportGuid = new System.Guid("bf3dc03b-c0e6-4847-8013-5d85d29bb05a");
            this.toleranceComboBox.SetTolerances = null;
            this.toleranceComboBox.ToleranceTypeKey = "";
            // 
            // testFieldLabel
            // 
            resources.ApplyResources(this.testFieldLabel, "ddt");
            this.testFieldLabel.BackColor = System.Drawing.Color.Transparent;
            this.testFieldLabel.Name = "ddt";
            // 
            // testFieldComboBox
            // 
            resources.ApplyResources(this.testFieldComboBox, "cwj");
            this.testFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.testFieldComboBox.FormattingEnabled = true;
            this.testFieldComboBox.Name = "cwj";
            // 
            // methodLabel
            // 
            resources.ApplyResources(this.methodLabel, "dds");
            this.methodLabel.BackColor = System.Drawing.Color.Transparent;
            this.methodLabel.Name = "dds";
            // 
            // surfaceRadioButton
            // 
            resources.ApplyResources(this.surfaceRadioButton, "cwl");
            this.surfaceRadioButton.Checked = true;
            this.surfaceRadioButton.Name = "cwl";
            this.surfaceRadioButton.TabStop = true;
            this.surfaceRadioButton.UseVisualStyleBackColor = true;
            // 
            // nearestPointRadioButton
            // 
            resources.ApplyResources(this.nearestPointRadioButton, "cwm");
            this.nearestPointRadioButton.Name = "cwm";
            this.nearestPointRadioButton.UseVisualStyleBackColor = true;
            // 
            // EarthworkResultAccuracyVerification
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nearestPointRadioButton);
            this.Controls.Add(this.surfaceRadioButton);
            this.Controls.Add(this.methodLabel);
            this.Controls.Add(this.testFieldComboBox);
            this.Controls.Add(this.testFieldLabel);
            this.Controls.Add(this.toleranceComboBox);
            this.Controls.Add(this.inspectionPointSelection);
            this.Controls.Add(this.pointCloudLabel);
            this.Controls.Add(this.pointCloudPicker);
            this.Controls.Add(this.distanceLabel);
            this.Controls.Add(this.distanceEdit);
            this.Controls.Add(this.temperatureLabel);
            this.Controls.Add(this.temperatureEdit);
            this.Controls.Add(this.placeLabel);
            this.Controls.Add(this.placeTextBox);
            this.Controls.Add(this.weatherLabel);
            this.Controls.Add(this.weatherTextBox);
            this.Controls.Add(this.verificationDeviceLabel);
            this.Controls.Add(this.verificationDeviceTextBox);
            this.Controls.Add(this.deviceSerialLabel);
            this.Controls.Add(this.deviceSerialTextBox);
            this.Controls.Add(this.inspectionPointsLabel);
            this.Controls.Add(this.toleranceLabel);
            this.Name = "EarthworkResultAccuracyVerification";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Starts at 16 and is reset to 16 at the end of every CheckPointCount call.
        /// </summary>
        private int selectPointCount = recommendPointCount2;
        /// <summary>
        /// Choices for the test field combo box, added in LoadSettings; SetDataToReport writes the
        /// selected one as text.
        /// </summary>
        private List<string> testFields = new List<string>{ StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_TestField_flat,
                                           StrongTypedStringTable.AccuracyVerificationTestReportEarthworkResult_TestField_slope };
        private Label toleranceLabel;
        private Label inspectionPointsLabel;
        private TextBox deviceSerialTextBox;
        private TextBox verificationDeviceTextBox;
        private Label deviceSerialLabel;
        private Label verificationDeviceLabel;
        private TextBox weatherTextBox;
        private Label weatherLabel;
        private TextBox placeTextBox;
        private Label placeLabel;
        private NumericEdit temperatureEdit;
        private Label temperatureLabel;
        private DistanceEdit distanceEdit;
        private ComboBoxEntityPicker pointCloudPicker;
        private Label distanceLabel;
        private Label pointCloudLabel;
        private MemberSelection inspectionPointSelection;
        private ToleranceComboBox toleranceComboBox;
        private Label testFieldLabel;
        private ComboBox testFieldComboBox;
        private Label methodLabel;
        private RadioButton surfaceRadioButton;
        private RadioButton nearestPointRadioButton;

        /// <summary>
        /// Entity collection over a list of snap-ins: Contains matches by serial number with a
        /// linear scan, and Empty is true when the list has no items.
        /// </summary>
        private class UndefinedExtractable : List<ISnapIn>, ICollectionOfEntities
        {
            public bool Contains(uint serialNumber)
            {
                return this.Any(undef => undef.SerialNumber == serialNumber);
            }

            public bool Empty { get { return this.Any() == false; } }
        }
    }
}
