/*
 * Turns imported alignment and profile records into horizontal and vertical alignment objects in
 * the project, splitting them into new segments where a break in the geometry is found.
 * ImportVerticalAlignments depends on horizontal import having already attached ProfileView
 * snap-ins to the profile's parent alignment. For each of those views, it creates a vertical
 * alignment and picks which vertical becomes the view's main one. BuildHorizontalAlignment and
 * AddVerticalAlignment start a new segment at a break and hand it back through the ref parameter,
 * so the caller keeps appending into it. All methods log problems to importInformation and
 * register the serial numbers of the objects they create in importedFile.RelatedObjects.
 */
using Bentley.Geometry.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.IModel
{
    /// <summary>
    /// An <see cref="T:Brimeto.Vce.Data.Interfaces.IImporter" /> to convert InRoad Alignments from an Alignment Model into
    /// Alignment components in this workspace
    /// </summary>
    public partial class IModelImporter
    {
        private bool BuildHorizontalAlignment(Point3D startLocation, Point3D endLocation, IModelAlignment inAlignment, ref HorizontalAlignment outAlignment)
        {
            // The gap between the two locations is checked only when the station table is
            // non-empty; with an empty table, the method warns and splits anyway.
            Vector3D vector3D = startLocation - endLocation;
            if (outAlignment.StationTable.Count <= 0)
            {
                this.importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("MissingStationTableDetail", true), outAlignment.Name), outAlignment.SerialNumber);
            }
            else
            {
                if (vector3D.Length.AlmostEquals(0.0))
                    return false;
                // A count of exactly one means this is the first split for the alignment; each
                // split adds a snap-in, so these warnings are issued once rather than per break.
                if (inAlignment.SnapIns.Count == 1)
                {
                    this.importInformation.AddMessage(LogReportMessageType.Warning, AssemblyContext.GetResourceString("MissingVerticalAlignment", true), outAlignment.SerialNumber);
                    this.importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("MissingStationTableDetail", true), outAlignment.Name), outAlignment.SerialNumber);
                }
            }
            if (this.importSettings.EnableDebuggingLayers())
                this.AssignLayer(outAlignment, "IModel Horizontal Breaks");
            // Each break gets its own ProfileView in the Horizontals container, and its serial is
            // recorded only if not already present.
            ISnapIn localValue = this.project.GetMemberContainer(MandatoryContainers.Horizontals).Add(typeof(ProfileView));
            if (this.importedFile != null)
            {
                if (!((ICollectionOfEntities)this.importedFile.RelatedObjects).Contains(((IUnique)localValue).SerialNumber))
                    this.importedFile.RelatedObjects.Add(((IUnique)localValue).SerialNumber);
            }
            HorizontalAlignment horizontal = ((ProfileView)localValue).HorizontalAlignment;
            inAlignment.SnapIns.Add(localValue);
            ((AlignmentBase)horizontal).Name = ((AlignmentBase)outAlignment).Name;
            ((AlignmentBase)horizontal).Layer = ((AlignmentBase)outAlignment).Layer;
            // The new segment's reference station is taken from the last node of the previous
            // segment, with its reference location at endLocation, so stationing carries on from
            // where the old one ended.
            Node node = outAlignment.ComputePolySeg().LastNode;
            horizontal.ReferenceStation = node.Station;
            horizontal.ReferenceLocation = endLocation;
            this.SetGeometry(horizontal, inAlignment.instance["PrimaryAlignmentGeometry"].NativeValue as IGeometry);
            // The caller's alignment is replaced, so further geometry goes into the new segment.
            outAlignment = horizontal;
            return true;
        }

        /// <summary>
        /// Runs the full overload with a default start location and flag, discarding what it writes
        /// back to them.
        /// </summary>
        private bool ImportHorizontalAlignment(IModelAlignment inAlignment, IGeometry primaryGeometry)
        {
            Point3D startLocation = default(Point3D);
            bool num = false;
            return this.ImportHorizontalAlignment(inAlignment, primaryGeometry, ref startLocation, ref num);
        }

        private bool ImportVerticalAlignments(IModelProfile profile)
        {
            // Nothing is imported if no horizontal snap-ins exist yet for the parent alignment.
            if (profile.Alignment == null || profile.Alignment.SnapIns.Count == 0)
            {
                this.importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("MissingHorizontalAlignment", true), profile.instance["AlignmentName"].StringValue), 0U);
                return false;
            }
            // Parents of any other class are skipped without a message.
            if (profile.Alignment.instance.ClassDefinition.Name != "Alignment")
                return false;
            // One vertical alignment is created per ProfileView on the parent; other snap-in types
            // are ignored.
            foreach (ISnapIn snapIn in profile.Alignment.SnapIns)
            {
                ProfileView site = snapIn as ProfileView;
                if (site == null)
                    continue;
                VerticalAlignment verticalAlignment = (VerticalAlignment)site.Add(typeof(VerticalAlignment));
                profile.SnapIns.Add((ISnapIn)verticalAlignment);
                this.importedFile.RelatedObjects.Add(((AlignmentBase)verticalAlignment).SerialNumber);
                string str = profile.instance["AlignmentName"].StringValue;
                // A blank AlignmentName falls back to the localized "Profile" name.
                if (!string.IsNullOrWhiteSpace(str))
                    ((AlignmentBase)verticalAlignment).Name = str;
                else
                    ((AlignmentBase)verticalAlignment).Name = AssemblyContext.GetResourceString("Profile", true);
                if (profile.Alignment.Stationing != null)
                {
                    // If the stationing value cannot be read, the exception is swallowed and
                    // BeginningStation keeps its existing value.
                    try
                    {
                        verticalAlignment.BeginningStation = profile.Alignment.Stationing.instance["Stationing_InternalRatio"].DoubleValue;
                    }
                    catch
                    {
                    }
                }
                IGeometry nativeValue = profile.instance["ProfileGeometry"].NativeValue as IGeometry;
                // On failure, every vertical created for this profile is removed from the view and
                // the list is cleared; the method then returns at once, so any remaining views are
                // not processed.
                if (!this.AppendGeometry(profile, nativeValue, verticalAlignment.BeginningStation))
                {
                    this.importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("MissingElevationDetail", true), (object)((AlignmentBase)verticalAlignment).Name), 0U);
                    foreach (ISnapIn memberContainer in profile.SnapIns)
                        site.Remove(((IUnique)memberContainer).SerialNumber);
                    profile.SnapIns.Clear();
                    return false;
                }
                // When the profile produced several verticals, the view's main vertical is
                // re-chosen, but only if the current main is one of them.
                if (profile.SnapIns.Count > 1)
                {
                    VerticalAlignment mainVertical = site.FindVertical();
                    if (profile.SnapIns.Contains((ISnapIn)mainVertical))
                    {
                        // The join keeps only this profile's snap-ins that are also members of the
                        // view.
                        IEnumerable<ISnapIn> candidates = profile.SnapIns.Join(site.Cast<ISnapIn>(), outer => outer, inner => inner, (outer, inner) => outer);
                        double startStation = site.StartStation;
                        double endStation = site.EndStation;
                        double bestOverlap = double.MinValue;
                        VerticalAlignment best = null;
                        foreach (ISnapIn candidate in candidates)
                        {
                            VerticalAlignment vertical = (VerticalAlignment)candidate;
                            var polySeg = vertical.ComputePolySeg();
                            // In a vertical polyline, X holds the station.
                            double firstStation = polySeg.FirstNode.Point.X;
                            double lastStation = polySeg.LastNode.Point.X;
                            // Overlap is the length shared by the view's station range and the
                            // candidate's station range. For a view spanning 0 to 1000, a
                            // candidate spanning 200 to 600 scores 400, while one spanning 500 to
                            // 1500 scores min(1000,1500) − max(0,500) = 500 and wins. Disjoint
                            // ranges give negative values, and on ties the earlier candidate is
                            // kept.
                            double overlap = Math.Min(endStation, lastStation) - Math.Max(startStation, firstStation);
                            if (best == null || overlap > bestOverlap)
                            {
                                best = vertical;
                                bestOverlap = overlap;
                            }
                        }
                        if (mainVertical != best)
                            site.MainVal = ((AlignmentBase)best).SerialNumber;
                    }
                }
                // A failure to set the geometry is logged as an error, but the vertical is kept
                // and the loop continues.
                if (!this.SetGeometry(verticalAlignment, nativeValue))
                    this.importInformation.AddMessage(LogReportMessageType.Error, string.Format(AssemblyContext.GetResourceString("InvalidVerticalGeometryDetail", true), (object)((AlignmentBase)verticalAlignment).Name), ((AlignmentBase)verticalAlignment).SerialNumber);
            }
            return true;
        }

        private bool AddVerticalAlignment(Point3D location, IModelProfile inProfile, ref VerticalAlignment outAlignment)
        {
            // With no previous vertical point, the origin is used as the reference for the gap
            // test.
            IVerticalPoint verticalPoint = outAlignment.Last as IVerticalPoint;
            Point3D point3D;
            if (verticalPoint != null)
                point3D = verticalPoint.AsPoint;
            else
                point3D = new Point3D(0.0, 0.0);
            // The gap is measured in the station/elevation plane; a zero gap means there is no
            // break, so no new segment is made.
            Vector3D vector3D = new Vector3D(location.X - point3D.X, location.Y - point3D.Y);
            if (vector3D.Length.AlmostEquals(0.0))
                return false;
            // As with horizontals, the discontinuity warning is issued only at the first split of
            // this profile.
            if (inProfile.SnapIns.Count == 1)
                this.importInformation.AddMessage(LogReportMessageType.Warning, string.Format(AssemblyContext.GetResourceString("VerticalDiscontinuityDetail", true), (object)((AlignmentBase)outAlignment).Name), ((AlignmentBase)outAlignment).SerialNumber);
            // The new segment is created in the same ProfileView that owns the current vertical.
            VerticalAlignment verticalAlignment = (VerticalAlignment)((ProfileView)((AlignmentBase)outAlignment).GetSite()).Add(typeof(VerticalAlignment));
            inProfile.SnapIns.Add((ISnapIn)verticalAlignment);
            this.importedFile.RelatedObjects.Add(((AlignmentBase)verticalAlignment).SerialNumber);
            if (this.importSettings.EnableDebuggingLayers())
                this.AssignLayer(outAlignment, "IModel Vertical Breaks");
            ((AlignmentBase)verticalAlignment).Layer = ((AlignmentBase)outAlignment).Layer;
            ((AlignmentBase)verticalAlignment).Name = ((AlignmentBase)outAlignment).Name;
            // The new segment starts at the break point, with X as its station and Y as its
            // elevation.
            verticalAlignment.BeginningStation = location.X;
            verticalAlignment.BeginningElevation = (Elevation)location.Y;
            this.SetGeometry(verticalAlignment, inProfile.instance["ProfileGeometry"].NativeValue as IGeometry);
            outAlignment = verticalAlignment;
            return true;
        }
    }
}
