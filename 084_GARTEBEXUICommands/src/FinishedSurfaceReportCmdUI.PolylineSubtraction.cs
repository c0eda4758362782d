/*
 * Two static helpers combine two closed polylines by tracing their boundaries between intersection
 * points. Each one computes stationing, sets the relative direction of the two lines, and collects
 * the intersection stations on each line between a start sentinel and an end sentinel. It sorts
 * those stations and keeps the spans whose midpoint passes an inside test against the other
 * polyline. The kept spans are chained by alternating between the two lines, matching shared
 * intersection indices. This yields one outline in the first method and a list of outlines in the
 * second. Both methods may reverse polyLine2 in place and recompute stationing on both inputs, and
 * both leave the ref output unchanged whenever they return false.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.UI.BaseCommands;

using Segment = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.IntersectionInfo; using IntersectionStation = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.IntersectionStat; using Intersections = Brimeto.Vce.Interfaces.Client.Intersections;
namespace GARTEBEX.UI.Commands
{
    public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Traces a single closed outline from the spans of each polyline that are not INSIDE the
        /// other. It returns false, leaving polyLine_Out as it was, when there is no intersection,
        /// no span is kept, or the chain cannot be continued.
        /// </summary>
        private static bool SubtractIntersectingPolyLines(PolySeg polyLine1, PolySeg polyLine2, ref PolySeg polyLine_Out)
        {
            // Stationing is computed on both lines before any station or length is read from them
            // below.
            polyLine1.ComputeStationing();
            polyLine2.ComputeStationing();
            // Reverses polyLine2 when the windings differ, so both lines run in the same
            // direction.
            if (polyLine1.IsClockWise() != polyLine2.IsClockWise())
            {
                polyLine2.Reverse();
            }

            Intersections intersections = new Intersections();
            if (polyLine1.Intersect(polyLine2, true, intersections))
            {
                List<IntersectionStation> intersectionStations1 = new List<IntersectionStation>();
                List<IntersectionStation> intersectionStations2 = new List<IntersectionStation>();
                // The entry at station 0 with index -1 opens the first span at the start of the
                // line. Index -1 marks a line end rather than a crossing.
                intersectionStations1.Add(new IntersectionStation(0.0, -1));
                intersectionStations2.Add(new IntersectionStation(0.0, -1));
                for (int intersectionIndex = 0; intersectionIndex < intersections.Count; ++intersectionIndex)
                {
                    double station1 = intersections[intersectionIndex].Segment1.Station(intersections[intersectionIndex].T1);
                    double station2 = intersections[intersectionIndex].Segment2.Station(intersections[intersectionIndex].T2);
                    // Stations are compared for exact equality, so a crossing reported twice at
                    // one station is kept once. A crossing at station 0 matches the start sentinel
                    // and is dropped. An index dropped on only one line cannot be matched by the
                    // chaining loop later.
                    if (!intersectionStations1.Any<IntersectionStation>(item => item.Station == station1))
                    {
                        intersectionStations1.Add(new IntersectionStation(station1, intersectionIndex));
                    }

                    if (!intersectionStations2.Any<IntersectionStation>(item => item.Station == station2))
                    {
                        intersectionStations2.Add(new IntersectionStation(station2, intersectionIndex));
                    }
                }

                // The closing sentinel at the full length ends the last span.
                intersectionStations1.Add(new IntersectionStation(polyLine1.Length(), -1));
                intersectionStations2.Add(new IntersectionStation(polyLine2.Length(), -1));
                // Spans are built from adjacent entries, so they follow the order that
                // SortIntersections leaves.
                SortIntersections(intersectionStations1);
                SortIntersections(intersectionStations2);
                List<Segment> source1 = new List<Segment>();
                for (int index = 0; index + 1 < intersectionStations1.Count; ++index)
                {
                    // Each span is tested at its midpoint, so stations 2 and 6 are tested at 4.
                    // The span is kept only if that point is found and its position against
                    // polyLine2 is anything other than INSIDE.
                    double station = (intersectionStations1[index].Station + intersectionStations1[index + 1].Station) * 0.5;
                    Point3D pos;
                    if (polyLine1.FindPointFromStation(station, out pos) &&
                        polyLine2.PointInPolyseg(pos) != PolySeg.ePolyPosition.INSIDE)
                    {
                        source1.Add(new Segment(intersectionStations1[index],
                            intersectionStations1[index + 1]));
                    }
                }

                List<Segment> source2 = new List<Segment>();
                for (int index = 0; index + 1 < intersectionStations2.Count; ++index)
                {
                    // The same test runs on polyLine2, checking its span midpoints against
                    // polyLine1.
                    double station = (intersectionStations2[index].Station + intersectionStations2[index + 1].Station) * 0.5;
                    Point3D pos;
                    if (polyLine2.FindPointFromStation(station, out pos) &&
                        polyLine1.PointInPolyseg(pos) != PolySeg.ePolyPosition.INSIDE)
                    {
                        source2.Add(new Segment(intersectionStations2[index],
                            intersectionStations2[index + 1]));
                    }
                }

                // Neither line has a span outside the other, so there is nothing to trace.
                if (source1.Count == 0 && source2.Count == 0)
                {
                    return false;
                }

                List<Point3D> vertices = new List<Point3D>();
                // The first span comes from polyLine1 if it has one. The flag is flipped right
                // after, so the search then continues on the other line.
                bool fromPolyLine1 = source1.Count > 0;
                Segment segment;
                if (source1.Count > 0)
                {
                    segment = source1[0];
                    source1.RemoveAt(0);
                    vertices.AddRange(GetRegionPoints(polyLine1, segment.From.Station, segment.To.Station));
                }
                else if (source2.Count > 0)
                {
                    segment = source2[0];
                    source2.RemoveAt(0);
                    vertices.AddRange(GetRegionPoints(polyLine2, segment.From.Station, segment.To.Station));
                }
                else
                {
                    return false;
                }

                fromPolyLine1 = !fromPolyLine1;
                int polyLineIndex1 = segment.From.IntersectionIndex;
                int findIndex = segment.To.IntersectionIndex;
                while (polyLineIndex1 != findIndex && (source1.Count > 0 || source2.Count > 0))
                {
                    if (!fromPolyLine1)
                    {
                        // Indices come from positions in the one intersections list, so the same
                        // index names the same crossing on both lines. The next span must start
                        // where the previous one ended.
                        int index = source2.FindIndex(item => item.From.IntersectionIndex == findIndex);
                        if (index >= 0)
                        {
                            Segment segment1 = source2[index];
                            source2.RemoveAt(index);
                            vertices.AddRange(GetRegionPoints(polyLine2, segment1.From.Station, segment1.To.Station));
                            findIndex = segment1.To.IntersectionIndex;
                        }
                        else
                        {
                            // A dead end fails the whole operation, and no partial outline is
                            // returned.
                            return false;
                        }
                    }
                    else
                    {
                        int index = source1.FindIndex(item => item.From.IntersectionIndex == findIndex);
                        if (index >= 0)
                        {
                            Segment segment1 = source1[index];
                            vertices.AddRange(GetRegionPoints(polyLine1, segment1.From.Station, segment1.To.Station));
                            findIndex = segment1.To.IntersectionIndex;
                            source1.RemoveAt(index);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // Alternates lines after every span, so the outline always switches polyline
                    // at each crossing.
                    fromPolyLine1 = !fromPolyLine1;
                }

                polyLine_Out = new PolySeg();
                // Consecutive spans meet at a shared crossing, so their joined points can repeat
                // there. Adjacent repeats are cleared before the output is built.
                RemoveDuplicateAdjunctPoints(vertices);
                polyLine_Out.Add(vertices.ToArray());
                return true;
            }

            // With no intersections the method returns false, whatever the containment of the two
            // lines.
            return false;
        }

        /// <summary>
        /// Like the method above, but polyLine2 is set opposite in direction to polyLine1. Spans of
        /// polyLine1 outside polyLine2 and spans of polyLine2 inside polyLine1 are kept. It can
        /// return several outlines. polyLines_Out is assigned only after every outline closes, so
        /// any failed match discards all of them.
        /// </summary>
        private static bool SubtractInverseIntersectingPolyLines(PolySeg polyLine1, PolySeg polyLine2, ref PolySeg[] polyLines_Out)
        {
            polyLine1.ComputeStationing();
            polyLine2.ComputeStationing();
            // Reverses polyLine2 when the windings are equal, so the two lines run in opposite
            // directions.
            if (polyLine1.IsClockWise() == polyLine2.IsClockWise())
            {
                polyLine2.Reverse();
            }

            Intersections intersections = new Intersections();
            if (polyLine1.Intersect(polyLine2, true, intersections))
            {
                List<IntersectionStation> intersectionStations1 = new List<IntersectionStation>();
                List<IntersectionStation> intersectionStations2 = new List<IntersectionStation>();
                // The sentinels and exact-match dedup work as in the method above, with the same
                // effect on crossings at station 0.
                intersectionStations1.Add(new IntersectionStation(0.0, -1));
                intersectionStations2.Add(new IntersectionStation(0.0, -1));
                for (int intersectionIndex = 0; intersectionIndex < intersections.Count; ++intersectionIndex)
                {
                    double station1 = intersections[intersectionIndex].Segment1.Station(intersections[intersectionIndex].T1);
                    double station2 = intersections[intersectionIndex].Segment2.Station(intersections[intersectionIndex].T2);
                    if (!intersectionStations1.Any<IntersectionStation>(item => item.Station == station1))
                    {
                        intersectionStations1.Add(new IntersectionStation(station1, intersectionIndex));
                    }

                    if (!intersectionStations2.Any<IntersectionStation>(item => item.Station == station2))
                    {
                        intersectionStations2.Add(new IntersectionStation(station2, intersectionIndex));
                    }
                }

                intersectionStations1.Add(new IntersectionStation(polyLine1.Length(), -1));
                intersectionStations2.Add(new IntersectionStation(polyLine2.Length(), -1));
                SortIntersections(intersectionStations1);
                SortIntersections(intersectionStations2);
                List<Segment> source1 = new List<Segment>();
                for (int index = 0; index + 1 < intersectionStations1.Count; ++index)
                {
                    double station = (intersectionStations1[index].Station + intersectionStations1[index + 1].Station) * 0.5;
                    Point3D pos;
                    if (polyLine1.FindPointFromStation(station, out pos) &&
                        polyLine2.PointInPolyseg(pos) != PolySeg.ePolyPosition.INSIDE)
                    {
                        source1.Add(new Segment(intersectionStations1[index],
                            intersectionStations1[index + 1]));
                    }
                }

                List<Segment> source2 = new List<Segment>();
                for (int index = 0; index + 1 < intersectionStations2.Count; ++index)
                {
                    double station = (intersectionStations2[index].Station + intersectionStations2[index + 1].Station) * 0.5;
                    Point3D pos;
                    // Unlike the first method, a polyLine2 span is kept only when its midpoint
                    // lies INSIDE polyLine1.
                    if (polyLine2.FindPointFromStation(station, out pos) &&
                        polyLine1.PointInPolyseg(pos) == PolySeg.ePolyPosition.INSIDE)
                    {
                        source2.Add(new Segment(intersectionStations2[index],
                            intersectionStations2[index + 1]));
                    }
                }

                if (source1.Count == 0 && source2.Count == 0)
                {
                    return false;
                }

                List<PolySeg> vertices = new List<PolySeg>();
                // Each pass builds one outline from the first remaining span and consumes its
                // spans. The pass repeats until both lists are empty, so leftover spans start
                // further outlines.
                while (source1.Count > 0 || source2.Count > 0)
                {
                    List<Point3D> point3DList = new List<Point3D>();
                    bool fromPolyLine1 = source1.Count > 0;
                    Segment segment;
                    if (source1.Count > 0)
                    {
                        segment = source1[0];
                        source1.RemoveAt(0);
                        point3DList.AddRange(GetRegionPoints(polyLine1, segment.From.Station, segment.To.Station));
                    }
                    else if (source2.Count > 0)
                    {
                        segment = source2[0];
                        source2.RemoveAt(0);
                        point3DList.AddRange(GetRegionPoints(polyLine2, segment.From.Station, segment.To.Station));
                    }
                    else
                    {
                        return false;
                    }

                    fromPolyLine1 = !fromPolyLine1;
                    // The same closure rule applies: the inner loop ends when the chain reaches
                    // the starting span's From index, or when no spans remain.
                    int polyLineIndex1 = segment.From.IntersectionIndex;
                    int findIndex = segment.To.IntersectionIndex;
                    while (polyLineIndex1 != findIndex && (source1.Count > 0 || source2.Count > 0))
                    {
                        if (!fromPolyLine1)
                        {
                            // A span on polyLine2 continues the chain only if it starts at the
                            // crossing where the last span ended.
                            int index = source2.FindIndex(item => item.From.IntersectionIndex == findIndex);
                            if (index >= 0)
                            {
                                Segment segment1 = source2[index];
                                point3DList.AddRange(GetRegionPoints(polyLine2, segment1.From.Station, segment1.To.Station));
                                findIndex = segment1.To.IntersectionIndex;
                                source2.RemoveAt(index);
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            int index = source1.FindIndex(item => item.From.IntersectionIndex == findIndex);
                            if (index >= 0)
                            {
                                Segment segment1 = source1[index];
                                source1.RemoveAt(index);
                                point3DList.AddRange(GetRegionPoints(polyLine1, segment1.From.Station, segment1.To.Station));
                                findIndex = segment1.To.IntersectionIndex;
                            }
                            else
                            {
                                return false;
                            }
                        }

                        fromPolyLine1 = !fromPolyLine1;
                    }

                    PolySeg polySeg = new PolySeg();
                    // Adjacent repeated points at the joins are removed before each outline is
                    // added.
                    RemoveDuplicateAdjunctPoints(point3DList);
                    polySeg.Add(point3DList.ToArray());
                    vertices.Add(polySeg);
                }

                // All outlines are published together, only on success.
                polyLines_Out = vertices.ToArray();
                return true;
            }

            return false;
        }
    }
}
