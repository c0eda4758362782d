/*
 * Wraps one drawing object, or a piece cut from one, as a takeoff measurement with cached plan
 * length, slope length and, for closed shapes, area. Each constructor strips break nodes and fills
 * the cached values, and ZeroZs fills them again after flattening. Containment tests against a
 * polygon or a selection of boundary objects decide whether the entity lies in an area of
 * interest, and set InAOI when it does. A piece keeps a link to the entity it came from: CanCount
 * sets the counted flag on the piece and its original, and Reset clears it up the whole chain.
 */
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Takeoff.Reports
{
	internal class TakeoffEntity
	{
		/// <summary>
		/// Entity this piece was cut from, or null for a whole object built from a snap-in; closed
		/// pieces measure their plan length against this entity's polyseg.
		/// </summary>
		private readonly TakeoffEntity m_Original;

		/// <summary>
		/// Source object, null exactly for pieces, which IsFragment and SerialNumber rely on.
		/// </summary>
		private readonly ISnapIn m_SnapIn;

		private double m_Length;

		private double m_SlopeLength;

		private double m_Area;

		private bool m_IsLine;

		private readonly PolySeg m_PolySeg;

		/// <summary>
		/// Extra polyseg from the line builder; when not null it replaces the plan polyseg for
		/// slope length. Pieces never set it.
		/// </summary>
		private readonly PolySeg m_PseudoPolySeg;

		/// <summary>
		/// Set true by a passing containment test and never cleared here, so it stays true after
		/// later failing tests.
		/// </summary>
		private bool m_InAOI;

		private bool m_OriginalCounted;

		public bool IsFragment
		{
			get
			{
				if (m_SnapIn != null)
				{
					return false;
				}
				return true;
			}
		}

		public bool InAOI => m_InAOI;

		/// <summary>
		/// Pieces have no source object and report 0.
		/// </summary>
		public uint SerialNumber
		{
			get
			{
				if (m_SnapIn != null)
				{
					return ((IUnique)m_SnapIn).SerialNumber;
				}
				return 0u;
			}
		}

		public PolySeg PS => m_PolySeg;

		public bool IsLine => m_IsLine;

		public double Length => m_Length;

		public double SlopeLength => m_SlopeLength;

		public double Area => m_Area;

		public bool OriginalCounted
		{
			get
			{
				return m_OriginalCounted;
			}
			set
			{
				m_OriginalCounted = value;
			}
		}

		public TakeoffEntity(ISnapIn si)
		{
			m_SnapIn = si;
			m_Original = null;
			// The out parameter fills the slope-length polyseg; cached values are computed only if
			// a polyseg comes back.
			m_PolySeg = LineUtil.GetLinePolySeg(si, true, false, false, false, false, out m_PseudoPolySeg);
			UncountBreakNodes();
		}

		/// <summary>
		/// Keeps the given polyseg as passed; with a null polyseg no cached values are computed and
		/// IsLine stays false.
		/// </summary>
		public TakeoffEntity(PolySeg ps, TakeoffEntity tfe)
		{
			m_SnapIn = null;
			m_Original = tfe;
			m_PolySeg = ps;
			UncountBreakNodes();
		}

		/// <summary>
		/// Marks this entity counted and, if its original is not yet counted, marks that too; every
		/// path returns true.
		/// </summary>
		public bool CanCount()
		{
			OriginalCounted = true;
			if (m_Original == null)
			{
				return true;
			}
			if (!m_Original.OriginalCounted)
			{
				m_Original.OriginalCounted = true;
				return true;
			}
			return true;
		}

		/// <summary>
		/// Only ContainedByPolyseg is consulted; bContains1 is not read and bContains2 is always
		/// false.
		/// </summary>
		public bool ContainedByRegion(PolySeg rgPS, bool bContains1, out bool bContains2)
		{
			if (ContainedByPolyseg(rgPS))
			{
				bContains2 = false;
				return true;
			}
			bContains2 = false;
			return false;
		}

		/// <summary>
		/// Returns at the first region that contains the entity: true when OrAnd is false,
		/// otherwise the out flag decides, and since it is always false the result is true again.
		/// An empty list or no containing region gives false.
		/// </summary>
		public bool ContainedByRegions(List<PolySeg> polysegs, bool OrAnd)
		{
			foreach (PolySeg polyseg in polysegs)
			{
				if (ContainedByRegion(polyseg, OrAnd, out var bContains))
				{
					if (!OrAnd)
					{
						return true;
					}
					if (bContains)
					{
						return false;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Picks one test point by source kind: a point object's position, a text's alignment
		/// point, a one-node line's node, or a longer line's midpoint by station. Point and text
		/// need strictly inside; line points also pass on the boundary. Pieces have no source, so
		/// they reach only the line branch.
		/// </summary>
		public bool ContainedByPolyseg(PolySeg ps)
		{
			if (m_SnapIn is IPointLocation pointLocation)
			{
				if (ps.PointInPolyseg(pointLocation.Position) == Side.Inside)
				{
					m_InAOI = true;
					return true;
				}
			}
			else if (m_SnapIn is TextEntity textEntity)
			{
				if (ps.PointInPolyseg(textEntity.AlignmentPoint) == Side.Inside)
				{
					m_InAOI = true;
					return true;
				}
			}
			else if (IsLine)
			{
				if (m_PolySeg.NumberOfNodes == 1)
				{
					Point3D positionAdjustment = m_PolySeg.FirstNode.Point;
					Side checkSide = ps.PointInPolyseg(positionAdjustment);
					if (checkSide == Side.Inside || checkSide == Side.OnTop)
					{
						m_InAOI = true;
						return true;
					}
				}
				else
				{
					// Samples the point at the midpoint of the stationing range and tests that
					// single point, so an open or closed line counts as inside when that point is
					// inside or on the boundary. The midpoint is offset from the begin station
					// before the lookup.
					double stationing = m_PolySeg.BeginStation + (m_PolySeg.ComputeStationing() - m_PolySeg.BeginStation) / 2.0;
					m_PolySeg.FindPointFromStation(stationing, out var _, out var _, out var positionAdjustment2, out var _, out var _);
					Side checkSide2 = ps.PointInPolyseg(positionAdjustment2);
					if (checkSide2 == Side.Inside || checkSide2 == Side.OnTop)
					{
						m_InAOI = true;
						return true;
					}
				}
			}
			return false;
		}

		public bool ContainedByBoundary(UserSelection bounds)
		{
			// A null selection means no boundary, so everything counts as contained.
			if (bounds == null)
			{
				return true;
			}
			foreach (ISnapIn item in (StaticSelection)bounds)
			{
				// Only selected objects exposing a polyseg are tested; one that yields no polyseg
				// is skipped.
				if (item is IPolyseg polyseg)
				{
					PolySeg polySeg = ((IHorizontalPolyseg)polyseg).ComputePolySeg();
					if (polySeg != null && ContainedByPolyseg(polySeg))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Clears the counted flag here and, recursively, on each entity up the original chain.
		/// </summary>
		public void Reset()
		{
			OriginalCounted = false;
			if (m_Original != null)
			{
				m_Original.Reset();
			}
		}

		/// <summary>
		/// Sets Z to 0 in place on every 3D node, then recomputes. The slope-length polyseg is left
		/// as is, so slope length only loses its rise when there is none.
		/// </summary>
		public void ZeroZs()
		{
			if (!IsLine)
			{
				return;
			}
			PolySeg polySeg = PS;
			if (polySeg == null)
			{
				return;
			}
			Node node = polySeg.FirstNode;
			while (node != null)
			{
				if (node.Point.Is3D)
				{
					Point3D point = default(Point3D);
					point.X = node.Point.X;
					point.Y = node.Point.Y;
					point.Z = 0.0;
					node.Point = point;
				}
				node = node.Next;
			}
			ComputeCachedValues();
		}

		/// <summary>
		/// Removes break nodes before anything is measured, so lengths and area reflect the cleaned
		/// geometry.
		/// </summary>
		private void UncountBreakNodes()
		{
			if (m_PolySeg != null)
			{
				LineUtil.ClearBreakNodes(m_PolySeg);
				ComputeCachedValues();
			}
		}

		private TakeoffEntity()
		{
		}

		/// <summary>
		/// Sums 2D lengths of segments of a whose start or end matches some node of setPoly by
		/// exact X and Y. Example: a = (0,0),(3,0),(3,4) and setPoly holding only (0,0) counts only
		/// the first segment, giving 3.
		/// </summary>
		private double MeasurePolysegOverlap(PolySeg a, PolySeg setPoly)
		{
			double length = 0.0;
			for (Node node = a.FirstNode; node != null && node.Next != null; node = node.Next)
			{
				Point3D point = node.Point;
				Point3D point2 = node.Next.Point;
				bool flag = false;
				Node node2 = setPoly.FirstNode;
				while (node2 != null)
				{
					Point3D point3 = node2.Point;
					if (point3.X == point.X)
					{
						point3 = node2.Point;
						if (point3.Y == point.Y)
						{
							flag = true;
							break;
						}
					}
					node2 = node2.Next;
				}
				bool flag2 = false;
				node2 = setPoly.FirstNode;
				while (node2 != null)
				{
					Point3D point4 = node2.Point;
					if (point4.X == point2.X)
					{
						point4 = node2.Point;
						if (point4.Y == point2.Y)
						{
							flag2 = true;
							break;
						}
					}
					node2 = node2.Next;
				}
				if (flag || flag2)
				{
					a.CreateSegment(node, out Segment segment);
					length += segment.Length2D;
				}
			}
			return length;
		}

		/// <summary>
		/// Sums 3D segment lengths, so height changes between nodes add to the total; no segments
		/// gives 0.
		/// </summary>
		private double SlopeLengthPolyseg(PolySeg a)
		{
			double num = 0.0;
			for (Segment segment = a.FirstSegment; segment != null; segment = a.Next(segment))
			{
				num += segment.Length3D;
			}
			return num;
		}

		/// <summary>
		/// Runs only with a polyseg, so IsLine is true for any entity with geometry. Closed shapes
		/// also get an area, and a closed piece takes its plan length from its overlap with the
		/// original rather than the full perimeter.
		/// </summary>
		private void ComputeCachedValues()
		{
			m_IsLine = true;
			if (m_PolySeg.IsClosed)
			{
				if (m_Original == null)
				{
					m_Length = m_PolySeg.Length();
					m_SlopeLength = SlopeLengthPolyseg((m_PseudoPolySeg != null) ? m_PseudoPolySeg : m_PolySeg);
				}
				else
				{
					m_Length = MeasurePolysegOverlap(m_PolySeg, m_Original.PS);
					m_SlopeLength = SlopeLengthPolyseg((m_PseudoPolySeg != null) ? m_PseudoPolySeg : m_PolySeg);
				}
				m_PolySeg.Area(out m_Area, out Point3D _, out Side _);
			}
			else
			{
				m_Length = m_PolySeg.Length();
				m_SlopeLength = SlopeLengthPolyseg((m_PseudoPolySeg != null) ? m_PseudoPolySeg : m_PolySeg);
			}
		}
	}
}
