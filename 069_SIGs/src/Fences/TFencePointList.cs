/*
 * Holds the vertices of a closed polygon fence as an XML-serialisable list of TFencePoint items,
 * and answers whether points, lines, triangles and rectangles fall inside or across it. A change
 * flag on the list, combined with each point's own flag, drives two things: it marks the bounding
 * extents dirty so the extent getters recompute them lazily, and it raises the OnFenceChanged
 * handler. Bulk loaders (SerialiseIn, FromStream, SetExtents, Assign, ReadFromXML) set IsLoading
 * while they add points, so each add stays silent. They then set Changed in a finally block,
 * giving one notification even when loading fails. The containment tests all build on
 * IncludesPoint's even-odd ray count, plus LinesIntersect for edge crossings.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Xml;
using Fences;
using XMLUtils;
using MathLib;
using miscconv;
using TriCalcs;
using Borland.Delphi.Units;
using PAS_Str;
using Pas_DECL;
using Pas_lang;
using Pas_Var;
using pas_misc;

namespace Fences
{
[Borland.Delphi.TUnitName("Fences")]
public class TFencePointList : XMLUtils.TXMLObjectList
{
	
	/// <summary>
	/// List-level change flag; GetChanged also checks every point's own Changed, so this field
	/// alone does not say whether the fence changed.
	/// </summary>
	internal bool ChangedFlag;
	/// <summary>
	/// Cached bounding box, valid only while ExtentsDirty is false; with no points UpdateMaxMins
	/// leaves the ±1e10 seeds in place, so MinX is then greater than MaxX.
	/// </summary>
	internal double ExtentMinX, ExtentMaxX, ExtentMinY, ExtentMaxY;
	internal bool RectangleFlag, ShowHandlesFlag, VisibleFlag, EnabledFlag;
	internal TColor ColourValue;
	/// <summary>
	/// ExtentsDirty is set by every SetChanged(true) and cleared only by UpdateMaxMins; IsLoading
	/// keeps the change handler quiet while bulk loaders add points one at a time.
	/// </summary>
	internal bool ExtentsDirty, IsLoading;
	/// <summary>
	/// Single handler slot behind OnFenceChanged, so adding a second subscriber replaces the first.
	/// </summary>
	internal TNotifyEvent FenceChangedHandler;

	protected internal TFencePoint Get(int Index)
	{
		// The as cast yields null rather than throwing if the base list holds an entry that is not
		// a TFencePoint.
		TFencePoint result = base.Get(Index) as TFencePoint;
		return result;
	}
	
	protected internal void Put(int Index, TFencePoint Value)
	{
		base.Put(Index, Value);
	}
	
	protected internal override bool GetChanged()
	{
		int Index;
		// Reports changed if the list flag is set or any one point reports Changed, stopping at
		// the first changed point.
		bool result = ChangedFlag;
		if (!result)
		{
			int FirstIndex = 0;
			int LastIndex = Count() - 1;
			Index = FirstIndex;
			if (LastIndex >= Index)
			{
				do
				{
					if (this[Index].Changed)
					{
						result = true;
						break;
					}
					Index ++;
				}
				while (!(Index == LastIndex + 1));
			}
		}
		return result;
	}
	
	/// <summary>
	/// Pushes the value down to every point so GetChanged agrees afterwards. Only true dirties the
	/// extents and raises the handler, and only when not loading; setting false clears all flags
	/// silently.
	/// </summary>
	protected internal override void SetChanged(bool Value)
	{
		ChangedFlag = Value;
		int FirstIndex = 0;
		int LastIndex = Count() - 1;
		int Index = FirstIndex;
		if (LastIndex >= Index)
		{
			do
			{
				this[Index].changed = Value;
				Index ++;
			}
			while (!(Index == LastIndex + 1));
		}
		if (ChangedFlag)
		{
			ExtentsDirty = true;
			if (!IsLoading)
			{
				if (FenceChangedHandler != null)
				{
					FenceChangedHandler(this);
				}
			}
		}

		
	}
	
	/// <summary>
	/// Seeds the extents with ±1e10 so the first accumulated point replaces all four values.
	/// </summary>
	protected internal void InitialiseMaxMins()
	{
		ExtentMinX = 10000000000f;
		ExtentMaxX = -10000000000f;
		ExtentMinY = 10000000000f;
		ExtentMaxY = -10000000000f;
	}
	
	/// <summary>
	/// Full rescan: reseeds, widens the box over every point through AccumulateMaxMins, then clears
	/// ExtentsDirty so the getters reuse the result until the next change.
	/// </summary>
	protected internal void UpdateMaxMins()
	{
		InitialiseMaxMins();
		int FirstIndex = 0;
		int LastIndex = Count() - 1;
		int index = FirstIndex;
		if (LastIndex >= index)
		{
			LastIndex = LastIndex + 1;
			do
			{
				AccumulateMaxMins(this, this[index]);
				++index;
			}
			while (!(index == LastIndex));
		}

		ExtentMinX = ExtentMinX - 0;
		ExtentMinY = ExtentMinY - 0;
		ExtentMaxX = ExtentMaxX + 0;
		ExtentMaxY = ExtentMaxY + 0;
		ExtentsDirty = false;
	}
	
	/// <summary>
	/// Routes a point's change into the list, which dirties the extents and fires the handler
	/// unless loading.
	/// </summary>
	protected internal void NotifyFencePointChanged(TFencePoint Sender)
	{
		Changed = true;
	}
	
	protected internal override ClassReference GetExpectedObjectType()
	{
		ClassReference result = TFencePoint.FencePointClassRef.Instance;
		return result;
	}
	
	protected internal override object CreateChildNodeObject()
	{
		object result = new TFencePoint();
		return result;
	}
	
	/// <summary>
	/// Each add links the point back to this list and marks the whole fence changed; during loading
	/// this only dirties the extents.
	/// </summary>
	protected internal override void DoItemAdded(object AObject)
	{
		((TFencePoint) AObject).fenceList = this;
		Changed = true;
	}
	
	/// <summary>
	/// Removal and extraction both unlink the point from this list before flagging the change.
	/// </summary>
	protected internal override void DoItemRemoved(object AObject)
	{
		((TFencePoint) AObject).fenceList = null;
		Changed = true;
	}
	
	protected internal override void DoItemExtracted(object AObject)
	{
		((TFencePoint) AObject).fenceList = null;
		Changed = true;
	}
	
	/// <summary>
	/// Each extent getter recomputes on the first read after a change; later reads, including the
	/// other three getters, use the cached values.
	/// </summary>
	protected internal double GetMinX()
	{
		double result;
		if (ExtentsDirty)
		{
			UpdateMaxMins();
		}
		result = ExtentMinX;
		return result;
	}
	
	protected internal double GetMinY()
	{
		double result;
		if (ExtentsDirty)
		{
			UpdateMaxMins();
		}
		result = ExtentMinY;
		return result;
	}
	
	protected internal double GetMaxX()
	{
		double result;
		if (ExtentsDirty)
		{
			UpdateMaxMins();
		}
		result = ExtentMaxX;
		return result;
	}
	
	protected internal double GetMaxY()
	{
		double result;
		if (ExtentsDirty)
		{
			UpdateMaxMins();
		}
		result = ExtentMaxY;
		return result;
	}

	/// <summary>
	/// Exposed as Items; reads go through Get, so an entry that is not a TFencePoint comes back as
	/// null.
	/// </summary>
	[System.Runtime.CompilerServices.IndexerName("Items")]
	[System.ComponentModel.Browsable(false)]
	public TFencePoint this[int Index]
	{
		get
		{
			TFencePoint result = Get(Index);
			return result;
		}
		set
		{
			Put(Index, value);
		}
		
	}

	
	[System.ComponentModel.Browsable(false)]
	public bool Changed
	{
		get
		{
			bool result = GetChanged();
			return result;
		}
		set
		{
			SetChanged(value);
		}
		
	}

	
	[System.ComponentModel.Browsable(false)]
	public double MinX
	{
		get
		{
			double result = GetMinX();
			return result;
		}
		
	}

	
	[System.ComponentModel.Browsable(false)]
	public double MinY
	{
		get
		{
			double result = GetMinY();
			return result;
		}
		
	}

	
	[System.ComponentModel.Browsable(false)]
	public double MaxX
	{
		get
		{
			double result = GetMaxX();
			return result;
		}
		
	}

	
	[System.ComponentModel.Browsable(false)]
	public double MaxY
	{
		get
		{
			double result = GetMaxY();
			return result;
		}
		
	}

	
	/// <summary>
	/// True only for a fence flagged as a rectangle whose width and height differ by less than
	/// 0.0001.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public bool IsSquare
	{
		get
		{
			bool result = ExtentIsSquare();
			return result;
		}
		
	}

	
	/// <summary>
	/// Plain flag; setting it neither moves points nor raises a change.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public bool IsRectangle
	{
		get
		{
			bool result = RectangleFlag;
			return result;
		}
		set
		{
			RectangleFlag = value;
		}
		
	}

	
	/// <summary>
	/// ShowHandles, Visible, Enabled and Colour are stored flags only, and none of them raises
	/// OnFenceChanged.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public bool ShowHandles
	{
		get
		{
			bool result = ShowHandlesFlag;
			return result;
		}
		set
		{
			SetShowHandles(value);
		}
		
	}

	
	[System.ComponentModel.Browsable(false)]
	public bool Visible
	{
		get
		{
			bool result = VisibleFlag;
			return result;
		}
		set
		{
			SetVisible(value);
		}
		
	}

	
	[System.ComponentModel.Browsable(false)]
	public bool Enabled
	{
		set
		{
			EnabledFlag = value;
		}
		get
		{
			bool result = EnabledFlag;
			return result;
		}
	}

	
	[System.ComponentModel.Browsable(false)]
	public TColor Colour
	{
		set
		{
			ColourValue = value;
		}
		get
		{
			TColor result = ColourValue;
			return result;
		}
	}
	
	public TFencePoint First()
	{
		TFencePoint result = base.First() as TFencePoint;
		return result;
	}
	
	public TFencePoint Last()
	{
		TFencePoint result = base.Last() as TFencePoint;
		return result;
	}

	
	/// <summary>
	/// Reads the SerialiseOut text format: a [FENCE] token, an IsRectange line where 1 means
	/// rectangle, Point lines, then [END]. If [FENCE] is missing, the method returns with the list
	/// cleared, and the finally block still raises one change.
	/// </summary>
	public void SerialiseIn(SVODecls.TSerialiseFile TheFile, SVODecls.TSerializeInInfo State)
	{
		try
		{
			IsLoading = true;
			Clear();
			if (!TheFile.LocateToken("[FENCE]"))
			{
				Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
				return;
			}
			RectangleFlag = SysUtils.StrToInt(PAS_Str.Units.PAS_Str.strip_blanks(TheFile.ReadFileLine("IsRectange", "0"))) == 1;
			string s;
			do
			{
				// A missing Point line reads back as [END], which ends the loop; the text is
				// uppercased before it is compared.
				s = SysUtils.AnsiUpperCase(PAS_Str.Units.PAS_Str.strip_blanks(TheFile.ReadFileLine("Point", "[END]")));
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "[END]") != 0)
				{
					// X is the text before the first space and Y is everything after it, parsed
					// with NoLocaleStrToFloat to match the NoLocaleFloatToStr used by
					// SerialiseOut.
					string locAsString = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(s, 1, SysUtils.AnsiPos(" ", s) - 1);
					string rtString = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(s, (locAsString?.Length ?? 0) + 1, 2147483647);
					// Only X and Y are stored in this format, so the third constructor argument is
					// fixed at 0.
					Add(new TFencePoint(Locale.Units.Locale.NoLocaleStrToFloat(locAsString), Locale.Units.Locale.NoLocaleStrToFloat(rtString), 0));
				}
			}
			while (!((((TStrings) TheFile).Count == 0) || (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(s, "[END]") == 0)));
			TheFile.ReadFileLine();
		}
		finally
		{
			// Runs even after the early return or a parse error, so IsLoading does not stay set
			// and listeners hear of the reload.
			IsLoading = false;
			Changed = true;
		}
	}
	
	/// <summary>
	/// Writes one Point line per vertex, with X and Y joined by a single space, and closes with the
	/// [END] token that SerialiseIn stops on.
	/// </summary>
	public void SerialiseOut(SVODecls.TSerialiseFile TheFile, SVODecls.TSerializeOutInfo State)
	{
		TheFile.AddToken("[FENCE]");
		TheFile.Add("IsRectange", SysUtils.IntToStr(RectangleFlag ? 1 : 0));
		int FirstIndex = 0;
		int LastIndex = Count() - 1;
		int i = FirstIndex;
		if (LastIndex >= i)
		{
			do
			{
				TheFile.Add("Point", SysUtils.Format("%s %s", new object[]{Locale.Units.Locale.NoLocaleFloatToStr(this[i].X), Locale.Units.Locale.NoLocaleFloatToStr(this[i].Y)}));
				++i;
			}
			while (!(i == LastIndex + 1));
		}
		TheFile.AddToken("[END]");
	}
	
	/// <summary>
	/// Binary layout: one byte (1 for a rectangle, 0 otherwise), a 4-byte point count, then 8 bytes
	/// of X and 8 bytes of Y per point. A three-point fence takes 1 + 4 + 3 × 16 = 53 bytes.
	/// </summary>
	public  void ToStream(TStream Stream)
	{
		double TempVal;
		
		bool IsRect = RectangleFlag;
		Stream.Write(IsRect ? (byte) 1 : (byte) 0, 1);
		int PointCount = Count();
		Stream.Write(PointCount, 4);
		int FirstIndex = 0;
		int LastIndex = Count() - 1;
		int i = FirstIndex;
		if (LastIndex >= i)
		{
			do
			{
				TempVal = this[i].X;
				Stream.Write(TempVal, 8);
				TempVal = this[i].Y;
				Stream.Write(TempVal, 8);
				++i;
			}
			while (!(i == LastIndex + 1));
		}
	}
	
	/// <summary>
	/// Reads the ToStream layout back. A short read throws EStreamError naming how many bytes were
	/// missing; for example, 5 of 8 bytes read gives 3. Points read before the failure stay in the
	/// list, and the finally block still raises a change.
	/// </summary>
	public  void FromStream(TStream Stream)
	{
		int ReadCount;
		int Remaining;
		double TempX = default(double);
		double TempY = default(double);
		byte b = default(byte);
		int NumVerts = default(int);
		
		try
		{
			IsLoading = true;
			Clear();
			ReadCount = Stream.Read(ref b, 1);
			if (ReadCount < 1)
			{
				throw EStreamError.CreateFmt(EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[]{1 - ReadCount});
			}
			RectangleFlag = (b != (byte) 0);
			ReadCount = Stream.Read(ref NumVerts, 4);
			if (ReadCount < 4)
			{
				throw EStreamError.CreateFmt(EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[]{4 - ReadCount});
			}
			Remaining = NumVerts;
			// A zero or negative count skips the loop and leaves the fence empty.
			if (Remaining - 1 >= 0)
			{
				do
				{
					ReadCount = Stream.Read(ref TempX, 8);
					if (ReadCount < 8)
					{
						throw EStreamError.CreateFmt(EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[]{8 - ReadCount});
					}
					ReadCount = Stream.Read(ref TempY, 8);
					if (ReadCount < 8)
					{
						throw EStreamError.CreateFmt(EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c, "%d too few bytes read from stream", new object[]{8 - ReadCount});
					}
					Add(new TFencePoint(TempX, TempY, 0));
					--Remaining;
				}
				while (!(Remaining == 0));
			}

		}
		finally
		{
			IsLoading = false;
			Changed = true;
		}

	}
	
	/// <summary>
	/// Even-odd test that counts fence edges crossing a horizontal ray from (x, y) toward smaller
	/// x; an odd count means the point is inside.
	/// </summary>
	public  bool IncludesPoint(double x, double y)
	{
		bool result;
		TFencePoint P;
		TFencePoint P1;
		TFencePoint Neighbour;
		int LastIndex;
		int i;
		int Crossings;
		bool Skip;

		// Bounding-box rejection. It also guards an empty fence, whose seeded extents reject any x
		// under 1e10 before this[Count() - 1] is reached.
		if ((x < MinX) || (x > MaxX) || (y < MinY) || (y > MaxY))
		{
			result = false;
		}
		else
		{
			// Starts from the last vertex, so the first edge examined is the closing edge from the
			// last vertex to the first.
			P = this[Count() - 1];
			Crossings = 0;
			int FirstIndex = 0;
			LastIndex = Count() - 1;
			i = FirstIndex;
			if (LastIndex >= i)
			{
				LastIndex = LastIndex + 1;
				do
				{
					P1 = P;
					P = this[i];
					// Half-open span test: the edge counts when y lies between its ends, including
					// P1.Y but not P.Y. Horizontal edges never pass, so the division below never
					// has a zero denominator.
					if (((y >= P1.Y) && (y < P.Y)) || ((y <= P1.Y) && (y > P.Y)))
					{
						// X where the edge meets the ray's line; only crossings strictly left of x
						// count. For the square (0,0),(0,10),(10,10),(10,0) and point (5,5), the
						// left edge meets at 0 < 5 and the right edge at 10, so Crossings is 1 and
						// the point is inside.
						if ((P1.X + (P.X - P1.X) * (y - P1.Y) / (P.Y - P1.Y)) < x)
						{
							Skip = false;
							// When the ray passes exactly through P1, Neighbour is the vertex
							// before P1 (index i - 2, wrapped). If that vertex and P give the same
							// SGN against y, the edge is skipped.
							if (y == P1.Y)
							{
								Neighbour = this[(Count() + i - 2) % Count()];
								Skip = MathLib.Units.MathLib.SGN(y - P.Y) == MathLib.Units.MathLib.SGN(y - Neighbour.Y);
							}
							if (!Skip)
							{
								// Same check at P, using the vertex after P.
								if (y == P.Y)
								{
									Neighbour = this[(i + 1) % Count()];
									Skip = MathLib.Units.MathLib.SGN(y - P1.Y) == MathLib.Units.MathLib.SGN(y - Neighbour.Y);
								}
								if (!Skip)
								{
									++Crossings;
								}
							}
						}
					}
					++i;
				}
				while (!(i == LastIndex));
			}
			result = (Crossings & 1) != 0;
		}
		return result;
	}
	
	/// <summary>
	/// A line meets the fence if either endpoint is inside or the line crosses any edge; edges are
	/// tested from the closing edge onward, and the loop stops at the first hit.
	/// </summary>
	public  bool IncludesLine(double x1, double y1, double x2, double y2)
	{
		TFencePoint P, P1;
		int LastIndex, i;
		double IntersectX = 0.0, IntersectY = 0.0;
		bool Collinear = false;
		bool result;
		
		if (IncludesPoint(x1, y1) || IncludesPoint(x2, y2))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		if (!result && (Count() > 0))
		{
			P = this[Count() - 1];
			int FirstIndex = 0;
			LastIndex = Count() - 1;
			i = FirstIndex;
			if (LastIndex >= i)
			{
				LastIndex = LastIndex + 1;
				do
				{
					P1 = P;
					P = this[i];
					result = Fences.Units.Fences.LinesIntersect(x1, y1, x2, y2, P1.X, P1.Y, P.X, P.Y, ref IntersectX, ref IntersectY, false, ref Collinear);
					if (result)
					{
						break;
					}
					++i;
				}
				while (!(i == LastIndex));
			}
		}
		return result;
	}
	
	/// <summary>
	/// An arc is tested by its chord from (x1, y1) to (x2, y2).
	/// </summary>
	public  bool IncludesArc(double x1, double y1, double x2, double y2)
	{
		bool result = IncludesLine(x1, y1, x2, y2);
		return result;
	}
	
	/// <summary>
	/// Text is tested by its anchor point alone.
	/// </summary>
	public  bool IncludesText(double x1, double y1)
	{
		bool result;
		result = IncludesPoint(x1, y1);
		return result;
	}
	
	/// <summary>
	/// Three checks in turn: any corner inside the fence, then any triangle side crossing any fence
	/// edge, then the fence's first vertex lying inside the triangle.
	/// </summary>
	public  bool IncludesTriangle(double x1, double y1, double x2, double y2, double x3, double y3)
	{
		bool Found;
		TFencePoint P, P1;
		int LastIndex;
		int i;
		bool result;
		
		if (IncludesPoint(x1, y1) || IncludesPoint(x2, y2) || IncludesPoint(x3, y3))
		{
			Found = true;
		}
		else
		{
			Found = false;
		}
		result = Found;
		double IntersectX = 0.0, IntersectY = 0.0;
		bool Collinear = false;
		if (!result && (Count() > 0))
		{
			// An empty fence holds no triangle, the same as in IncludesLine.
			P = this[Count() - 1];
			int FirstIndex = 0;
			LastIndex = Count() - 1;
			i = FirstIndex;
			if (LastIndex >= i)
			{
				LastIndex = LastIndex + 1;
				do
				{
					P1 = P;
					P = this[i];
					if (Fences.Units.Fences.LinesIntersect(x1, y1, x2, y2, P1.X, P1.Y, P.X, P.Y, ref IntersectX, ref IntersectY, false, ref Collinear) || Fences.Units.Fences.LinesIntersect(x2, y2, x3, y3, P1.X, P1.Y, P.X, P.Y, ref IntersectX, ref IntersectY, false, ref Collinear) || Fences.Units.Fences.LinesIntersect(x3, y3, x1, y1, P1.X, P1.Y, P.X, P.Y, ref IntersectX, ref IntersectY, false, ref Collinear))
					{
						Found = true;
					}
					else
					{
						Found = false;
					}
					result = Found;
					if (result)
					{
						break;
					}
					++i;
				}
				while (!(i == LastIndex));
			}
			if (!result)
			{
				// If no corner is inside and no side crosses, the fence is either wholly inside
				// the triangle or wholly apart from it, so testing its first vertex decides.
				result = TriCalcs.Units.TriCalcs.PointInTriangle(TriCalcs.Units.TriCalcs.XYZ(x1, y1, 0), TriCalcs.Units.TriCalcs.XYZ(x2, y2, 0), TriCalcs.Units.TriCalcs.XYZ(x3, y3, 0), this[0].X, this[0].Y);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Overlap test in three stages: any extent corner inside the fence keeps the initial true;
	/// otherwise any fence vertex inside the extent; otherwise any extent side crossing the fence.
	/// </summary>
	public  bool IntersectsExtent(BoundingExtents.T3DBoundingWorldExtent AExtent)
	{
		bool result = true;
		TFencePoint Pt;
		int LastIndex, i;
		bool Found;

		if (IncludesPoint(AExtent.MinX, AExtent.MinY) || IncludesPoint(AExtent.MinX, AExtent.MaxY) || IncludesPoint(AExtent.MaxX, AExtent.MinY) || IncludesPoint(AExtent.MaxX, AExtent.MaxY))
		{
		}
		else
		{
			Found = false;
			int FirstIndex = 0;
			LastIndex = Count() - 1;
			i = FirstIndex;
			if (LastIndex >= i)
			{
				LastIndex = LastIndex + 1;
				do
				{
					Pt = this[i];
					if (AExtent.Includes(Pt.X, Pt.Y))
					{
						Found = true;
						break;
					}
					++i;
				}
				while (!(i == LastIndex));
			}
			if (!Found)
			{
				Found = IncludesLine(AExtent.MinX, AExtent.MinY, AExtent.MinX, AExtent.MaxY)
					|| IncludesLine(AExtent.MinX, AExtent.MaxY, AExtent.MaxX, AExtent.MaxY)
					|| IncludesLine(AExtent.MaxX, AExtent.MaxY, AExtent.MaxX, AExtent.MinY)
					|| IncludesLine(AExtent.MaxX, AExtent.MinY, AExtent.MinX, AExtent.MinY);
			}
			result = Found;
		}
		return result;
	}
	
	public TFencePointList()
	{
		InitialiseDefaults();
	}
	
	/// <summary>
	/// InitialiseDefaults resets IsLoading to false, so the caller's loading state is saved and
	/// restored; a Clear inside a bulk load would otherwise turn notifications back on.
	/// </summary>
	public override void Clear()
	{
		bool WasLoading = IsLoading;
		base.Clear();
		InitialiseDefaults();
		IsLoading = WasLoading;
	}
	
	/// <summary>
	/// Builds the corners in the order (MinX,MinY), (MinX,MaxY), (MaxX,MaxY), (MaxX,MinY).
	/// RectangleFlag is set after Clear, because Clear resets it.
	/// </summary>
	public  void SetExtents(double MinX, double MinY, double MaxX, double MaxY)
	{
		try
		{
			IsLoading = true;
			Clear();
			Add(new TFencePoint(MinX, MinY, 0));
			Add(new TFencePoint(MinX, MaxY, 0));
			Add(new TFencePoint(MaxX, MaxY, 0));
			Add(new TFencePoint(MaxX, MinY, 0));
			RectangleFlag = true;
		}
		finally
		{
			IsLoading = false;
			Changed = true;
		}


		
	}
	
	/// <summary>
	/// Out-parameter form of the four extent getters, with the same lazy recompute.
	/// </summary>
	public  void GetExtents(ref double MinX, ref double MinY, ref double MaxX, ref double MaxY)
	{
		if (ExtentsDirty)
		{
			UpdateMaxMins();
		}
		MinX = ExtentMinX;
		MinY = ExtentMinY;
		MaxX = ExtentMaxX;
		MaxY = ExtentMaxY;
	}
	
	/// <summary>
	/// Each coordinate pair goes through set_minmax by reference before SetExtents builds the
	/// corners.
	/// </summary>
	public  void SetRectangleFence(double X1, double Y1, double X2, double Y2)
	{
		pas_misc.Units.pas_misc.set_minmax(ref X1, ref X2);
		pas_misc.Units.pas_misc.set_minmax(ref Y1, ref Y2);
		SetExtents(X1, Y1, X2, Y2);
	}
	
	/// <summary>
	/// Copies the coordinates into new points, along with the rectangle and enabled flags. Visible
	/// returns to its Clear default, while ShowHandles and Colour keep this list's values. A null
	/// Source leaves an empty fence but still raises one change.
	/// </summary>
	public  void Assign(TFencePointList Source)
	{
		int LastIndex, i;
		try
		{
			IsLoading = true;
			Clear();
			if (Source != null)
			{
				RectangleFlag = Source.IsRectangle;
				EnabledFlag = Source.Enabled;
				int FirstIndex = 0;
				LastIndex = Source.Count() - 1;
				i = FirstIndex;
				if (LastIndex >= i)
				{
					LastIndex = LastIndex + 1;
					do
					{
						Add(new TFencePoint(Source[i].X, Source[i].Y, 0));
						++i;
					}
					while (!(i == LastIndex));
				}
			}
		}
		finally
		{
			IsLoading = false;
			Changed = true;
		}
	}
	
	/// <summary>
	/// Formats every vertex through one of two DVMstr format strings chosen by Display_EN, passing
	/// X then Y in one case and Y then X in the other. The parts are joined with spaces and wrapped
	/// in brackets.
	/// </summary>
	public  string FormatForHistory()
	{
		string result;
		int i, LastIndex;
		string FTmp = "";
		int FirstIndex = 0;
		LastIndex = Count() - 1;
		i = FirstIndex;
		if (LastIndex >= i)
		{
			do
			{
				if (Pas_Var.Units.Pas_Var.Display_EN())
				{
					FTmp = FTmp + SysUtils.Format(Pas_lang.Units.Pas_lang.DVMstr(24148), new object[]{miscconv.Units.miscconv.FormatDisplayDistance(this[i].X, -1), miscconv.Units.miscconv.FormatDisplayDistance(this[i].Y, -1)}) + " ";
				}
				else
				{
					FTmp = FTmp + SysUtils.Format(Pas_lang.Units.Pas_lang.DVMstr(24149), new object[]{miscconv.Units.miscconv.FormatDisplayDistance(this[i].Y, -1), miscconv.Units.miscconv.FormatDisplayDistance(this[i].X, -1)}) + " ";
				}
				++i;
			}
			while (!(i == LastIndex + 1));
		}
		FTmp = "[" + PAS_Str.Units.PAS_Str.strip_blanks(FTmp) + "]";
		result = FTmp;
		return result;
	}
	
	public  bool HasVertices()
	{
		bool result = Count() > 0;
		return result;
	}
	
	/// <summary>
	/// Trapezoid form of the shoelace formula, with every y taken relative to the last vertex's Y
	/// and dyj carrying the previous offset. The sign follows vertex order, so the absolute value
	/// is returned. For (0,0),(0,10),(10,10),(10,0), only the top edge adds (10+10)/2 × 10 = 100.
	/// </summary>
	public  double Area()
	{
		double result;
		double xj, yj, xi, yi, dyj;
		int LastIndex, i;
		
		if (Count() == 0)
		{
			result = 0.0;
		}
		else
		{
			yj = Last().Y;
			xj = Last().X;
			dyj = Last().Y - yj;
			result = 0.0;
			int FirstIndex = 0;
			LastIndex = Count() - 1;
			i = FirstIndex;
			if (LastIndex >= i)
			{
				LastIndex = LastIndex + 1;
				do
				{
					xi = this[i].X;
					yi = this[i].Y - yj;
					result = result + (dyj + yi) / 2.0 * (xi - xj);
					xj = xi;
					dyj = yi;
					i = i + 1;
				}
				while (!(i == LastIndex));
			}
			if (result < 0.0)
			{
				result = -result;
			}
		}
		return result;
	}
	
	/// <summary>
	/// True as soon as any X or Y equals nullreal.
	/// </summary>
	public  bool IsNull()
	{
		bool result;
		int LastIndex;
		int i;
		
		result = false;
		int FirstIndex = 0;
		LastIndex = Count() - 1;
		i = FirstIndex;
		if (LastIndex >= i)
		{
			do
			{
				if ((this[i].X == Pas_DECL.Units.Pas_DECL.nullreal) || (this[i].Y == Pas_DECL.Units.Pas_DECL.nullreal))
				{
					result = true;
					break;
				}
				++i;
			}
			while (!(i == LastIndex + 1));
		}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnFenceChanged()
	{
		TNotifyEvent result = FenceChangedHandler;
		return result;
	}
	
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnFenceChanged(TNotifyEvent Value)
	{
		FenceChangedHandler = Value;
	}
	
	/// <summary>
	/// Event wrapper over the single handler slot: add replaces any existing handler, and remove
	/// clears it only when given that same delegate.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public event TNotifyEvent OnFenceChanged
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
			{
				set_OnFenceChanged(value);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
			if (get_OnFenceChanged() == value)
			{
				set_OnFenceChanged(null);
			}
		}

	}
	
	/// <summary>
	/// Writes the rectangle flag under the IsRectange key, the same spelling that ReadFromXML and
	/// the text format use.
	/// </summary>
	public override void WriteToXML(XmlNode Node)
	{
		base.WriteToXML(Node);
		XMLUtils.Units.XMLUtils.AddBooleanAttributeToNode(Node, "IsRectange", RectangleFlag);
	}
	
	/// <summary>
	/// Clears under IsLoading, lets the base read the items, then reads the flag with a default of
	/// false; the finally block raises one change whether or not the read succeeded.
	/// </summary>
	public override bool ReadFromXML(XmlNode Node)
	{
		bool result;
		try
		{
			IsLoading = true;
			Clear();
			result = base.ReadFromXML(Node);
			RectangleFlag = XMLUtils.Units.XMLUtils.ReadBooleanAttributeFromNode(Node, "IsRectange", false);
		}
		finally
		{
			IsLoading = false;
			Changed = true;
		}
		return result;
	}
	
	
	public TFencePointList(bool AOwnsObjects) : base(AOwnsObjects)
	{
		InitialiseDefaults();
	}


	/// <summary>
	/// Widens List's cached box to cover Point; UpdateMaxMins calls it once per point.
	/// </summary>
	private static void AccumulateMaxMins(TFencePointList List, TFencePoint Point)
	{
		if (Point.X < List.ExtentMinX)
		{
			List.ExtentMinX = Point.X;
		}
		if (Point.Y < List.ExtentMinY)
		{
			List.ExtentMinY = Point.Y;
		}
		if (Point.X > List.ExtentMaxX)
		{
			List.ExtentMaxX = Point.X;
		}
		if (Point.Y > List.ExtentMaxY)
		{
			List.ExtentMaxY = Point.Y;
		}
		
	}
	
	/// <summary>
	/// Defaults shared by both constructors and Clear: extents dirty, visible and enabled on, not a
	/// rectangle, plus the GroupTag and ItemTag values.
	/// </summary>
	internal void InitialiseDefaults()
	{
		ExtentsDirty = true;
		IsLoading = false;
		RectangleFlag = false;
		VisibleFlag = true;
		EnabledFlag = true;
		InitialiseMaxMins();
		GroupTag = "FencePoints";
		ItemTag = "Point";

	}
	
	internal void SetShowHandles(bool Value)
	{
		ShowHandlesFlag = Value;
	}
	
	/// <summary>
	/// Reads through GetExtents, so it also refreshes dirty extents before comparing width with
	/// height.
	/// </summary>
	internal bool ExtentIsSquare()
	{
		bool result;
		double xmin = 0.0;
		double ymin = 0.0;
		double xmax = 0.0;
		double ymax = 0.0;
		
		GetExtents(ref xmin, ref ymin, ref xmax, ref ymax);
		if (IsRectangle && (System.Math.Abs((xmax - xmin - (ymax - ymin))) < 0.0001))
		{
			result = true;
		}
		else
		{
			result = false;
		}
		return result;
	}
	
	internal void SetVisible(bool Value)
	{
		VisibleFlag = Value;
	}
	
}
}
