/*
 * Builds parts of a survey quality report by writing report nodes for traverses, calibration point
 * pairs and observation records, and by choosing which sub-reports to include. BuildSubReports
 * fills SnapIns from the filter's selections, or from the whole project when nothing or every
 * point is selected, and builds a filter from their serial numbers. Each candidate sub-report is
 * created from one reused ReportDefinition and is kept in SubReports only if it reports itself
 * available for that filter. The Write methods append child nodes to a caller-supplied node;
 * WriteCalibrationPoints reads from ValuesById, which must already be filled before it runs.
 */
namespace Brimeto.Vce.InSphere.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Coordinates;
    using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
    using Brimeto.Vce.Data.RawData;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Report;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.ReportEngine;
    using Brimeto.Vce.UI.Reports;

    public partial class SCQIRTReport : ReportBase, IReportContext
    {
        /// <summary>
        /// Each traverse in the project's container gets its own child node and writes its own
        /// content, with this report passed as the context it writes against.
        /// </summary>
        private void WriteTraverses(IReportNode reportNode, IReportRenderingContext renderingContext)
        {
            var traverse = TraverseContainer.ProvideTraverseContainer(renderingContext.Project);
            foreach (Traverse o in traverse)
            {
                IReportNode node = reportNode.CreateChildNode(EntityNames.TRAVERSE_NAME);
                o.Write(node, this);
            }
        }

        /// <summary>
        /// Writes one child node per calibration point pair, holding the pair's use, a GPS
        /// sub-node, a grid sub-node and a "tq" sub-node.
        /// </summary>
        private void WriteCalibrationPoints(IReportNode reportNode, IReportRenderingContext renderingContext)
        {
            var calPoints =
                CSDContainer.ProvideCSDContainer(renderingContext.Project).CalibrationPointPairs.OfType<CalibrationPointPair>();
            foreach (CalibrationPointPair cpp in calPoints)
            {
                // Pairs whose GPS point serial has no entry in ValuesById are skipped with no
                // output, so the ValuesById lookups below cannot fail on a missing key.
                if (this.ValuesById.ContainsKey(cpp.GPSPointSerial))
                {
                    IReportNode child = reportNode.CreateChildNode(EntityNames.POINT_WESTING);

                    child.Add(EntityNames.CALIBRATIONPOINTPAIR_USE, cpp.CalibrationUse.ToString());

                    IReportNode cpNodeGPS = child.CreateChildNode(EntityNames.CALIBRATIONPOINTPAIR_GPSPOINT);
                    cpNodeGPS.AddAttribute(EntityNames.POINT_SERIAL, cpp.GPSPointSerial);
                    cpNodeGPS.Add(EntityNames.POINT_NAME, cpp.GPSPoint.Name);
                    // The LLH and NEE components and the ValuesById entries are chosen by indices
                    // that ResourceData.GetInt supplies at run time rather than by fixed indices.
                    cpNodeGPS.Add(EntityNames.POINT_LATITUDE, cpp.LLH[ResourceData.GetInt(2)]);
                    cpNodeGPS.Add(EntityNames.POINT_LONGITUDE, cpp.LLH[ResourceData.GetInt(0)]);
                    cpNodeGPS.Add(EntityNames.POINT_ELEVATION, cpp.LLH[ResourceData.GetInt(1)]);

                    IReportNode cpNodeGrid = child.CreateChildNode(EntityNames.CALIBRATIONPOINTPAIR_GRIDPOINT);
                    cpNodeGrid.AddAttribute(EntityNames.POINT_SERIAL, cpp.GPSPointSerial);
                    cpNodeGrid.Add(EntityNames.POINT_NAME, cpp.GRIDPoint.Name);
                    cpNodeGrid.Add(EntityNames.POINT_WESTING, cpp.NEE[ResourceData.GetInt(0)]);
                    cpNodeGrid.Add(EntityNames.POINT_EASTING, cpp.NEE[ResourceData.GetInt(2)]);
                    cpNodeGrid.Add(EntityNames.POINT_NORTHING, cpp.NEE[ResourceData.GetInt(1)]);

                    // The "tq" node takes its values from this report's ValuesById array for the
                    // GPS point, not from the pair itself.
                    IReportNode nodeTQ = child.CreateChildNode("tq");
                    nodeTQ.Add(EntityNames.POINT_NAME, cpp.GPSPoint.Name);
                    nodeTQ.Add(EntityNames.POINT_WESTING, this.ValuesById[cpp.GPSPointSerial][ResourceData.GetInt(2)]);
                    nodeTQ.Add(EntityNames.POINT_EASTING, this.ValuesById[cpp.GPSPointSerial][ResourceData.GetInt(0)]);
                    nodeTQ.Add(EntityNames.POINT_NORTHING, this.ValuesById[cpp.GPSPointSerial][ResourceData.GetInt(1)]);
                    nodeTQ.Add("pnt_v", this.ValuesById[cpp.GPSPointSerial][ResourceData.GetInt(6)]);
                    nodeTQ.Add("pnt_q", this.ValuesById[cpp.GPSPointSerial][ResourceData.GetInt(8)]);
                    nodeTQ.Add("pnt_r", this.ValuesById[cpp.GPSPointSerial][ResourceData.GetInt(4)]);
                }
            }
        }

        /// <summary>
        /// Records write straight into reportNode with no wrapper node of their own, in the order
        /// in which SortedEntries enumerates them.
        /// </summary>
        private void WriteSortedEntries(IReportNode reportNode, IReportRenderingContext renderingContext)
        {
            foreach (KeyValuePair<uint, ObservationRecord> found in this.SortedEntries)
            {
                found.Value.Write(reportNode, renderingContext);
            }
        }

        #region select supported report types
        /// <summary>
        /// Returns the number of sub-reports kept, or 0 when there is nothing to report on.
        /// SubReports is cleared first, so each call rebuilds it from scratch.
        /// </summary>
        private int BuildSubReports(Project project, IReportDataFilter filter)
        {
            RawDataContainer raws;
            PointCollection points;
            ReportDefinition reportDef;
            ReportBase report;
            this.SubReports.Clear();

            raws = RawDataContainer.ProvideRawDataContainer(filter.Project);
            var pntMgr = raws.PointManager;
            // Selected points are appended to whatever SnapIns already holds; SnapIns is cleared
            // only in the branch below.
            this.SnapIns.AddRange(filter.Selections.OfType<Point>().ToArray());
            points = PointCollection.ProvidePointCollection(filter.Project);
            // Selecting every point counts the same as selecting none: with 10 points in the
            // project and all 10 selected, SnapIns is replaced by all 10 points plus every raw
            // observation that passes IsTurnedAngleObs.
            if ((this.SnapIns.Count == 0) ||
                (this.SnapIns.Count == points.Count))
            {
                this.SnapIns.Clear();
                this.SnapIns.AddRange(points.OfType<Point>().ToArray());
                this.SnapIns.AddRange(raws.AllRawData.OfType<RDGenericObs>().Where(DelegateCache.Instance.IsTurnedAngleObs).ToArray());
            }
            else
            {
                // The selections can contain observations.
                var newSelections = new List<ISnapIn>();
                // For a partial selection, the raw data recorded under each selected serial number
                // is searched for records that pass IsTurnedAngleRecord. Matches go into a
                // separate list that is appended after the loop, so SnapIns is not changed while
                // it is being enumerated.
                foreach (var snapIn in this.SnapIns)
                {
                    newSelections.AddRange(
                        raws
                        .GetRawData(snapIn.SerialNumber)
                        .OfType<RDGenericObs>()
                        .Where(DelegateCache.Instance.IsTurnedAngleRecord)
                        .ToArray());
                }
                this.SnapIns.AddRange(newSelections);
            }

            // An empty SnapIns here means neither the selection nor the project gave anything to
            // report on, so no sub-report is created.
            if (this.SnapIns.Count == 0)
                return 0;

            Project proj = filter.Project;
            // Distinct() drops repeated serial numbers, for example a point added once as a
            // selection and again through its observations, before the transient selection is
            // built.
            ProjectDataFilter ntFilter = new ProjectDataFilter(proj,
                TransientSelection.NewSelection(filter.Project,
                    this.SnapIns.Select(sn => sn.SerialNumber).Distinct().ToArray()));

            // PointListingReport
            reportDef = new ReportDefinition(this.ReportDefinition)
            {
                ActiveLayoutFormat = ReportFormat.HTML,
                AutomaticDisplayOptions = EAutomaticDisplayOptions.Never,
                IsCustomerReport = false,
                PlaceOnMenu = false,
                ReportGuid = typeof(PointListingReport).GUID,
                ReportName = string.Empty,
                ReportSelectionType = ReportSelectionType.AllSelectedData,
                ShowViewFloated = false,
            };
            // Each block below uses the same pattern: create the report, keep it under its GUID
            // when it is available for ntFilter, otherwise dispose it at once so no rejected
            // report stays alive. The one reportDef is reused and only its ReportGuid changes, so
            // every sub-report shares the other settings set above.
            report = ReportManager.CreateReport(reportDef, project);
            if (report.IsAvailable(filter.AllSelectedData, ntFilter) == true)
                this.SubReports.Add(reportDef.ReportGuid, report);
            else
                report.Dispose();

            // PointDerivationReport
            reportDef.ReportGuid = typeof(PointDerivationReport).GUID;
            report = ReportManager.CreateReport(reportDef, project);
            if (report.IsAvailable(filter.AllSelectedData, ntFilter) == true)
                this.SubReports.Add(reportDef.ReportGuid, report);
            else
                report.Dispose();

            // StakeoutReport
            reportDef.ReportGuid = typeof(StakeoutReport).GUID;
            report = ReportManager.CreateReport(reportDef, project);
            if (report.IsAvailable(filter.AllSelectedData, ntFilter) == true)
                this.SubReports.Add(reportDef.ReportGuid, report);
            else
                report.Dispose();

            // FeatureCodeProcessingReport
            reportDef.ReportGuid = typeof(FeatureCodeProcessingReport).GUID;
            report = ReportManager.CreateReport(reportDef, project);
            if (report.IsAvailable(filter.AllSelectedData, ntFilter) == true)
                this.SubReports.Add(reportDef.ReportGuid, report);
            else
                report.Dispose();

            // VectorListReport
            reportDef.ReportGuid = typeof(VectorListReport).GUID;
            report = ReportManager.CreateReport(reportDef, project);
            if (report.IsAvailable(filter.AllSelectedData, ntFilter) == true)
                this.SubReports.Add(reportDef.ReportGuid, report);
            else
                report.Dispose();

            // MTAReport (optional)
            if (this.SnapIns.OfType<RDMeanTurnedAngle>().Count() > 0)
            {
                // The mean turned angle report is tried only when SnapIns holds at least one
                // RDMeanTurnedAngle record.
                reportDef.ReportGuid = typeof(MTAReport).GUID;
                report = ReportManager.CreateReport(reportDef, project);
                if (report.IsAvailable(filter.AllSelectedData, ntFilter) == true)
                    this.SubReports.Add(reportDef.ReportGuid, report);
                else
                    report.Dispose();
            }


            // CoordinateSystemReport
            reportDef.ReportGuid = typeof(CoordinateSystemReport).GUID;
            report = ReportManager.CreateReport(reportDef, project);
            if (report.IsAvailable(filter.AllSelectedData, ntFilter) == true)
                this.SubReports.Add(reportDef.ReportGuid, report);
            else
                report.Dispose();
            return this.SubReports.Count;
        }
        #endregion

        /// <summary>
        /// Tests the same condition that WriteCalibrationPoints uses to decide whether a pair is
        /// written.
        /// </summary>
        private bool HasGpsPointData(CalibrationPointPair cpp)
        {
            return this.ValuesById.Keys.Contains(cpp.GPSPointSerial);
        }

        #region Temporary classes
        /// <summary>
        /// Holds an original point paired with a tie point, together with the text labels written
        /// beside them.
        /// </summary>
        private class ClassifiedPoint
        {
            #region properties
            public Point OriginalPoint { get; set; }
            public Point TiePoint { get; set; }
            public string Classification { get; set; }
            public string ObservationType { get; set; }
            #endregion

            /// <summary>
            /// Writes one "tp" node. Both point names carry their feature codes as attributes, and
            /// the original point's name also carries the classification.
            /// </summary>
            public void Write(IReportNode reportNode, IReportRenderingContext renderingContext)
            {
                IReportNode node = reportNode.CreateChildNode("tp");

                IReportNode original = node.Add("op_n", this.OriginalPoint.Name);
                original.AddAttribute("op_f", this.OriginalPoint.FeatureCode);
                original.AddAttribute("op_cl", this.Classification);
                IReportNode tp = node.Add("tp_n", this.TiePoint.Name);
                tp.AddAttribute("op_f", this.TiePoint.FeatureCode);
                Point3D firstpoint = this.OriginalPoint.Position;
                Point3D secondpoint = this.TiePoint.Position;
                // The vector runs from the original point to the tie point, so the azimuth and all
                // deltas are tie point minus original. For an original point at (100, 200, 10) and
                // a tie point at (103, 204, 12), "tp_dn" is 4, "tp_de" is 3 and "tp_dh" is 2.
                var direction = new Vector3D(firstpoint,secondpoint);
                node.Add("tp_a", direction.Azimuth);
                // Northing deltas come from the Y coordinate and easting deltas from the X
                // coordinate.
                node.Add("tp_dn", secondpoint.Y - firstpoint.Y);
                node.Add("tp_de", secondpoint.X - firstpoint.X);
                node.Add("tp_l", direction.Length2D);
                node.Add("tp_dh", secondpoint.Z - firstpoint.Z);
                node.Add("tp_ot", this.ObservationType);

            }
        }

        private partial class ObservationRecord
        {
            /// <summary>
            /// Per-observation values are held in these fields, and only some of them are exposed
            /// through the properties below.
            /// </summary>
            private uint serialNumber;
            private string observationId;
            private string featureCode;
            /// <summary>
            /// Backing field for the StationID property.
            /// </summary>
            private string StringLookup;
            private string fromPointId;
            private double rawInstrumentHeight;
            private double trueInstrumentHeight;
            private string instrumentMethod;
            private string instrumentModel;
            private double horizontalAngleAccuracy;
            private double verticalAngleAccuracy;
            private string noteText;
            private string noteCode;
            private string firstBacksightId;
            private int pointCount;
            private string targetLabel;
            private double horizontalCircle;
            private double targetNorthing;
            private double rawSlopeDistance;
            private string face;
            private double backsightAzimuth;
            private double backsightDistance;
            private string azimuth;
            private double deltaEasting;
            private double deltaNorthing;
            private double deltaHeight;
            private double rawTargetHeight;
            private double residualNorthing;
            private string residualLabel;
            private double prismConstant;
            private int prismType;
            private bool backsight;
            private double magneticDeclination;
            private double horizontalPrecision;
            private double varianceValue;

            #region properties in "hard" list
            /// <summary>
            /// Plain pass-through properties with no checks or conversion, so any value, including
            /// null strings, is stored as given.
            /// </summary>
            public uint SerialNumber { get { return this.serialNumber; } set { this.serialNumber = value; } }
            public string ObservationID { get { return this.observationId; } set { this.observationId = value; } }
            public string FeatureCode { get { return this.featureCode; } set { this.featureCode = value; } }
            public string StationID { get { return this.StringLookup; } set { this.StringLookup = value; } }
            public string FromPointID { get { return this.fromPointId; } set { this.fromPointId = value; } }
            public double RawInstrumentHeight { get { return this.rawInstrumentHeight; } set { this.rawInstrumentHeight = value; } }
            public double TrueInstrumentHeight { get { return this.trueInstrumentHeight; } set { this.trueInstrumentHeight = value; } }
            public string InstrumentMethod { get { return this.instrumentMethod; } set { this.instrumentMethod = value; } }
            public string InstrumentModel { get { return this.instrumentModel; } set { this.instrumentModel = value; } }
            public double HorizontalAngleAccuracy { get { return this.horizontalAngleAccuracy; } set { this.horizontalAngleAccuracy = value; } }
            public double VerticalAngleAccuracy { get { return this.verticalAngleAccuracy; } set { this.verticalAngleAccuracy = value; } }
            #endregion
        }
        #endregion
    }
}
