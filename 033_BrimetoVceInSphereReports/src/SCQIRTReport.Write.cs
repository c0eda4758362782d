/*
 * Writes the full report into a report stream, in a fixed order of root sections: heading,
 * settings, system information, control point derivation, points, calibration points and sorted
 * entries. Each sub-report is then rendered into its own XML element, using a selection built from
 * the distinct serials of all snap-ins; the point derivation sub-report instead gets a selection
 * of points computed here. After that come the discrepancy pairs from ChildIdsById, the classified
 * points from Items, and the reference stations and notes from the project's raw data container.
 * CollectPointNames builds a label text for inactive observations to a reference station, and
 * IsAvailable checks whether there are points to report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Reports;

namespace Brimeto.Vce.InSphere.Reports
{
    public partial class SCQIRTReport : ReportBase, IReportContext
    {
        /// <summary>
        /// Only observations to the reference station whose status is not Active are used. Text
        /// captured from an "active&lt;...&gt;" label on the observation's own serial wins, and a
        /// later matching observation overwrites an earlier one. Otherwise the result is the
        /// receiver names joined with commas, or empty if none were found.
        /// </summary>
        private string CollectPointNames(Project project, uint referenceStationSerial)
        {
            // Keyed by raw data block serial, so each receiver is listed once even when many
            // observations share its block.
            Dictionary<uint, string> receiversUsed = new Dictionary<uint, string>();
            string receiverMessage = string.Empty;
            foreach (RDGenericObs o in RawDataContainer.ProvideRawDataContainer(project).GetObservationsTo(referenceStationSerial).OfType<RDGenericObs>())
            {
                if (o.Status != AntennaStatus.Active)
                {
                    if (LabelsById.ContainsKey(o.SerialNumber))
                    {
                        // The Contains test comes before the regex, so labels without the marker
                        // leave the message unchanged. The greedy group runs to the last '>', for
                        // example "active<Base A>" gives "Base A".
                        if (LabelsById[o.SerialNumber].Contains("active<"))
                        {
                            receiverMessage = Regex.Match(LabelsById[o.SerialNumber], @"active<(.+)>").Groups[1].Value;
                        }
                    }

                    // A block is recorded only when it has a label. Blocks without labels are not
                    // added, so they are looked up again on each later observation.
                    if (!receiversUsed.ContainsKey(o.RawDataBlock.SerialNumber))
                    {
                        if (LabelsById.ContainsKey(o.RawDataBlock.SerialNumber))
                        {
                            // If the label lacks the "receiver<...>but" pattern, the group value
                            // is an empty string, which triggers the file-name fallback below.
                            string val = Regex.Match(LabelsById[o.RawDataBlock.SerialNumber], @"receiver<(.+)>but").Groups[1].Value;
                            if (string.IsNullOrEmpty(val))
                            {
                                val = o.RawDataBlock.FileProperties.Name;
                            }
                            receiversUsed.Add(o.RawDataBlock.SerialNumber, val);
                        }
                    }
                }
            }
            // The receiver list is used only when no active message was captured, so an active
            // label overrides every receiver name.
            if (string.IsNullOrEmpty(receiverMessage) && receiversUsed.Count > 0)
            {
                receiverMessage = string.Join(",", receiversUsed.Values.ToArray());
            }
            return receiverMessage;
        }

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            //Heading
            StringTable(stream.CreateRootNode("Heading"), context);
            GeneralSettings.Write(stream.CreateRootNode("Settings"), this);
            ScqirtSettings.Write(stream.CreateRootNode("Execution Settings"));
            WriteTraverses(stream.CreateRootNode("System Information"), context);
            // The control point serials returned here are needed later to choose which points the
            // point derivation sub-report covers.
            IList<uint> controlPointsInPointDerivation = AddObservationNodes(stream.CreateRootNode("Control Point Derivation"), context);
            WritePointsXml(stream, context);
            WriteCalibrationPoints(stream.CreateRootNode("Calibration Points"), context);
            WriteSortedEntries(stream.CreateRootNode("Sorted Entries"), context);
            // The document only serves as a factory for the per-sub-report elements. The elements
            // are never appended to it.
            XmlDocument doc = new XmlDocument();

            //Loop through all the sub reports and create a small xml document with each of their contents in the
            //XmlReportStream in an element with the typename.
            XSLTReportRenderingContext all = new XSLTReportRenderingContext(context.Project,
                                                                            (ICollectionOfEntities)
                                                                            TransientSelection.NewSelection(
                                                                                (IProjectInternals)context.Project,
                                                                                SnapIns.Select(
                                                                                    sn => sn.SerialNumber).Distinct().
                                                                                    ToArray()), (Brimeto.Vce.Interfaces.ProgressBar.IProgressBar)null);

            //Generate all Sub Section Reports
            foreach (KeyValuePair<Guid, ReportBase> subreport in SubReports)
            {
                XmlElement element = doc.CreateElement(subreport.Value.GetType().ToString());
                // This is an exact type comparison, so a subclass of PointDerivationReport takes
                // the general branch.
                if (subreport.Value.GetType() == typeof(PointDerivationReport))
                {
                    List<uint> controlPointsToRemoveInPointDerivation = new List<uint>();
                    // With the setting on, a selected point is taken if any RTK vector observing
                    // it that passes the PointFilter has its serial among the control points from
                    // the derivation section. The break stops at the first hit, so each point is
                    // added at most once.
                    if (ScqirtSettings.ListControlPointsInPointDerivation)
                    {
                        foreach (Point adjustedPoint in all.Selections.OfType<Point>())
                        {
                            PointFilter pointFilter = new PointFilter();
                            pointFilter.targetPoint = adjustedPoint;
                            foreach (RTKVector vector in context.Project.Concordance.GetObserversOf(adjustedPoint.SerialNumber).OfType<RTKVector>().Where(pointFilter.MatchesTargetPoint))
                            {
                                if (controlPointsInPointDerivation.Contains(vector.SerialNumber))
                                {
                                    controlPointsToRemoveInPointDerivation.Add(adjustedPoint.SerialNumber);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With the setting off, every selected point is taken.
                        controlPointsToRemoveInPointDerivation.AddRange(all.Selections.OfType<Point>().Select(p => p.SerialNumber).ToArray());
                    }
                    // When no point was taken, the sub-report is not written, but its empty
                    // element is still sent to the stream below.
                    if (controlPointsToRemoveInPointDerivation.Count > 0)
                    {
                        XSLTReportRenderingContext removedControlPoints = new XSLTReportRenderingContext(context.Project, (ICollectionOfEntities)TransientSelection.NewSelection((IProjectInternals)context.Project, controlPointsToRemoveInPointDerivation.ToArray()), (Brimeto.Vce.Interfaces.ProgressBar.IProgressBar)null);
                        subreport.Value.Write((IReportStream)new ReportWriter(element), (IReportRenderingContext)removedControlPoints);
                    }
                }
                else
                {
                    subreport.Value.Write((IReportStream)new ReportWriter(element), (IReportRenderingContext)all);
                }
                stream.Write(element);
                // Clears the element's children and attributes once it has been written to the
                // stream.
                element.RemoveAll();
            }
            // Maps a measured point serial to the serials of the control points it is compared
            // against. Each pair becomes one row.
            if (ChildIdsById.Count > 0)
            {
                IReportNode skippedReports = stream.CreateRootNode("Control Points with Discrepancies");

                foreach (KeyValuePair<uint, List<uint>> skipped in ChildIdsById)
                {
                    // Both points are resolved through the project concordance by serial and cast
                    // to Point.
                    Point measured = context.Project.Concordance.Lookup(skipped.Key) as Point;
                    Brimeto.Vce.Geometry.Point3D measuredCoordinates = measured.Position;
                    foreach (uint controlid in skipped.Value)
                    {
                        Point control = context.Project.Concordance.Lookup(controlid) as Point;
                        Brimeto.Vce.Geometry.Point3D controlCoordinates = control.Position;
                        IReportNode skippedPoint = skippedReports.CreateChildNode("Control_Lat_Lon_Distance_Elevation_Diff");
                        skippedPoint.Add("Measured", string.Format("{0}; {1}", measured.Name, measured.FeatureCode)).AddAttribute("SerialNumber", measured.SerialNumber);
                        skippedPoint.Add("Control", string.Format("{0}; {1}", control.Name, control.FeatureCode)).AddAttribute("SerialNumber", control.SerialNumber);
                        // The differences are control minus measured, with Y taken as latitude and
                        // X as longitude. Horizontal distance is the planar Euclidean length; for
                        // example, differences of 3 and 4 give 5.
                        double latDiff = controlCoordinates.Y - measuredCoordinates.Y;
                        double lonDiff = controlCoordinates.X - measuredCoordinates.X;
                        double horizontalDistance = Math.Sqrt(Math.Pow(lonDiff, 2) + Math.Pow(latDiff, 2));
                        skippedPoint.Add("Lat_Diff", latDiff);
                        skippedPoint.Add("Lon_Diff", lonDiff);
                        skippedPoint.Add("Horizontal_Distance", horizontalDistance);
                        // If either height is NaN, an empty value is written instead of a NaN
                        // difference.
                        if (double.IsNaN(measuredCoordinates.Z) || double.IsNaN(controlCoordinates.Z))
                        {
                            skippedPoint.Add("Elevation Difference", "");
                        }
                        else
                        {
                            skippedPoint.Add("Elevation Difference", controlCoordinates.Z - measuredCoordinates.Z);
                        }
                    }
                }
            }

            if (Items.Count > 0)
            {
                IReportNode classifiedPoints = stream.CreateRootNode("Classified_Points");
                foreach (ClassifiedPoint item in Items)
                {
                    // Each classified point writes its own content under the shared
                    // Classified_Points node.
                    item.Write(classifiedPoints, context);
                }
            }

            RawDataContainer rdContainer = RawDataContainer.ProvideRawDataContainer(context.Project);
            // The property is read and its value discarded, so only what its getter does matters
            // here.
            _ = rdContainer.PointManager;
            // The reference stations are copied into an array so they can be counted before the
            // section node is created.
            IList<ReferenceStation> allReferenceStations = rdContainer.AllRawData.OfType<ReferenceStation>().ToArray();
            if (allReferenceStations.Count > 0)
            {
                IReportNode referenceStations = stream.CreateRootNode("Reference_Stations");
                foreach (ReferenceStation referenceStation in allReferenceStations)
                {
                    IReportNode e = referenceStations.CreateChildNode("Reference_Station");
                    e.AddAttribute("SerialNumber", referenceStation.SerialNumber);
                    e.AddAttribute("JobName", referenceStation.RawDataBlock.JobName);
                    e.Add("Point_ID", referenceStation.PointID);
                    e.Add("ARP_Height", referenceStation.AntennaInfo.Height);
                    // Any measurement method other than DirectToGround is labeled "ARP to Ground".
                    e.Add("AT_Method", (referenceStation.AntennaInfo.MeasurementMethodType == AntennaMeasurementMethod.DirectToGround ? "Direct to ground" : "ARP to Ground"));
                    e.Add("APC_Height", referenceStation.AntennaInfo.HeightAPC);
                    e.Add("Measurement_Method", referenceStation.AntennaInfo.MeasurementMethod);
                    e.Add("Antenna_Model", referenceStation.AntennaInfo.Name);
                    // The override name is always written empty.
                    e.Add("Override_Name", "");
                    e.Add("StartInUTC", referenceStation.TimeStampUTC.ToString());
                }
            }

            IList<RDNote> allNotes = rdContainer.AllRawData.OfType<RDNote>().ToArray();
            if (allNotes.Count > 0)
            {
                IReportNode notelist = stream.CreateRootNode("Notes_Comments");
                foreach (RDNote note in allNotes)
                {
                    // The first RDPoint observing the note, if there is one, counts as the point
                    // the note is attached to.
                    RDPoint attachedPoint = context.Project.Concordance.GetObserversOf(note.SerialNumber).OfType<RDPoint>().FirstOrDefault();
                    // Each string in the note becomes its own Note node, and all of them share the
                    // note's serial and attachment.
                    foreach (string s in note.Notes)
                    {
                        IReportNode notenode = notelist.CreateChildNode("Note");
                        if (attachedPoint == null)
                        {
                            // For unattached notes, a text starting with 'U' is labeled "Brimeto"
                            // and any other is labeled "StrayNote". The length test keeps an empty
                            // string from being indexed.
                            if (s.Length > 0 && s[0] == 'U')
                            {
                                notenode.AddAttribute("AttachmentType", "Brimeto");
                            }
                            else
                            {
                                notenode.AddAttribute("AttachmentType", "StrayNote");
                            }
                            notenode.Add("Point_ID", "NONE");
                        }
                        else
                        {
                            notenode.AddAttribute("AttachmentType", "Point");
                            notenode.Add("Point_ID", attachedPoint.PointID);
                        }

                        notenode.AddAttribute("SerialNumber", note.SerialNumber);
                        notenode.Add("Notes", s);
                    }
                }
            }
        }

        /// <summary>
        /// With a non-empty selection, the report is available only if the selection contains at
        /// least one Point, and there is no fallback to raw data. Without a selection, any point in
        /// the project's raw data is enough.
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            bool available = false;
            if (filter.Selections.Count > 0)
            {
                available = filter.Selections.OfType<Point>().Count() > 0;
            }
            else
            {
                available = RawDataContainer.ProvideRawDataContainer(filter.Project).AllPoints.Count > 0;
            }
            return available;
        }
    }
}
