/*
 * Collects the inputs for an accuracy verification test report (device, serial, weather,
 * temperature, place, distance, tolerance, a point cloud region and a set of surveyed points) and
 * turns them into an AccuracyVerificationTestReportResult. LoadSettings and SaveSettings persist
 * the fields through ICommandSettings under fixed keys, while SetTolerances fills the tolerance
 * list. The Initializing flag keeps the distance change handler quiet while controls are filled
 * from code. ValidateInput checks the selections. SetDataToReport builds a surface from the chosen
 * point cloud, projects the selected points onto it, and records the largest elevation deviation,
 * requiring 16 projected points and confirming small areas. Host callbacks such as SetErrorMessage
 * may be null, because every call uses ?.Invoke.
 */
using Infragistics.Shared;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Alignment.AlignmentEngine;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Primitives;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Alignment.Tunnel.AsBuiltHelper;
using Brimeto.Vce.Collections;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Metadata;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.Reports;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Services;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using ModelGem = Brimeto.Vce.Gem.Gem;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl
{
    public partial class ResultAccuracyVerification : UserControl, IAccuracyVerificationControl
    {
        /// <summary>
        /// Adapts a list of ISnapIn to ICollectionOfEntities. Contains matches an entity by
        /// SerialNumber rather than by reference, and Empty is true when the list has no items.
        /// </summary>
        private class SelectionEntity : List<ISnapIn>, ICollectionOfEntities, ICollection, IEnumerable
        {
            public bool Contains(uint serial)
            {
                return this.Any((ISnapIn x) => x.SerialNumber == serial);
            }

            public bool Empty
            {
                get
                {
                    return !this.Any();
                }
            }
        }

        /// <summary>
        /// True while LoadSettings or SetTolerances fills controls from code.
        /// OnDistanceToPositionalCoordinateValueChanged returns early during that time, so restored
        /// values neither post error messages nor move focus.
        /// </summary>
        private bool Initializing;
        private Project _vceProject;
        private const int ButtonOrderOffset = 16;
        private const double ReportScale = 25;
        /// <summary>
        /// Used both as the tolerance type key on the combo box and as the type stored with the
        /// default tolerances.
        /// </summary>
        private const string HorizontalString = "Horizontal";
        /// <summary>
        /// Keys for values persisted by LoadSettings and SaveSettings. If a key is renamed, earlier
        /// saved values are no longer found and the defaults passed to the Get calls apply.
        /// </summary>
        private const string ToleranceKeyIndex = "ResultAccuracyVerification_ToleranceKeyAccuracyVerification_ToleranceIndex";
        private const string ToleranceKeyDeviceSerial = "ResultAccuracyVerification_ToleranceKeyAccuracyVerification_DeviceSerial";
        private const string ToleranceKeyDevice = "ResultAccuracyVerification_ToleranceKeyAccuracyVerification_VerificationDevice";
        private const string ToleranceKeyWeather = "ResultAccuracyVerification_ToleranceKeyAccuracyVerification_Weather";
        private const string ToleranceKeyTemperature = "ResultAccuracyVerification_ToleranceKeyAccuracyVerification_Temperature";
        private const string ToleranceKeyPlace = "ResultAccuracyVerification_ToleranceKeyAccuracyVerification_Place";
        private const string DistanceToPositionalCoordinateKey = "ResultAccuracyVerification_DistanceToPositionalCoordinate";
        private const string SelectedPointCloudKey = "ResultAccuracyVerification_SelectedPointCloud";
        /// <summary>
        /// The project is fetched from the current office project on first use and then cached for
        /// the life of the control.
        /// </summary>
        private Project VceProject
        {
            get
            {
                if (_vceProject == null)
                {
                    _vceProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                }

                return _vceProject;
            }
        }

        public ResultAccuracyVerification()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Action<CoordinateEdit> ShowExtractDialog { get; set; }

        public Func<IEnumerable<Point3D>, IEnumerable<Point3D>> ExtractTargetByCoordinate { get; set; }

        /// <summary>
        /// Called with the offending control and a message. An empty message is used to clear the
        /// error on that control.
        /// </summary>
        public Action<Control, string> SetErrorMessage { get; set; }

        public Action<bool> ShowHighlight { get; set; }

        /// <summary>
        /// Each read returns a new, empty list.
        /// </summary>
        public List<Point3D> HighlightPoints => new List<Point3D>();

        /// <summary>
        /// Sets up the pickers, then restores the saved values. Initializing stays true throughout
        /// so that setting the distance does not trigger the change handler's focus move or error
        /// text.
        /// </summary>
        public void LoadSettings(ICommandSettings settings)
        {
            Initializing = true;

            // Setup Point Cloud Picker
            selectedPointCloud.ValidateSnapInCallback = selectedPointCloud.ValidateSnapInCallback + PointCloudFeatureHelper.IsTargetPointCloudRegion;
            // The surface member selection accepts only serials that resolve to a Point (see
            // IsPointLayerValid), and the point cloud picker is limited to
            // IExposedPointCloudRegion entities.
            SelectionContextMenuHandler selectionContextMenuHandler = new SelectionContextMenuHandler();
            selectSurfaceButton.IsEntityValidCallback = IsPointLayerValid;
            selectedPointCloud.SetEntityType(typeof(IExposedPointCloudRegion), true);
            selectSurfaceButton.ButtonContextMenu = selectionContextMenuHandler;
            // The saved index is applied only if the combo already holds that many items, so
            // SetTolerances must run first. For example, index 1 with the two default tolerances
            // is selected, but with an empty list the selection is left unchanged.
            Int32 toleranceIndex = settings.GetInt32(ToleranceKeyIndex, 0);
            if (toleranceComboBox.Items.Count > toleranceIndex)
            {
                toleranceComboBox.SelectedIndex = toleranceIndex;
            }
            deviceSerial.Text = settings.GetString(ToleranceKeyDeviceSerial, "");
            verificationDevice.Text = settings.GetString(ToleranceKeyDevice, "");
            weather.Text = settings.GetString(ToleranceKeyWeather, "");
            temperature.Value = settings.GetDouble(ToleranceKeyTemperature, 20.0);
            place.Text = settings.GetString(ToleranceKeyPlace, "");

            // NaN marks a distance that was never saved, which leaves the edit untouched.
            double storedDistanceToPositionalCoordinate = settings.GetDouble(DistanceToPositionalCoordinateKey, double.NaN);
            if (!double.IsNaN(storedDistanceToPositionalCoordinate))
            {
                distanceToPositionalCoordinate.SetDistance(storedDistanceToPositionalCoordinate, VceProject);
            }
            // Serial 0 is treated as "no point cloud saved".
            UInt32 selectedPointCloudSerial = settings.GetUInt32(SelectedPointCloudKey, 0U);
            if (selectedPointCloudSerial > 0U)
            {
                selectedPointCloud.SelectBySerialNumber(selectedPointCloudSerial);
            }

            Initializing = false;
        }

        /// <summary>
        /// Writes every field back under the same keys LoadSettings reads.
        /// </summary>
        public void SaveSettings(ICommandSettings settings)
        {
            settings.SetInt32(ToleranceKeyIndex, toleranceComboBox.SelectedIndex);
            settings.SetString(ToleranceKeyDeviceSerial, deviceSerial.Text);
            settings.SetString(ToleranceKeyDevice, verificationDevice.Text);
            settings.SetString(ToleranceKeyWeather, weather.Text);
            settings.SetDouble(ToleranceKeyTemperature, temperature.Value);
            settings.SetString(ToleranceKeyPlace, place.Text);
            // A NaN distance is not written, so a previously stored distance stays in the
            // settings.
            if (!double.IsNaN(distanceToPositionalCoordinate.Distance))
            {
                settings.SetDouble(DistanceToPositionalCoordinateKey, distanceToPositionalCoordinate.Distance);
            }
            settings.SetUInt32(SelectedPointCloudKey, selectedPointCloud.SelectedSerialNumber());
        }

        /// <summary>
        /// Refills the tolerance combo box. The first call also wires the combo to the report GUID,
        /// the type key, and this method as its refresh callback. The caller's Initializing value
        /// is saved and restored, so a call made from inside LoadSettings keeps the flag set.
        /// </summary>
        public void SetTolerances(IEnumerable<AccuracyVerificationTestTolerance> tolerances)
        {
            // The type GUID of the result report identifies which stored tolerance set belongs to
            // this report.
            Guid guid = typeof(AccuracyVerificationTestReportResult).GUID;

            bool wasInitializing = Initializing;
            Initializing = true;

            toleranceComboBox.SuspendLayout();
            if (!toleranceComboBox.Initialized)
            {
                toleranceComboBox.ReportGuid = guid;
                toleranceComboBox.ToleranceTypeKey = HorizontalString;
                toleranceComboBox.SetTolerances = SetTolerances;
            }

            toleranceComboBox.Items.Clear();
            // With no stored tolerances, two defaults (25.0 and 578.0) are created. They are
            // serialized under this GUID and type before being shown, so later loads find them as
            // stored tolerances.
            if (!tolerances.Any())
            {
                List<AccuracyVerificationTestTolerance> defaultTolerances = new List<AccuracyVerificationTestTolerance>();
                defaultTolerances.Add(new AccuracyVerificationTestTolerance(guid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_TestWork, 25.0, HorizontalString));
                defaultTolerances.Add(new AccuracyVerificationTestTolerance(guid, StrongTypedStringTable.AccuracyVerificationTestReport_Tolerance_CheckInStationary, 578.0, HorizontalString));
                AccuracyVerificationTestTolerances.SerializeSettings(guid, HorizontalString, defaultTolerances);
                toleranceComboBox.Items.AddRange(defaultTolerances.ToArray());
            }
            else
            {
                toleranceComboBox.Items.AddRange(tolerances.ToArray());
            }

            toleranceComboBox.ResumeLayout();

            Initializing = wasInitializing;
        }

        /// <summary>
        /// Returns false without changes for any report that is not an
        /// AccuracyVerificationTestReportResult. Otherwise it copies the fields, computes the
        /// elevation deviation, and returns whether the report may proceed.
        /// </summary>
        public Boolean SetDataToReport(AccuracyVerificationTestReportBase report)
        {
            AccuracyVerificationTestReportResult accuracyVerificationTestReportResult = report as AccuracyVerificationTestReportResult;
            if (accuracyVerificationTestReportResult == null)
            {
                return false;
            }

            accuracyVerificationTestReportResult.DeviceSerial = deviceSerial.Text;
            accuracyVerificationTestReportResult.VerificationDevice = verificationDevice.Text;
            // The text shown in the edit is stored, not the numeric Value.
            accuracyVerificationTestReportResult.Temperature = temperature.Text;
            accuracyVerificationTestReportResult.DistanceToCoordinatePoint = distanceToPositionalCoordinate.Distance;
            accuracyVerificationTestReportResult.Weather = weather.Text;
            // The tolerance is scaled by 1000; for example, 0.025 becomes 25.0.
            accuracyVerificationTestReportResult.Tolerance = toleranceComboBox.Tolerance * 1000.0;
            accuracyVerificationTestReportResult.DeviceSerial = deviceSerial.Text;
            accuracyVerificationTestReportResult.Place = place.Text;

            // Only members that are Point instances are kept. The enumerator is disposed when it
            // supports IDisposable, as foreach would do.
            List<Point> points = new List<Point>();
            IEnumerator enumerator = selectSurfaceButton.SelectedMembers(VceProject).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    object member = enumerator.Current;
                    Point point = member as Point;
                    if (point != null)
                    {
                        points.Add(point);
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            int num;
            double area;
            // num receives the number of points that landed on the surface and area the outline
            // area of those points. MaxElevationDifference is set even when the checks below
            // return false.
            double maxElevationDifference = CalculateMaxElevationFromSurface(points, out num, out area);
            accuracyVerificationTestReportResult.MaxElevationDifference = maxElevationDifference;

            // This count includes only points that projected onto the surface, whereas
            // ValidateInput counts every selected member. A selection that passes validation can
            // therefore still fail here.
            if (num < 16)
            {
                SetErrorMessage?.Invoke(selectSurfaceButton, StrongTypedStringTable.AccuracyVerificationTestReport_Select16Points);
                return false;
            }
            // Areas below 25.0 need user confirmation: OK continues and Cancel returns false.
            if (area < 25.0)
            {
                return VceMessageBox.ShowWarningOKCancel(StrongTypedStringTable.AccuracyVerificationTestReport_ConfirimSmallArea) == DialogResult.OK;
            }

            return true;
       }

        /// <summary>
        /// Checks run in order (tolerance, point cloud, 16 selected members) and stop at the first
        /// failure. With showError false, the check is silent and only reports the result.
        /// </summary>
        public Boolean ValidateInput(Boolean showError)
        {
            if (double.IsNaN(toleranceComboBox.Tolerance))
            {
                if (showError)
                {
                    SetErrorMessage?.Invoke(toleranceComboBox, StrongTypedStringTable.AccuracyVerificationTestReport_InvalidTolerance);
                }
                return false;
            }
            if (!(selectedPointCloud.SelectedEntity() is IPointCloudRegion))
            {
                if (showError)
                {
                    SetErrorMessage?.Invoke(selectedPointCloud, StrongTypedStringTable.AccuracyVerificationTestReport_SelectPointCloud);
                }
                return false;
            }
            int selectedCount = selectSurfaceButton.SelectedMembers(VceProject).Count;
            if (selectedCount < 16)
            {
                if (showError)
                {
                    SetErrorMessage?.Invoke(selectSurfaceButton, StrongTypedStringTable.AccuracyVerificationTestReport_Select16Points);
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// A non-NaN, non-negative distance clears the error and moves focus to the next control.
        /// NaN or a negative value such as -0.5 shows the invalid distance message instead.
        /// </summary>
        private void OnDistanceToPositionalCoordinateValueChanged(Object sender, ValueChangedEventArgs e)
        {
            if (Initializing)
            {
                return;
            }
            if (!(double.IsNaN(this.distanceToPositionalCoordinate.Distance)) && !(distanceToPositionalCoordinate.Distance < 0.0))
            {
                SetErrorMessage?.Invoke(distanceToPositionalCoordinate, "");
                ProcessTabKey(true);
            }
            else
            {
                SetErrorMessage?.Invoke(distanceToPositionalCoordinate, StrongTypedStringTable.AccuracyVerificationTestReport_InputValidDistance);
            }
        }

        /// <summary>
        /// A 3D model supplies its existing Gem. Any other entity is treated as a point cloud
        /// region and triangulated from its coordinates.
        /// </summary>
        private ModelGem CreateModelGem(ISnapIn entity)
        {
            if (entity is IModel3D)
            {
                return (entity as IModel3D).Gem;
            }
            return CreateModelGem(PointCloudFeatureHelper.GetPointCloudsCoords(entity as IPointCloudRegion));
        }

        /// <summary>
        /// Adds each point as a snap vertex, then builds the surface from all vertices at once.
        /// </summary>
        private ModelGem CreateModelGem(IEnumerable<Point3D> points)
        {
            ModelGem modelGem = new ModelGem(ModelGem.ModelType.WorkSpace);
            foreach (Point3D point in points)
            {
                Point3D vertex = point;
                modelGem.AddVertex(add: false, GemVertexType.Snap, 0, ref vertex);
            }
            modelGem.ConstructSurface();
            return modelGem;
        }

        /// <summary>
        /// For each point, PickSurface returns the surface point p at that position. Hits are
        /// counted, and the signed deviation position.Z - p.Z with the largest magnitude is kept.
        /// For example, deviations of +0.003, -0.007 and +0.005 yield -0.007. On any exception the
        /// method returns 0.0, with pointCount and area keeping whatever they held at that moment.
        /// </summary>
        private Double CalculateMaxElevationFromSurface(IEnumerable<Point> points, out Int32 pointCount, out Double area)
        {
            pointCount = 0;
            area = 0.0;
            IPointCloudRegion pointCloudRegion = selectedPointCloud.SelectedEntity() as IPointCloudRegion;
            try
            {
                ModelGem modelGem = CreateModelGem((ISnapIn)pointCloudRegion);
                List<Point> pointsOnSurface = new List<Point>();
                Double largestDeviation = 0.0;
                Point3D p = default(Point3D);
                foreach (Point item in points)
                {
                    Point3D position = item.Position;
                    if (modelGem.PickSurface(position, ref p))
                    {
                        pointsOnSurface.Add(item);
                        pointCount++;
                        if (Math.Abs(p.Z - position.Z) > Math.Abs(largestDeviation))
                        {
                            largestDeviation = position.Z - p.Z;
                        }
                    }
                }
                // The area is computed only with at least 16 hits. It comes from the outline of a
                // second surface built from just the points that hit, so with fewer hits area
                // stays 0.0.
                if (pointsOnSurface.Count >= 16)
                {
                    Point3DArray pointArray = CreateModelGem(from x in pointsOnSurface select x.Position).ExtractOutlines();
                    Point3D[] outline = pointArray.ToArray();
                    area = TunnelAsBuiltCalculator.ComputeFigureArea(outline.ToList());
                }

                return largestDeviation;
            }
            catch (Exception)
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Accepts a serial only if the project lookup resolves it to a Point.
        /// </summary>
        private Boolean IsPointLayerValid(UInt32 serial)
        {
            return VceProject.Concordance.Lookup(serial) is Point;
        }
    }
}
