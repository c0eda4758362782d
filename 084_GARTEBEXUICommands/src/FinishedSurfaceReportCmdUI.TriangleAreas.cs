/*
 * Groups a surface's triangles into areas and turns an area's vertex ring into boundary polysegs,
 * with the slope edges pulled inward. TriangleProcessor reads each present triangle with material,
 * optionally keeps only those whose three vertices fall within a station window along an
 * alignment, and records per-edge flags, plan area and slope for it. Areas live in TriangleAreas,
 * whose counter hands out their indices. Adding a triangle to a TriangleData stamps that area's
 * index on it, and merging moves triangles into the surviving area and drops the other.
 * CreateExcludeSlopeEdgeBoundaryPolysegs walks a ring edge by edge, offsetting each edge found in
 * excludeLines and rebuilding the corners from intersections of neighbouring edge lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.DiskIO;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.Primitives;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Extensions;
using Brimeto.Vce.Construction.Extensions;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Interfaces;
using Brimeto.Vce.Core.Utils;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Core;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.CommandProcessor;
using Brimeto.Vce.Interfaces.Controls;
using Brimeto.Vce.Interfaces.Database;
using Brimeto.Vce.Interfaces.Explorer;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Primitives;
using Brimeto.Vce.Tin;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.Forms;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Hoops.Interfaces;
using Brimeto.Vce.UI.Hoops.Interfaces.Extensions;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Interfaces.ControlCommands;
using Brimeto.Vce.UI.Interfaces.Controls;
using Brimeto.Vce.UI.Interfaces.UIManager;
using Brimeto.Vce.UI.UIManager;

using HoleTriangleData = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.Triangle; using HoleTriangleDateList = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TriangleList; using VertexIndexTable = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.TrianglesMap; using Line = GARTEBEX.UI.Commands.FinishedSurfaceReportCmdUI.LineKey;
namespace GARTEBEX.UI.Commands
{
	public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
	{
		internal partial class TriangleDataList : List<int>
		{
			/// <summary>
			/// Create a list of closed PolySegs that are the boundaries of this TriangleDataList, minus
			/// the edges that are Slope Edges.
			/// </summary>
			public PolySeg[] CreateExcludeSlopeEdgeBoundaryPolysegs(Model3D surf, bool includeInnerHoles, HashSet<Line> excludeLines)
			{
				// Fewer than three vertex indices cannot form a ring, so an empty array is
				// returned rather than null.
				if (Count < 3)
				{
					return new PolySeg[0];
				}
				// One flag per consecutive vertex pair, so slopeStatuses[i] describes the edge
				// from points[i] to points[i + 1]. It has Count - 1 entries, matching the main
				// loop below.
				var slopeStatuses = new List<bool>();
				for (int i = 0; i < Count - 1; i += 1)
				{
					Line line1 = new Line(this[i], this[i + 1]);
					slopeStatuses.Add(excludeLines.Contains(line1));
				}
				PolySeg pg = new PolySeg();
				Point3D[] points = this.Select(e => surf.GetVertexPoint(e)).ToArray();
				int count = points.Count();
				pg.Add(points);

				// The offset side depends on both the winding and includeInnerHoles. For a
				// clockwise ring, outer boundaries use LEFT and inner holes use RIGHT, and the
				// reverse holds for anticlockwise rings.
				Side  side      = includeInnerHoles
					? (pg.IsClockWise() ? Side.RIGHT : Side.LEFT)
					: (pg.IsClockWise() ? Side.LEFT : Side.RIGHT);
				bool  closed    = pg.IsClosed;
				Point3D last      = Point3D.Undefined;
				Point3D secondLast = Point3D.Undefined;
				bool lastSlopeStatus = false;
				List<Point3D> excluded = new List<Point3D>();
				bool addedSegment = false;
				// For a closed ring, the closing edge is seeded as the previous edge, so the first
				// corner is also built from an intersection. That closing edge is offset first if
				// it is a slope edge.
				if (closed)
				{
					secondLast = points[count - 2];
					last     = points[count - 1];
					lastSlopeStatus = slopeStatuses[slopeStatuses.Count - 1];
					if (lastSlopeStatus)
					{
						FinishedSurfaceReportCmdUI.Traverse(side, 0.01, ref secondLast, ref last);
						addedSegment = true;
					}
				}

				// Each pass emits the corner point between the previous edge and the current one.
				// Offset edges no longer share endpoints, so each corner is rebuilt from where the
				// two edge lines meet.
				for (int i = 0; i < count - 1; i += 1)
				{
					Point3D p1 = points[i];
					Point3D p2 = points[i + 1];
					bool slopeStatus = slopeStatuses[i];

					if (slopeStatus)
					{
						FinishedSurfaceReportCmdUI.Traverse(side, 0.01, ref p1, ref p2);
						addedSegment = true;
					}

					// On an open ring's first edge there is no previous edge, so its start point
					// is kept as it is.
					if (!last.IsUndefined && !secondLast.IsUndefined)
					{
						Vector3D
							lastV = last - secondLast,
							pV    = p2 - p1;
						// lastD and pD are the fractions along the previous and current edges
						// where their infinite lines cross; 0 to 1 means the crossing lies on that
						// edge. When both edges are slope edges, the crossing is used only if it
						// lies on both. When only the previous one is, it must lie on the current
						// edge, else its end point is kept. When only the current one is, it must
						// lie on the previous edge, else both ends are kept. With neither, the
						// crossing is the shared vertex.
						if (Line2D.IntersectInfiniteLine(ref secondLast, ref lastV, ref p1, ref pV
							, out double lastD, out double pD, out Point3D i2))
						{
							if (slopeStatuses[i] && lastSlopeStatus)
							{
								if (0 <= lastD && lastD <= 1 && 0 <= pD && pD <= 1)
								{
									excluded.Add(i2);
								}
								else
								{
									excluded.Add(last);
									excluded.Add(p1);
								}
							}
							else if (lastSlopeStatus)
							{
								if (0 <= pD && pD <= 1)
								{
									excluded.Add(i2);
								}
								else
								{
									excluded.Add(last);
								}
							}
							else if (slopeStatus)
							{
								if (0 <= lastD && lastD <= 1)
								{
									excluded.Add(i2);
								}
								else
								{
									excluded.Add(last);
									excluded.Add(p1);
								}
							}
							else
							{
								excluded.Add(i2);
							}
						}
						else
						{
							// The lines do not intersect, so both the previous end and the current
							// start are kept and the gap is joined by a straight step.
							excluded.Add(last);
							excluded.Add(p1);
						}
					}
					else
					{
						excluded.Add(p1);
					}

					// On the last edge no new previous edge is needed. A closed ring repeats its
					// first emitted corner to close, and an open one appends its final end point.
					if (i == count - 2)
					{
						if (closed)
						{
							excluded.Add(excluded[0]);
						}
						else
						{
							excluded.Add(p2);
						}
						
					}
					else
					{
						secondLast = p1;
						last = p2;
						lastSlopeStatus = slopeStatus;
					}
				}

				// The offset outline can cross itself, so it is handed to ExtractPolySegments, which
				// may return several polysegs. With no slope edges the original ring is returned.
				if (addedSegment)
				{
					bool isPlan = FinishedSurfaceReportCmdUI.IsPlanSurface(surf);
					PolySeg pg2 = new PolySeg();
					pg2.Add(excluded.ToArray());
					return FinishedSurfaceReportCmdUI.ExtractPolySegments(isPlan, pg2);
				}

				// Stationing is computed on the unmodified ring before it is returned as the
				// single result.
				pg.ComputeStationing();
				PolySeg[] pg1 = new PolySeg[1];
				pg1[0] = pg;

				return pg1;
			}
		}

		/// <summary>
		/// One area of adjacent triangles sharing a single slope flag, identified by Index.
		/// </summary>
		internal class TriangleData
		{
			private bool                     is_Slope;
			private HoleTriangleDateList     Triangle_Data;
			private TriangleDataList         Hole_Triangle_Data;
			private List<TriangleDataList>   holes;
			private int                      index;

			public TriangleData(int index, bool isSlope)
			{
				this.Index = index;
				Triangle_Data = new HoleTriangleDateList();
				Hole_Triangle_Data = new TriangleDataList();
				holes = new List<TriangleDataList>();
				is_Slope = isSlope;
			}

			/// <summary>
			/// Copies the contents under a new index. The lists are new, but the hole lists and
			/// triangle objects are the same references as in old.
			/// </summary>
			public TriangleData(int index, TriangleData old) : this(index, old.is_Slope)
			{
				Triangle_Data.AddRange(old.Triangle_Data);
				Hole_Triangle_Data.AddRange(old.Hole_Triangle_Data);
				holes.AddRange(old.holes);
			}

			public int Index
			{
				get => index;
				private set => index = value;
			}

			public bool IsSlope
			{
				get => is_Slope;
			}

			public HoleTriangleDateList TriangleDatas
			{
				get => Triangle_Data;
			}

			public TriangleDataList VertexIndices
			{
				get => Hole_Triangle_Data;
			}

			public List<TriangleDataList> Holes
			{
				get => holes;
			}

			public void AddTriangleData(IEnumerable<HoleTriangleData> data)
			{
				foreach (HoleTriangleData d in data)
				{
					AddTriangleData(d);
				}
			}

			/// <summary>
			/// Stamps this area's Index onto the triangle, so adding it to another area later
			/// reassigns it.
			/// </summary>
			public void AddTriangleData(HoleTriangleData data)
			{
				data.AreaIndex = Index;
				Triangle_Data.Add(data);
			}

			/// <summary>
			/// True as soon as any triangle here shares a line with any triangle of other; this is
			/// a pairwise scan.
			/// </summary>
			public bool HasSharedLine(TriangleData other)
			{
				foreach (HoleTriangleData triangle_data in Triangle_Data)
				{
					if (other.TriangleDatas.Any(triangle_data.HasSharedLine))
					{
						return true;
					}
				}
				return false;
			}
		}

		internal class TriangleAreas : List<TriangleData>
		{
			private int index;

			public TriangleAreas()
			{
			}

			/// <summary>
			/// Each read returns the counter and then increments it, so the first area gets 0 and
			/// the next 1. Every read consumes a number.
			/// </summary>
			public int AreaIndex => this.index++;
		}

		internal partial class TriangleProcessor
		{
			private Project                      project;
			private uint                         surfaceSerial;
			private uint                         alignmentSerial;
			private double                       startStation = 0.0;
			private double                       endStation   = 0.0;
			/// <summary>
			/// Every triangle accepted by GetTriangleDatas, in surface order.
			/// </summary>
			private HoleTriangleDateList         Hole_Triangle_Data  = new HoleTriangleDateList();
			private VertexIndexTable             IndexLists         = new VertexIndexTable();
			/// <summary>
			/// The current areas; merging removes entries, so list positions and Index values can
			/// differ.
			/// </summary>
			private TriangleAreas                Ta              = new TriangleAreas();

			public TriangleProcessor(Project project)
			{
				this.project = project;
			}

			public uint SurfaceSerial
			{
				get => surfaceSerial;
				set => surfaceSerial = value;
			}

			public uint AlignmentSerial
			{
				get => alignmentSerial;
				set => alignmentSerial = value;
			}

			public double StartStation
			{
				get => startStation;
				set => startStation = value;
			}

			public double EndStation
			{
				get => endStation;
				set => endStation = value;
			}

			public TriangleAreas MergedAreas
			{
				get => Ta;
			}

			/// <summary>
			/// Absolute tolerance of 0.01, applied alike to vector components and to angles in
			/// radians.
			/// </summary>
			private static bool NearlyEqual(double value1, double value2)
			{
				return Math.Abs(value1 - value2) < 0.01;
			}

			/// <summary>
			/// A vector with x and y both within 0.01 of zero counts as parallel to anything. So a
			/// flat triangle's normal (0,0,1) makes all three edge flags false in GetTriangleDatas.
			/// Otherwise the included angle must be near 0, π or 2π.
			/// </summary>
			private static bool AreSlopesParallel(Vector3D slope1, Vector3D slope2)
			{
				bool horizonal1 = NearlyEqual(Math.Abs(slope1.x), 0.0) && NearlyEqual(Math.Abs(slope1.y), 0.0);
				bool horizonal2 = NearlyEqual(Math.Abs(slope2.x), 0.0) && NearlyEqual(Math.Abs(slope2.y), 0.0);
				if (horizonal1 || horizonal2)
				{
					return true;
				}

				double angle = Vector3D.IncludedAngle(slope1, slope2);
				return NearlyEqual(angle, 0) || NearlyEqual(angle, Math.PI) || NearlyEqual(angle, Math.PI * 2);
			}

			/// <summary>
			/// Returns 0 when any point is neither 2D nor 3D; otherwise the area comes from
			/// Triangle2D, in plan.
			/// </summary>
			private static double DoublePointArea(Point3D p1, Point3D p2, Point3D p3)
			{
				if ((!p1.Is2D && !p1.Is3D) || (!p2.Is2D && !p2.Is3D) || (!p3.Is2D && !p3.Is3D))
				{
					return 0.0;
				}
				else
				{
					return Triangle2D.Area(ref p1, ref p2, ref p3);
				}
			}

			private PolySeg GetAlignmentPoints()
			{
				// Returns null when the serial is unknown or the object is not a ProfileView.
				ProfileView aligment = project.Concordance.Lookup(alignmentSerial) as ProfileView;
				if (aligment == null)
				{
					return null;
				}

				PolySeg polySeg = aligment.ComputePolySeg();
				polySeg.ComputeStationing();

				return polySeg;
			}

			/// <summary>
			/// Reports only whether the point projects onto the polyseg with a numeric station; the
			/// station range is checked by the caller.
			/// </summary>
			private bool FindPointInRange(PolySeg polySeg, Point3D point, out double station)
			{
				if (polySeg.FindPointFromPoint(
					point,
					out Segment seg,
					out double s_fraction,
					out Point3D pt_onsegment,
					out station,
					out Vector3D tangent,
					out double lateralOffset,
					out Side side))
				{
					return !double.IsNaN(station);
				}
				return false;
			}

			private double FindSlopeAngle(double angle)
			{
				return ((Brimeto.Vce.Units.VerticalAngle)project.Units.VerticalAngle).Convert(VerticalAngleType.Elevation, angle, VerticalAngleType.Percent);
			}

			/// <summary>
			/// Progress covers 0 to 30 in steps of count / 30; 300 triangles update about every 10.
			/// With under 30 triangles the step is 0, so every triangle after the first updates the
			/// bar. The method always returns true.
			/// </summary>
			private bool GetTriangleDatas(Model3D surface, PolySeg baseLine)
			{
				CYRAREX_ProgressBar.Description = StrongTypedStringTable.FinishedSurfaceReport_AnalyzingTriangleLines;

				const int progressValue = 30;
				int count = surface.NumberOfTriangles;
				int oneIncrement = count / progressValue, nextIncrement = oneIncrement;
				CYRAREX_ProgressBar.SetProgress(0);
				for (int i = 0; i < count; i += 1)
				{
					if (i > nextIncrement)
					{
						nextIncrement += oneIncrement;
						CYRAREX_ProgressBar.SetProgress(progressValue * i / count);
					}

					if (surface.IsTriangleMaterialPresent(i) && surface.IsTrianglePresent(i))
					{
						int iVertex = surface.GetTriangleIVertex(i, 0);
						int jVertex = surface.GetTriangleIVertex(i, 1);
						int kVertex = surface.GetTriangleIVertex(i, 2);
						Point3D iPoint = surface.GetVertexPoint(iVertex);
						Point3D jPoint = surface.GetVertexPoint(jVertex);
						Point3D kPoint = surface.GetVertexPoint(kVertex);

						if (baseLine != null)
						{
							bool found = false;

							// All three vertices must project within the station window widened by
							// 0.5 on each side. With stations 100 to 200, a vertex at 200.4 passes
							// and one at 200.6 drops the triangle.
							if (FindPointInRange(baseLine, iPoint, out double p_station) &&
							    (startStation - 0.5 <= p_station && p_station <= endStation + 0.5))
							{
								if (FindPointInRange(baseLine, jPoint, out p_station) &&
								    (startStation - 0.5 <= p_station && p_station <= endStation + 0.5))
								{
									if (FindPointInRange(baseLine, kPoint, out p_station) &&
									    (startStation - 0.5 <= p_station && p_station <= endStation + 0.5))
									{
										found = true;
									}
								}
							}

							if (found == false)
							{
								continue;
							}
						}

						Plane3D surfacePlane = new Plane3D(ref iPoint, ref jPoint, ref kPoint);

						// Each flag compares the plane normal with one directed edge vector, in
						// the same i, j, k order that the triangle data is built with.
						bool ij = !AreSlopesParallel(surfacePlane.normal, jPoint - iPoint);
						bool jk = !AreSlopesParallel(surfacePlane.normal, kPoint - jPoint);
						bool ki = !AreSlopesParallel(surfacePlane.normal, iPoint - kPoint);

						double area = DoublePointArea(iPoint, jPoint, kPoint);
						// The horizon angle of the normal is converted from an elevation angle
						// into a percent slope using the project's vertical angle units.
						double slope = FindSlopeAngle(surfacePlane.normal.Horizon);

						HoleTriangleData td = new HoleTriangleData(i, iVertex, jVertex, kVertex, ij, jk, ki, slope, area);
						Hole_Triangle_Data.Add(td);
						// The triangle is registered under each of its three directed edges, i to
						// j, j to k and k to i.
						AddEdgeTriangle(iVertex, jVertex, td);
						AddEdgeTriangle(jVertex, kVertex, td);
						AddEdgeTriangle(kVertex, iVertex, td);
					}
				}
				CYRAREX_ProgressBar.SetProgress(progressValue);

				return true;
			}

			/// <summary>
			/// Returns the first area holding a triangle with the same slope flag that shares a
			/// line with this one, or null. The scan goes over areas in list order.
			/// </summary>
			private TriangleData CheckForSlopes(HoleTriangleData triangleData)
			{
				foreach (TriangleData areaIndex in Ta)
				{
					if (areaIndex.TriangleDatas.Any(e => e.IsSlope == triangleData.IsSlope && e.HasSharedLine(triangleData)))
					{
						return areaIndex;
					}
				}
				return null;
			}

			private TriangleData NewAreaIndex(HoleTriangleData triangleData)
			{
				// Reading Ta.AreaIndex consumes the next number, so each new area gets a distinct
				// index even after merges have removed others.
				TriangleData newArea = new TriangleData(Ta.AreaIndex, triangleData.IsSlope);
				newArea.AddTriangleData(triangleData);
				Ta.Add(newArea);
				return newArea;
			}

			private void SetAreaIndex(TriangleData areaIndex, HoleTriangleData triangleData)
			{
				areaIndex.AddTriangleData(triangleData);
			}

			/// <summary>
			/// Moves other's triangles into result, restamping their AreaIndex, then removes other
			/// from Ta. It always returns true.
			/// </summary>
			private bool MergeAreaIndex(TriangleData other, TriangleData result)
			{

				result.AddTriangleData(other.TriangleDatas);
				Ta.Remove(other);
				return true;
			}
		}
	}
}
