/*
 * Prepares the data that the SCQIRT report renders and then begins each sub-report. For every raw
 * data block it merges the block's settings texts into LabelsById and groups nearby points into
 * ChildIdsById. It also pairs tie points whose feature code starts with d0 with their original
 * points in Items, and reads reduction and field book values for calibration pairs into
 * ValuesById. It then builds one ObservationRecord in SortedEntries for each total station or
 * laser observation of any project point. When a progress bar is given, it is advanced between
 * stages, and a cancellation returns early, leaving the data partly built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Geodetic.Optical;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.RawData;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Wrapper.PropertyDescriptors;
using Brimeto.Vce.InSphere;
using Brimeto.Vce.InSphere.Reports;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.JobXML;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.UI.Reports;

namespace Brimeto.Vce.InSphere.Reports
{
    public partial class SCQIRTReport : ReportBase, IReportContext
    {
        private void RenderReport(IProgressBarControl progressBar, IReportRenderingContext context)
        {
            double horizontalDistance;
            double verticalDistance;
            double horizontalPrecision = 0;
            double verticalPrecision = 0;
            if (progressBar != null)
            {
                progressBar.Title = this.Name;
                progressBar.Description = this.Description;
                progressBar.SetProgress(ResourceData.GetInt(4));
            }
            RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(context.Project);
            // The calibration pairs are copied into a list so that pairs can be removed after each
            // block.
            List<CalibrationPointPair> originalPointPairList = new List<CalibrationPointPair>(CSDContainer.ProvideCSDContainer(context.Project).CalibrationPointPairs.OfType<CalibrationPointPair>());
            if (progressBar != null)
            {
                if (progressBar.Cancelled)
                {
                    return;
                }
                progressBar.SetProgress(ResourceData.GetInt(5));
            }
            // These four collections start empty on each render; ValuesById is not cleared here.
            this.LabelsById.Clear();
            this.Items.Clear();
            this.ChildIdsById.Clear();
            this.SortedEntries.Clear();
            foreach (RawDataBlock item in rawDataContainer.RawDataBlocks)
            {
                ReportHelper reportHelper = ReportHelper.CreateReportHelper(item);
                if (reportHelper == null)
                {
                    continue;
                }
                Dictionary<uint, string> rawDataDictionary = ReportHelper.GetRawDataDictionary(item);
                // An entry under key 0 is moved to the block's own serial number; Add throws if
                // that serial number is already a key.
                if (rawDataDictionary.ContainsKey(0u))
                {
                    rawDataDictionary.Add(item.SerialNumber, rawDataDictionary[0u]);
                    rawDataDictionary.Remove(0u);
                }
                // Concat followed by ToDictionary rebuilds the map with this block's entries
                // added; a key already present from an earlier block makes ToDictionary throw.
                this.LabelsById = this.LabelsById.Concat(rawDataDictionary).ToDictionary<KeyValuePair<uint, string>, uint, string>((KeyValuePair<uint, string> x) => {
                    return x.Key;
                }, (KeyValuePair<uint, string> x) => {
                    return x.Value;
                });
                // Sorting by X lets the neighbour search below stop at the first point whose X
                // differs by the tolerance or more.
                List<Point> points = new List<Point>(item.RelatedObjects.OfType<Point>());
                points.Sort((Point firstPoint, Point nextPoint) => {
                    double x = firstPoint.Position.X;
                    return x.CompareTo(nextPoint.Position.X);
                });
                double proximityCheckTolerance = this.ScqirtSettings.ProximityCheckTolerance;
                // Each point is compared only with later points. A neighbour is collected when the
                // X, Y and Z differences are all under the tolerance, or just X and Y when either
                // Z is NaN. With a tolerance of 0.01, points at X 5.000 and 5.004 with the same Y
                // and Z are grouped, while a point at X 5.02 ends the scan.
                for (int i = 0; i < points.Count - 1; i++)
                {
                    Point firstPoint = points[i];
                    Brimeto.Vce.Geometry.Point3D position = firstPoint.Position;
                    List<uint> nums = new List<uint>();
                    for (int j = i + 1; j < points.Count; j++)
                    {
                        Point point = points[j];
                        Brimeto.Vce.Geometry.Point3D position1 = point.Position;
                        if (!(Math.Abs(position.X - position1.X) < proximityCheckTolerance))
                        {
                            break;
                        }
                        if (!double.IsNaN(position.Z) && !double.IsNaN(position1.Z))
                        {
                            if (!(Math.Abs(position.Y - position1.Y) < proximityCheckTolerance && Math.Abs(position.Z - position1.Z) < proximityCheckTolerance))
                            {
                                continue;
                            }
                            nums.Add(point.SerialNumber);
                        }
                        else if (Math.Abs(position.Y - position1.Y) < proximityCheckTolerance)
                        {
                            nums.Add(point.SerialNumber);
                        }
                    }
                    // Only points with at least one neighbour get an entry, keyed by the earlier
                    // point in X order; a point can be a key and also appear in another key's
                    // list.
                    if (nums.Count <= 0)
                    {
                        continue;
                    }
                    this.ChildIdsById.Add(firstPoint.SerialNumber, nums);
                }
                if (progressBar != null)
                {
                    if (progressBar.Cancelled)
                    {
                        return;
                    }
                }
                // Tie points are those whose feature code, lower-cased and trimmed, starts with
                // d0. Each is matched to the point in this block whose serial number equals its
                // ValidationProStreamTiePointOriginalPointID, and tie points with no match are
                // skipped.
                foreach (Point point1 in new List<Point>(((IEnumerable<Point>)points.ToArray<Point>()).Where<Point>((Point p) => {
                    return p.FeatureCode.ToLower().Trim().StartsWith("d0");
                })))
                {
                    Point point2 = points.FirstOrDefault<Point>((Point x) => {
                        return (x.SerialNumber == point1.ValidationProStreamTiePointOriginalPointID);
                    });
                    if (point2 == null)
                    {
                        continue;
                    }
                    string classification = string.Empty;
                    // The classification is the third parsed item, the Code text, of the first
                    // generic observation to the original point; it stays empty when there is no
                    // such observation or settings entry.
                    RDGenericObs rDGenericOb = rawDataContainer.GetObservationsTo(point2.SerialNumber).OfType<RDGenericObs>().FirstOrDefault<RDGenericObs>();
                    if (rDGenericOb != null && this.LabelsById.ContainsKey(rDGenericOb.SerialNumber))
                    {
                        classification = this.ParseXmlValues(this.LabelsById[rDGenericOb.SerialNumber])[2];
                    }
                    string observationType = string.Empty;
                    // The observation type comes from the first total station observation to the
                    // tie point.
                    RDTSObservation rDTSObservation = rawDataContainer.GetObservationsTo(point1.SerialNumber).OfType<RDTSObservation>().FirstOrDefault<RDTSObservation>();
                    if (rDTSObservation != null)
                    {
                        observationType = rDTSObservation.ObservationType.ToString();
                    }
                    this.Items.Add(new ClassifiedPoint()
                    {
                        OriginalPoint = point2,
                        TiePoint = point1,
                        Classification = classification,
                        ObservationType = observationType
                    });
                }
                if (progressBar != null && progressBar.Cancelled)
                {
                    return;
                }
                // Only pairs whose GPS point and grid point both belong to this block are read;
                // the conditional yields false when the GPS serial is absent and otherwise tests
                // the grid serial.
                if (originalPointPairList.Count > 0)
                {
                    foreach (CalibrationPointPair calibrationPointPair in originalPointPairList.Where<CalibrationPointPair>((CalibrationPointPair cp) => {
                        return (!item.RelatedObjects.OfType<Point>().Select<Point, uint>((Point s) => {
                            return s.SerialNumber;
                        }).ToArray<uint>().Contains<uint>(cp.GPSPointSerial) ? false : item.RelatedObjects.OfType<Point>().Select<Point, uint>((Point s) => {
                            return s.SerialNumber;
                        }).ToArray<uint>().Contains<uint>(cp.GRIDPointSerial));
                    }))
                    {
                        // Single quotes are doubled so the name stays inside the quoted literal of
                        // the query text.
                        string gpsPointName = (calibrationPointPair.GPSPoint.Name ?? string.Empty).Replace("'", "''");
                        object[] queryArguments = new object[] { gpsPointName };
                        string reductionQuery = string.Format("STORE 2 FROM 113, 117 WHERE POINT_NAME = '{0}'", queryArguments);
                        string[] reductionColumns = new string[] { "NORTHING", "EASTING", "ELLIPSOID_HEIGHT" };
                        string[] reductionValues = reportHelper.QueryReductionPointData(reductionQuery, reductionColumns);
                        // The pair is stored only when northing, easting and ellipsoid height are
                        // all present and parse as numbers; field book values that are empty or
                        // unparsable stay 0.
                        if (!string.IsNullOrEmpty(reductionValues[0]))
                        {
                            double northing = 0;
                            if (double.TryParse(reductionValues[0], out northing))
                            {
                                if (!string.IsNullOrEmpty(reductionValues[1]))
                                {
                                    double easting = 0;
                                    if (double.TryParse(reductionValues[1], out easting))
                                    {
                                        if (!string.IsNullOrEmpty(reductionValues[2]))
                                        {
                                            double ellipsoidHeight = 0;
                                            if (double.TryParse(reductionValues[2], out ellipsoidHeight))
                                            {
                                                queryArguments = new object[] { (calibrationPointPair.GRIDPoint.Name ?? string.Empty).Replace("'", "''"), gpsPointName };
                                                string fieldBookQuery = string.Format("SELECT POINT_1E, POINT_1N, POINT_1Z FROM FIELDBOOK WHERE POINT_NAME = '{0}' AND TARGET_POINT = '{1}'", queryArguments);
                                                string[] fieldBookColumns = new string[] { "POINT_1E", "POINT_1N", "POINT_1Z" };
                                                string[] fieldBookValues = reportHelper.QueryFieldBookData(fieldBookQuery, fieldBookColumns);
                                                double point1E = 0;
                                                double point1N = 0;
                                                double point1Z = 0;
                                                if (!string.IsNullOrEmpty(fieldBookValues[0]))
                                                {
                                                    double.TryParse(fieldBookValues[0], out point1E);
                                                }
                                                if (!string.IsNullOrEmpty(fieldBookValues[1]))
                                                {
                                                    double.TryParse(fieldBookValues[1], out point1N);
                                                }
                                                if (!string.IsNullOrEmpty(fieldBookValues[2]))
                                                {
                                                    double.TryParse(fieldBookValues[2], out point1Z);
                                                }
                                                // Stored in the order northing, easting, ellipsoid
                                                // height, then field book E, N and Z, keyed by the
                                                // GPS point serial.
                                                this.ValuesById.Add(calibrationPointPair.GPSPointSerial, new double[] { northing, easting, ellipsoidHeight, point1E, point1N, point1Z });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Pairs for which HasGpsPointData returns true are removed before the next
                    // block is processed.
                    originalPointPairList.RemoveAll(new Predicate<CalibrationPointPair>(this.HasGpsPointData));
                }
            }
            // This text stands in for any id or model whose source is missing or empty.
            string undefinedValue = context.Project.Units.UndefinedValue;
            foreach (Point allPoint in (PointCollection)PointCollection.ProvidePointCollection(context.Project))
            {
                foreach (RDGraphicalObs rDGraphicalOb in context.Project.Concordance.GetObserversOf(allPoint.SerialNumber).OfType<RDGraphicalObs>())
                {
                    // An observation reached through several points is recorded only once, keyed
                    // by its serial number.
                    if (this.SortedEntries.ContainsKey(rDGraphicalOb.SerialNumber))
                    {
                        continue;
                    }
                    // Only total station and laser observations produce records; any other
                    // graphical observation is skipped.
                    if (!(rDGraphicalOb is RDTSObservation))
                    {
                        if (!(rDGraphicalOb is RDLaser))
                        {
                            continue;
                        }
                        RDLaser rDLaser = (RDLaser)rDGraphicalOb;
                        // When the station is not an RDLaserBase, the record gets undefined ids
                        // and zero heights.
                        RDLaserBase station = rDLaser.Station as RDLaserBase;
                        ObservationRecord fString = new ObservationRecord()
                        {
                            SerialNumber = rDLaser.SerialNumber,
                            ObservationID = rDLaser.TypeID,
                            InstrumentMethod = string.Empty,
                            InstrumentModel = string.Empty
                        };
                        if (station == null)
                        {
                            fString.StationID = undefinedValue;
                            fString.FromPointID = undefinedValue;
                            fString.RawInstrumentHeight = 0;
                            fString.TrueInstrumentHeight = 0;
                        }
                        else
                        {
                            fString.StationID = station.TypeID;
                            if (station.PointID.Length > 0)
                            {
                                fString.FromPointID = station.PointID;
                            }
                            else
                            {
                                fString.FromPointID = undefinedValue;
                            }
                            fString.RawInstrumentHeight = station.InstrumentHeight;
                            fString.TrueInstrumentHeight = station.InstrumentHeight;
                        }
                        fString.OrientationID = string.Empty;
                        fString.FirstBacksightID = string.Empty;
                        fString.Status = (int)rDLaser.Status;
                        if (rDLaser.PointID.Length > 0)
                        {
                            fString.ToPointID = rDLaser.PointID;
                        }
                        else
                        {
                            fString.ToPointID = undefinedValue;
                        }
                        fString.HorizontalCircle = 0;
                        fString.VerticalCircle = 0;
                        fString.RawSlopeDistance = rDLaser.SlopeDistance;
                        fString.Face = string.Empty;
                        fString.HorizontalAngle = 0;
                        fString.VerticalAngle = rDLaser.VerticalAngle;
                        // The azimuth text is the laser azimuth plus declination; the declination
                        // is also stored on its own below.
                        fString.Azimuth = (rDLaser.Azimuth + rDLaser.Declination).ToString();
                        // cos(π/2 − v) equals sin v and sin(π/2 − v) equals cos v, so a 100 m
                        // slope with v = π/2 gives 100 horizontal and about 0 vertical.
                        fString.HorizontalDistance = rDLaser.SlopeDistance * Math.Cos(1.5707963267948966 - rDLaser.VerticalAngle);
                        fString.VerticalDistance = rDLaser.SlopeDistance * Math.Sin(1.5707963267948966 - rDLaser.VerticalAngle);
                        fString.RawTargetHeight = rDLaser.TargetHeight;
                        fString.TrueTargetHeight = rDLaser.TargetHeight;
                        fString.TargetMethod = string.Empty;
                        // Laser records carry a prism constant of 0 and a prism type of -1.
                        fString.PrismConstant = 0;
                        fString.PrismType = -1;
                        fString.Backsight = false;
                        fString.MagneticDeclination = rDLaser.Declination;
                        this.SortedEntries.Add(fString.SerialNumber, fString);
                    }
                    else
                    {
                        RDTSObservation rDTSObservation1 = (RDTSObservation)rDGraphicalOb;
                        IRDTotalStation tSStation = rDTSObservation1.TSStation;
                        IRDTSOrientation orientation = rDTSObservation1.Orientation;
                        ObservationRecord bfString = new ObservationRecord()
                        {
                            SerialNumber = rDTSObservation1.SerialNumber,
                            ObservationID = rDTSObservation1.TypeID
                        };
                        bfString.FeatureCode = allPoint.FeatureCode;
                        // Without a station, the height method falls back to ManualValue and the
                        // model to the undefined text, and the angle accuracies and time stamp are
                        // left unset.
                        if (tSStation == null)
                        {
                            bfString.StationID = undefinedValue;
                            bfString.FromPointID = undefinedValue;
                            bfString.RawInstrumentHeight = 0;
                            bfString.TrueInstrumentHeight = 0;
                            bfString.InstrumentMethod = HeightMeasurementMethod.ManualValue.ToString();
                            bfString.InstrumentModel = undefinedValue;
                        }
                        else
                        {
                            bfString.StationID = tSStation.TypeID.ToString();
                            if (tSStation.PointID.Length > 0)
                            {
                                bfString.FromPointID = tSStation.PointID;
                            }
                            else
                            {
                                bfString.FromPointID = undefinedValue;
                            }
                            bfString.RawInstrumentHeight = tSStation.RawInstrumentHeight;
                            bfString.TrueInstrumentHeight = tSStation.InstrumentHeight;
                            bfString.InstrumentMethod = tSStation.HeightMethod.ToString();
                            bfString.HorizontalAngleAccuracy = tSStation.Instrument.HorizontalCircleReadingPrecision;
                            bfString.VerticalAngleAccuracy = tSStation.Instrument.VerticalCircleReadingPrecision;
                            bfString.TimeStamp = string.Format("UTC:{0}", rDTSObservation1.TimeStampUTC);
                            // The library total station's name is used only when the instrument's
                            // own model text is non-empty.
                            if (string.IsNullOrEmpty(tSStation.Instrument.Model))
                            {
                                bfString.InstrumentModel = undefinedValue;
                            }
                            else
                            {
                                bfString.InstrumentModel = tSStation.TotalStationFromLibrary.Name;
                            }
                        }
                        if (orientation == null)
                        {
                            bfString.OrientationID = undefinedValue;
                            bfString.FirstBacksightID = undefinedValue;
                        }
                        else
                        {
                            bfString.OrientationID = orientation.TypeID;
                            if (orientation.FirstBackSightPointID.Length > 0)
                            {
                                bfString.FirstBacksightID = orientation.FirstBackSightPointID;
                            }
                            else
                            {
                                bfString.FirstBacksightID = undefinedValue;
                            }
                        }
                        bfString.Status = (int)rDTSObservation1.Status;
                        if (rDTSObservation1.PointID.Length > 0)
                        {
                            bfString.ToPointID = rDTSObservation1.PointID;
                        }
                        else
                        {
                            bfString.ToPointID = undefinedValue;
                        }
                        bfString.HorizontalCircle = rDTSObservation1.HzCircleReading;
                        bfString.VerticalCircle = rDTSObservation1.VtCircleReading;
                        bfString.RawSlopeDistance = rDTSObservation1.EDMDistance;
                        bfString.Face = rDTSObservation1.ObservationType.ToString();
                        bfString.HorizontalAngle = rDTSObservation1.HorizontalAngle.HzAngle;
                        // VerticalAngle takes the same raw circle reading as VerticalCircle.
                        bfString.VerticalAngle = rDTSObservation1.VtCircleReading;
                        bfString.Azimuth = Brimeto.Vce.UI.Wrapper.WRDObservation.GetAzimuth(rDTSObservation1, context.Project).ToString();
                        bfString.RawSlopeDistanceAccurcy = rDTSObservation1.DistStdDev;
                        // Horizontal distance and delta elevation come through out parameters. The
                        // precisions come through ref parameters whose locals are shared across
                        // iterations, so each call overwrites the previous values.
                        PDTSObservation.ComputeHorizontalDistanceAndDeltaElevation(context.Project, rDTSObservation1, out horizontalDistance, out verticalDistance);
                        bfString.HorizontalDistance = horizontalDistance;
                        bfString.VerticalDistance = verticalDistance;
                        bfString.RawTargetHeight = rDTSObservation1.RawTargetHeight;
                        bfString.TrueTargetHeight = rDTSObservation1.TargetHeight;
                        bfString.TargetMethod = rDTSObservation1.HeightMethod.ToString();
                        bfString.PrismConstant = rDTSObservation1.PrismConstant;
                        bfString.PrismType = rDTSObservation1.PrismType;
                        bfString.Backsight = rDTSObservation1.IsBackSight;
                        // Total station records always carry a magnetic declination of 0.
                        bfString.MagneticDeclination = 0;
                        PDTSObservation.ComputeHorizontalAndVerticalPrecision(context.Project, rDTSObservation1, ref horizontalPrecision, ref verticalPrecision);
                        bfString.HorizontalPrecision = horizontalPrecision;
                        bfString.VerticalPrecision = verticalPrecision;
                        this.SortedEntries.Add(bfString.SerialNumber, bfString);
                    }
                }
            }
            if (progressBar != null)
            {
                if (progressBar.Cancelled)
                {
                    return;
                }
                progressBar.SetProgress(ResourceData.GetInt(9));
            }
            Project project = context.Project;
            Project project1 = context.Project;
            List<ISnapIn> snapIns = this.SnapIns;
            // Every sub-report begins with one context built from a new selection of the distinct
            // snap-in serial numbers.
            ReportRenderingBeginArgs reportRenderingBeginArg = new ReportRenderingBeginArgs(new XSLTReportRenderingContext(project, TransientSelection.NewSelection(project1, (
                from sn in snapIns
                select sn.SerialNumber).Distinct<uint>().ToArray<uint>()), null));
            int subReportsBegun = 0;
            foreach (KeyValuePair<Guid, ReportBase> keyValuePair in this.SubReports)
            {
                // The point listing sub-report gets CollectPointNames as its point source before
                // it begins.
                if (keyValuePair.Key == typeof(Brimeto.Vce.UI.Reports.PointListingReport).GUID)
                {
                    ((Brimeto.Vce.UI.Reports.PointListingReport)keyValuePair.Value).GetPointSource = new Func<Project, uint, string>(this.CollectPointNames);
                }
                keyValuePair.Value.ReportRenderingBegin(reportRenderingBeginArg);
                subReportsBegun++;
                if (progressBar != null)
                {
                    if (progressBar.Cancelled)
                    {
                        return;
                    }
                    // Progress starts at GetInt(9) and adds GetInt(10) spread over the sub-reports
                    // with integer division. As GetInt returns its index, with three sub-reports
                    // the second one begun gives 9 + 2 * 10 / 3 = 9 + 6 = 15.
                    progressBar.SetProgress(ResourceData.GetInt(9) + subReportsBegun * ResourceData.GetInt(10) / this.SubReports.Count);
                }
            }
        }
    }
}
