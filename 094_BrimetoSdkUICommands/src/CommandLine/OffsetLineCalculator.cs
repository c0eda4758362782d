using System;
using System.Drawing;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Utils;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Offset Line support functions.
    /// </summary>
    public static class OffsetLineCalculator
    {
        private static PolySeg ConvertToHorizontalPolySegNoOriginTranslate(ISnapIn snapin)
        {
            if (!(snapin is IPolyseg polyseg))
                return null;

            return ((IHorizontalPolyseg)polyseg).ComputePolySeg();
        }

        /// <summary>
        /// Computes the offset PolySeg.
        /// </summary>
        /// <param name="lineToOffset">Selected Line</param>
        /// <param name="offsetDistance">The Offset Distance</param>
        /// <param name="sideToOffset">The Side to Offset</param>
        /// <param name="offsetSegment">A portion of a Line to Offset</param>
        /// <param name="startingStation">The Starting Station</param>
        /// <param name="endingStation">The Ending Station</param>
        /// <param name="horzProximityTolerance">The Proximity Tolerance</param>
        /// <returns>Offset PolySeg</returns>
        public static PolySeg ComputeOffsetPolyseg(ISnapIn lineToOffset, double offsetDistance, Side sideToOffset, bool offsetSegment, double startingStation, double endingStation, double horzProximityTolerance)
        {
            // Convert the line to a horizontal PolySeg and work on a copy of it.
            var polySeg = ConvertToHorizontalPolySegNoOriginTranslate(lineToOffset);
            PolySeg sourcePolySeg = polySeg.Clone() as PolySeg;
            PolySeg offsetPolySeg = null;

            if (sourcePolySeg.Length() < 0.001) // if the polyseg has essentially no length
                return offsetPolySeg;

            if (lineToOffset is TrajectoryVersion)
                sourcePolySeg.DeleteShortSegments(true, 0.05);

            // Linearize the line string
            sourcePolySeg.LinearizeSpirals(horzProximityTolerance);

            if (offsetSegment)
            {
                // Establish start and end stations.
                var computedStart = Math.Min(startingStation, endingStation);
                var computedEnd = Math.Max(startingStation, endingStation);

                // Get 3D locations
                polySeg.FindPointFromStation(computedStart, out var startPoint);
                polySeg.FindPointFromStation(computedEnd, out var endPoint);

                sourcePolySeg.Nodes().ForEach(n => n.BreakNode = false);
                sourcePolySeg.FirstNode.BreakNode = false;
                if (Math.Abs(sourcePolySeg.FirstNode.Station - computedStart) >= 0.001)
                {
                    sourcePolySeg.FindPointFromPoint(startPoint, out startPoint, out _);
                    sourcePolySeg.Break(startPoint, false, out _, out _);
                }

                if (Math.Abs(sourcePolySeg.LastNode.Station - computedEnd) >= 0.001)
                {
                    sourcePolySeg.FindPointFromPoint(endPoint, out endPoint, out _);
                    sourcePolySeg.Break(endPoint, false, out _, out _);
                }
                else
                    sourcePolySeg.LastNode.BreakNode = false;
                sourcePolySeg.TrimAtBreaks();
            }

            // Create the offset line
            if (sourcePolySeg.Offset(sideToOffset, offsetDistance, ref offsetPolySeg, false, true, true))
            {
                if (Math.Abs(offsetPolySeg.Length()) < 0.001) // if the polyseg has essentially no length
                    offsetPolySeg = null;
            }
            else
                offsetPolySeg = null;

            return offsetPolySeg;
        }

        /// <summary>
        /// Create a new linestring that is an offset of the specified linestring.
        /// </summary>
        /// <param name="container">The container the new linestring is added to.</param>
        /// <param name="lineToOffset">The linestring to offset (the base).</param>
        /// <param name="setName">Whether to set the name.</param>
        /// <param name="offsetLineName">Name of the new linestring.</param>
        /// <param name="setLayer">Whether to set the layer.</param>
        /// <param name="layer">Layer serial number.</param>
        /// <param name="setColor">Whether to set the color.</param>
        /// <param name="color">Color of the new linestring.</param>
        /// <param name="setLinestyle">Whether to set the line style.</param>
        /// <param name="lineStyle">Line style serial number.</param>
        /// <param name="offsetPolyseg">The horizontal offset polyseg.</param>
        /// <param name="verticalOffset">Vertical offset amount.</param>
        /// <param name="offsetSegment">Whether only a portion of the line is offset.</param>
        /// <param name="startingStation">The Starting Station</param>
        /// <param name="endingStation">The Ending Station</param>
        /// <param name="vertProximityTolerance">The vertical Proximity Tolerance</param>
        /// <returns>A new linestring.</returns>
        public static ISnapIn CreateOffsetLinestring(IMemberManagement container, ISnapIn lineToOffset, 
                                                     bool setName, string offsetLineName, 
                                                     bool setLayer, uint layer, 
                                                     bool setColor, Color color, 
                                                     bool setLinestyle, uint lineStyle, 
                                                     PolySeg offsetPolyseg, 
                                                     double verticalOffset, 
                                                     bool offsetSegment, 
                                                     double startingStation, 
                                                     double endingStation,
                                                     double vertProximityTolerance)
        {
            // Get the vertical, which is used as the profile (in its native plane).
            var polySeg = ConvertToHorizontalPolySegNoOriginTranslate(lineToOffset);
            var verticalPolySeg = (lineToOffset is IPolyseg iPolySeg) ? ((IVerticalPolyseg)iPolySeg).ComputeVerticalPolySeg() : null;
            var source = lineToOffset as Linestring;
            PolySeg profile;
            if (source != null)
            {
                if (verticalPolySeg != null && verticalPolySeg.NumberOfNodes > 0)
                {
                    if (source.VerticalElementCount > 1)
                    {
                        // Flatten the offset line onto the horizontal plane.
                        foreach (Node n in offsetPolyseg.Nodes())
                            n.Point = new Point3D(n.Point.X, n.Point.Y);
                        offsetPolyseg.UpdateMinmax(false);

                        if (offsetSegment)
                        {
                            var start = new Point3D(startingStation, 0);
                            var end = new Point3D(endingStation, 0);
                            var clipLimits = new Limits3D(ref start, ref end);
                            // Copy the vPolyseg so multiple operations don't stack (and end up anti-pararallel).
                            verticalPolySeg = verticalPolySeg.CloneCast<PolySeg>();
                            verticalPolySeg.Clip(clipLimits, Side.Before | Side.After);
                        }

                        verticalPolySeg = verticalPolySeg.Linearize(true, vertProximityTolerance, 0.0001, 0.5, 10, null, true);
                    }
                    else
                        verticalPolySeg = null;
                }
            }
            else if (lineToOffset is ProfileView)
            {
                if (verticalPolySeg != null && verticalPolySeg.NumberOfNodes > 0)
                {
                    if (offsetSegment)
                    {
                        var start = new Point3D(startingStation, 0);
                        var end = new Point3D(endingStation, 0);
                        var clipLimits = new Limits3D(ref start, ref end);
                        // Copy the vPolyseg so multiple operations don't stack (and end up anti-pararallel).
                        verticalPolySeg = verticalPolySeg.CloneCast<PolySeg>();
                        verticalPolySeg.Clip(clipLimits, Side.Before | Side.After);
                    }

                    verticalPolySeg = verticalPolySeg.Linearize(true, vertProximityTolerance, 0.0001, 0.5, 10, null, true);
                }
            }
            else
            {
                var horzNormal = offsetPolyseg.Normal.Normalized();
                // If the current normal is -z
                if (Math.Abs(horzNormal.Z + 1) < 0.0001)
                {
                    // Mirror the polyseg.
                    offsetPolyseg.Mirror();
                    // Reset the coordinate system to force recomputation with the reversals.
                    offsetPolyseg.OCSToWorld = null;
                }
            }

            // Finalize the profile.
            profile = offsetPolyseg.ComputeElevationOverrideOnOffsetPolyseg(polySeg, verticalPolySeg);

            // Make the offset polyseg containing the normal and profiles.
            var offsetLinestring = new OffsetLineObject(offsetPolyseg, profile);

            var createdZero = true;
            // If the offset isn't zero, need to translate the elements to the correct plane
            if (Math.Abs(verticalOffset) > 0.001)
            {
                // Translate each element separately, otherwise the OCS isn't maintained.
                var translate = new Vector3D(0, 0, verticalOffset);
                foreach (Node n in offsetPolyseg.Nodes())
                {
                    if (!n.Visible || !n.Point.Is3D)
                        continue;
                    n.Translate(translate);
                    n.UpdateMinmax();
                }

                // and now translate the profile if it exists.
                if (profile != null)
                {
                    translate = new Vector3D(0, verticalOffset, 0);
                    var node = profile.FirstNode;
                    while (node != null)
                    {
                        node.Translate(translate);
                        node.UpdateMinmax();
                        node = node == profile.LastNode ? null : node.Next;
                    }
                }

                offsetLinestring = new OffsetLineObject(offsetPolyseg, profile);
                createdZero = false;
            }

            // Add the member and fill in it's attributes.
            var newLinestring = (Linestring)container.Add(typeof(Linestring));
            if (setName)
                newLinestring.Name = offsetLineName;
            if (setLayer)
                newLinestring.Layer = layer;
            if (setColor)
                newLinestring.Color = color;
            if (setLinestyle)
                newLinestring.LineStyle = lineStyle;
            newLinestring.Sharpness = source != null ? source.Sharpness : DTMSharpness.Rough;
            if (lineToOffset is IHaveUcs)
                newLinestring.Normal = offsetLinestring.ComputePolySeg().Normal;

            // Append the new polyseg and the vertical polyseg.
            if (source == null)
            {
                newLinestring.Append(offsetLinestring, false, true);
                if (!createdZero && newLinestring.VerticalElementCount == 1 && Math.Abs(((IStationVerticalLocation)newLinestring.VerticalElementAt(1)).Elevation) <= 0.001)
                    newLinestring.RemoveVerticalElementAt(1);
            }
            else
            {
                // Add the vertical profile into the element list.
                IPolyseg addedSegment = new OffsetLineObject(null, offsetLinestring.ComputeVerticalPolySeg());
                newLinestring.Append(addedSegment, false, true);
                // Add the horizontal geometry into the element list.
                addedSegment = new OffsetLineObject(offsetLinestring.ComputePolySeg(), null);
                newLinestring.Append(addedSegment, newLinestring.VerticalElementCount == 1, true);
            }
            return newLinestring;
        }

        /// <summary>
        /// This small class holds a horizontal polyseg and a vertical polyseg
        /// so they can be appended to a linestring.
        /// </summary>
        private class OffsetLineObject : IPolyseg, IHorizontalPolyseg, IVerticalPolyseg
        {
            PolySeg offsetPolyseg;
            PolySeg verticalPolyseg;

            /// <summary>
            /// A small class to hold the polysegs to allow the offset line to become a member.
            /// </summary>
            /// <param name="horzPolyseg">An offset polyseg.</param>
            /// <param name="profile">Vertical polyseg (profile).</param>
            public OffsetLineObject(PolySeg horzPolyseg, PolySeg profile)
            {
                this.offsetPolyseg = horzPolyseg;
                this.verticalPolyseg = profile;
            }

            /// <summary>
            /// Return the polyseg.
            /// </summary>
            /// <param name="coordinateSystem">Not used.</param>
            /// <returns>The offset polyseg.</returns>
            public PolySeg ComputePolySeg(ICoordinateSystemDefinition coordinateSystem)
            {
                return offsetPolyseg;
            }

            /// <summary>
            /// Return the polyseg.
            /// </summary>
            /// <returns>The offset polyseg.</returns>
            public PolySeg ComputePolySeg()
            {
                return offsetPolyseg;
            }
            /// <summary>
            /// Return the polyseg
            /// </summary>
            /// <returns>The vertical polyseg.</returns>
            public PolySeg ComputeVerticalPolySeg()
            {
                return verticalPolyseg;
            }
        }

        // The offset-line command's proximity tolerance where the project has no computation settings (the settings' own default).
        public const double TargetPointProximityTolerance = Brimeto.Vce.Gem.Model3DCompSettings.DefaultHorzProximityTolerance;
    }
}
