/*
 * Holds one square cell of a tiled grid: it derives the cell's integer extent from its X/Y indices
 * and the owner file, clips incoming DXF points, lines, arcs, text and polylines to that extent,
 * and appends the results as linework entities. TIN triangles are routed into per-surface files
 * keyed by surface index. The linework file and surface list are created by the constructor and
 * freed once by Dispose. Every index change recomputes the extent through UpdateExtents, so the
 * clipping, inclusion, saving and dumping code always reads current bounds. Polyline assembly
 * threads a PolyLineState value through static helpers that add, flag and delete the list's last
 * entity.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using DXFFileClass;
using NFFFileClass;
using NFFLinework;
using NFFTypes;
using NFFTypes.Units;
using NFFUtils;
using NFFUtils.Units;
using Pas_DECL;
using Pas_DECL.Units;
using pas_misc;
using svdbcode;
using svdbcode.Units;
using TTM;
using Math = System.Math;

namespace NFF
{
	[TUnitName("NFF")]
	public partial class TNFFGrid : IDisposable
	{
		/// <summary>
		/// May be null, in which case UpdateExtents gives the cell an almost unbounded extent.
		/// </summary>
		internal TNFFFile ownerFile;
		/// <summary>
		/// The four extent fields are written only by UpdateExtents; set them by changing
		/// GridIndexX/GridIndexY rather than directly.
		/// </summary>
		internal int extentMinX;
		internal int extentMinY;
		internal int extentMaxX;
		internal int extentMaxY;
		internal TNFFGridSurfaceFileList surfaceFiles;
		internal TNFFGridLineworkFile lineworkFile;
		internal int indexX;
		internal int indexY;
		/// <summary>
		/// Guards Dispose so the owned files are freed at most once.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Recomputes the extent at once so later clipping never sees bounds from the previous
		/// index.
		/// </summary>
		protected internal void SetGridIndexX([In] int Value)
		{
			this.indexX = Value;
			UpdateExtents();
		}

		protected internal void SetGridIndexY([In] int Value)
		{
			this.indexY = Value;
			UpdateExtents();
		}

		/// <summary>
		/// extentMinX is ownerFile.aaf plus indexX times ownerFile.aae, and the max adds one more
		/// aae; e.g. aaf 1000, aae 500, indexX 3 gives X from 2500 to 3000. Y uses ownerFile.c in
		/// place of aaf. Neighbouring cells share an edge, because one cell's max equals the next
		/// cell's min.
		/// </summary>
		protected internal void UpdateExtents()
		{
			if (this.ownerFile != null)
			{
				this.extentMinX = this.ownerFile.aaf + this.indexX * this.ownerFile.aae;
				this.extentMinY = this.ownerFile.c + this.indexY * this.ownerFile.aae;
				this.extentMaxX = this.extentMinX + this.ownerFile.aae;
				this.extentMaxY = this.extentMinY + this.ownerFile.aae;
				return;
			}
			// Without an owner the cell spans -2147483647 to 2147483647 on both axes, so inclusion
			// tests and clipping accept nearly any coordinate.
			this.extentMinX = -2147483647;
			this.extentMinY = -2147483647;
			this.extentMaxX = 2147483647;
			this.extentMaxY = 2147483647;
		}

		/// <summary>
		/// Tries the slot whose position equals SurfaceIndex first, then scans the whole list, and
		/// finally creates and appends a new surface file. Any lookup, including a read through the
		/// indexer, can therefore grow the list.
		/// </summary>
		protected internal TNFFGridSurfaceFile GetSurfaceFile(int SurfaceIndex)
		{
			TNFFGridSurfaceFile t;
			if (SurfaceIndex < this.surfaceFiles.Count && this.surfaceFiles[SurfaceIndex].SurfaceIndex == SurfaceIndex)
			{
				return this.surfaceFiles[SurfaceIndex];
			}
			int Count = this.surfaceFiles.Count;
			for (int i = 0; i < Count; i++)
			{
				if (this.surfaceFiles[i].SurfaceIndex == SurfaceIndex)
				{
					return this.surfaceFiles[i];
				}
			}
			t = new TNFFGridSurfaceFile(this, SurfaceIndex);
			this.surfaceFiles.Add(t);
			return t;
		}

		protected internal int GetSurfaceFileCount()
		{
			int Count = this.surfaceFiles.Count;
			return Count;
		}

		/// <summary>
		/// The linework stream name is StreamName plus the cell file name for this index pair; the
		/// surface list receives the bare StreamName together with the indices and builds its own
		/// names.
		/// </summary>
		protected internal void SaveToCompoundDoc(string StreamName, TNFFFileVersion NFFFileVersion)
		{
			this.lineworkFile.SaveToCompoundDoc(StreamName + this.lineworkFile.GridCellFileName(this.indexX, this.indexY), this.extentMinX, this.extentMinY);
			this.surfaceFiles.SaveToCompoundDoc(StreamName, this.indexX, this.indexY, this.extentMinX, this.extentMinY, NFFFileVersion);
		}

		[Browsable(false)]
		public int GridIndexX
		{
			get
			{
				int Result = this.indexX;
				return Result;
			}
			[param: In]
			set
			{
				this.SetGridIndexX(value);
			}
		}

		[Browsable(false)]
		public int GridIndexY
		{
			get
			{
				int Result = this.indexY;
				return Result;
			}
			[param: In]
			set
			{
				this.SetGridIndexY(value);
			}
		}

		[Browsable(false)]
		public int MinX
		{
			get
			{
				int Result = this.extentMinX;
				return Result;
			}
		}

		[Browsable(false)]
		public int MinY
		{
			get
			{
				int Result = this.extentMinY;
				return Result;
			}
		}

		[Browsable(false)]
		public int MaxX
		{
			get
			{
				int Result = this.extentMaxX;
				return Result;
			}
		}

		[Browsable(false)]
		public int MaxY
		{
			get
			{
				int Result = this.extentMaxY;
				return Result;
			}
		}

		[Browsable(false)]
		public TNFFGridLineworkFile LineworkFile
		{
			get
			{
				TNFFGridLineworkFile Result = this.lineworkFile;
				return Result;
			}
		}

		/// <summary>
		/// Reading an index that has no surface file yet creates an empty one.
		/// </summary>
		[Browsable(false), IndexerName("SurfaceFiles")]
		public TNFFGridSurfaceFile this[int SurfaceIndex]
		{
			get
			{
				TNFFGridSurfaceFile Result = this.GetSurfaceFile(SurfaceIndex);
				return Result;
			}
		}

		/// <summary>
		/// Counts only the surface files created so far, not a range of surface indices.
		/// </summary>
		[Browsable(false)]
		public int SurfaceFileCount
		{
			get
			{
				int Result = this.GetSurfaceFileCount();
				return Result;
			}
		}

		[Browsable(false)]
		public TNFFFile Owner
		{
			get
			{
				TNFFFile Result = this.ownerFile;
				return Result;
			}
		}

		/// <summary>
		/// The owned files must exist before UpdateExtents runs; the cell starts at index 0,0.
		/// </summary>
		public TNFFGrid(TNFFFile AOwner) : this()
		{
			this.ownerFile = AOwner;
			this.surfaceFiles = new TNFFGridSurfaceFileList();
			this.lineworkFile = new TNFFGridLineworkFile(this);
			this.indexX = 0;
			this.indexY = 0;
			this.UpdateExtents();
		}

		/// <summary>
		/// Chains to the single-owner constructor, then overwrites the indices and recomputes the
		/// extent a second time.
		/// </summary>
		public TNFFGrid(TNFFFile AOwner, int AGridIndexX, int AGridIndexY) : this(AOwner)
		{
			this.indexX = AGridIndexX;
			this.indexY = AGridIndexY;
			this.UpdateExtents();
		}

		/// <summary>
		/// Leaves every field at its default; the other constructors chain through it before
		/// allocating anything.
		/// </summary>
		public TNFFGrid()
		{
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.surfaceFiles.Free();
				this.lineworkFile.Free();
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Closed rectangle test, so points on an edge count. NotIncludesPoint is not its exact
		/// negation: for a cell 0..500, the point (500, 200) is true for both, while
		/// IncludesPointExceptBoundary, the open interior, returns false.
		/// </summary>
		public bool IncludesPoint(double X, double Y)
		{
			int Result;
			if (X >= (double)this.extentMinX&&
				X <= (double)this.extentMaxX&&
				Y >= (double)this.extentMinY&&
				Y <= (double)this.extentMaxY)
			{
				Result = 1;
			}
			else
			{
				Result = 0;
			}
			bool Result2 = Result != 0;
			return Result2;
		}

		public bool NotIncludesPoint(double X, double Y)
		{
			int Result;
			if (X <= (double)this.extentMinX||
				X >= (double)this.extentMaxX||
				Y <= (double)this.extentMinY||
				Y >= (double)this.extentMaxY)
			{
				Result = 1;
			}
			else
			{
				Result = 0;
			}
			bool Result2 = Result != 0;
			return Result2;
		}

		public bool IncludesPointExceptBoundary(double X, double Y)
		{
			int Result;
			if (X > (double)this.extentMinX&&
				X < (double)this.extentMaxX&&
				Y > (double)this.extentMinY&&
				Y < (double)this.extentMaxY)
			{
				Result = 1;
			}
			else
			{
				Result = 0;
			}
			bool Result2 = Result != 0;
			return Result2;
		}

		/// <summary>
		/// Entity types not listed in the switch return false. A line counts only if it clips to a
		/// part of the cell and is not shorter than 0.001 in plan. An arc counts when ClipArcToRect
		/// returns at least one section, and text counts when its extents overlap the cell. A
		/// polyline recurses over its children and stops at the first one that counts.
		/// </summary>
		public bool IncludesDXFEntity(TDXFEntity DXFEntity)
		{
			bool Result = false;
			TDXFEntityTypes entityType = DXFEntity.EntityType();
			switch (entityType)
			{
				case TDXFEntityTypes.detPoint:
				{
					TDXFPointEntity point = DXFEntity as TDXFPointEntity;
					Result = this.IncludesPoint(point.X, point.Y);
					break;
				}
				case TDXFEntityTypes.detLine:
				{
					TDXFLineEntity line = DXFEntity as TDXFLineEntity;
					double cX1 = 0.0;
					double cY1 = 0.0;
					double cX2 = 0.0;
					double cY2 = 0.0;
					bool zeroLength = false;
					Result = this.ClipLineToGrid(line.X1, line.Y1, line.X2, line.Y2, ref cX1, ref cY1, ref cX2, ref cY2, ref zeroLength) && !zeroLength;
					break;
				}
				case TDXFEntityTypes.detArc:
				{
					TDXFArcEntity arc = DXFEntity as TDXFArcEntity;
					double startAngle = 0.0;
					double endAngle = 0.0;
					double radius = 0.0;
					arc.GetStartEndAnglesRadius(ref startAngle, ref endAngle, ref radius);
					NFFUtils.TSection[] sections = NFFUtils.Units.NFFUtils.ClipArcToRect(arc.CX, arc.CY, radius, radius, startAngle, endAngle, this.extentMinX, this.extentMinY, this.extentMaxX, this.extentMaxY, arc.Clockwise);
					Result = (sections != null ? sections.Length : 0) > 0;
					break;
				}
				case TDXFEntityTypes.detText:
				{
					double minX = 0.0;
					double minY = 0.0;
					double minZ = 0.0;
					double maxX = 0.0;
					double maxY = 0.0;
					double maxZ = 0.0;
					(DXFEntity as TDXFTextEntity).CalculateExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
					Result = pas_misc.Units.pas_misc.rectangles_overlap(minX, minY, maxX, maxY, this.extentMinX, this.extentMinY, this.extentMaxX, this.extentMaxY);
					break;
				}
				case TDXFEntityTypes.detPolyLine:
				{
					TDXFPolyLineEntity polyLine = DXFEntity as TDXFPolyLineEntity;
					int Count = polyLine.Entities.Count;
					for (int i = 0; i < Count; i++)
					{
						if (this.IncludesDXFEntity(polyLine.Entities[i]))
						{
							Result = true;
							break;
						}
					}
					break;
				}
			}
			return Result;
		}

		public void AddDXFEntity(TDXFEntity DXFEntity, bool OutputAs3D, bool Accept3DEntitiesOnly, [DefaultParameterValue(false)] bool Is3DAvoidanceZoneEntity)
		{
			// OutputAs3D is carried in IsClosed and Accept3DEntitiesOnly in IsSmoothed.
			// ApplyEntityFlags copies IsClosed into the last entity's Is3D and, when IsSmoothed is
			// set, drops that entity if it has no valid height.
			PolyLineState local = default(PolyLineState);
			local.IsSmoothed = Accept3DEntitiesOnly;
			local.IsClosed = OutputAs3D;
			// For 3D avoidance-zone output only lines and polylines are accepted; every other type
			// returns without adding anything.
			if (local.IsClosed && Is3DAvoidanceZoneEntity)
			{
				TDXFEntityTypes avoidanceType = DXFEntity.EntityType();
				if (avoidanceType != TDXFEntityTypes.detLine && avoidanceType != TDXFEntityTypes.detPolyLine)
				{
					return;
				}
			}
			double x1 = 0.0;
			double y1 = 0.0;
			double x2 = 0.0;
			double y2 = 0.0;
			double z1 = 0.0;
			double z2 = 0.0;
			bool zeroLength = false;
			TDXFEntityTypes entityType = DXFEntity.EntityType();
			switch (entityType)
			{
				case TDXFEntityTypes.detPoint:
				{
					TDXFPointEntity point = DXFEntity as TDXFPointEntity;
					// Points are appended without checking that they lie inside the cell.
					this.lineworkFile.Entities.Add(new TNFFLineworkPointEntity((int)point.Colour, point.X, point.Y, point.Z));
					break;
				}
				case TDXFEntityTypes.detLine:
				{
					TDXFLineEntity line = DXFEntity as TDXFLineEntity;
					// Adds only the clipped part, with heights interpolated along it; zero-length
					// results are kept only for avoidance-zone entities.
					if (ClipLineWithHeights(this, line.X1, line.Y1, line.X2, line.Y2, line.Z1, line.Z2, ref x1, ref y1, ref x2, ref y2, ref z1, ref z2, ref zeroLength))
					{
						if (!zeroLength || (zeroLength && Is3DAvoidanceZoneEntity))
						{
							this.lineworkFile.Entities.Add(new TNFFLineworkLineEntity((int)line.Colour, x1, y1, z1, x2, y2, z2));
						}
					}
					break;
				}
				case TDXFEntityTypes.detArc:
				{
					TDXFArcEntity arc = (TDXFArcEntity)DXFEntity;
					double startAngle = 0.0;
					double endAngle = 0.0;
					double radius = 0.0;
					arc.GetStartEndAnglesRadius(ref startAngle, ref endAngle, ref radius);
					double arcLength;
					// Plan length of the arc, used to interpolate heights: a full circle when
					// SingleArcEdgePoint is set, otherwise sweep times radius, e.g. a quarter
					// sweep at radius 10 gives about 15.708.
					if (arc.SingleArcEdgePoint)
					{
						arcLength = 6.2831853071795862 * radius;
					}
					else
					{
						arcLength = ArcSweep(startAngle, endAngle, arc.Clockwise) * radius;
					}
					// Each returned section yields end points through polar_to_rect, which
					// receives π/2 minus the section angle and takes Y before X.
					NFFUtils.TSection[] sections = NFFUtils.Units.NFFUtils.ClipArcToRect(arc.CX, arc.CY, radius, radius, startAngle, endAngle, this.extentMinX, this.extentMinY, this.extentMaxX, this.extentMaxY, arc.Clockwise);
					int sectionCount = sections == null ? 0 : sections.Length;
					for (int i = 0; i < sectionCount; i++)
					{
						svdbcode.Units.svdbcode.polar_to_rect(arc.CY, arc.CX, ref y1, ref x1, 1.5707963267948966 - sections[i].StartAngle, radius);
						svdbcode.Units.svdbcode.polar_to_rect(arc.CY, arc.CX, ref y2, ref x2, 1.5707963267948966 - sections[i].EndAngle, radius);
						if (arc.Z1 != Pas_DECL.Units.Pas_DECL.nullreal && arc.Z2 != Pas_DECL.Units.Pas_DECL.nullreal)
						{
							// A section that starts at the arc's start angle is given a distance
							// of 0 directly, because ArcSweep of equal angles returns 2π
							// counterclockwise. Heights are linear in arc distance: with Z1 100,
							// Z2 200, length 20 and a section from 5 to 15, z1 is 125 and z2 is
							// 175.
							double startDistance = sections[i].StartAngle == startAngle ? 0.0 : ArcSweep(startAngle, sections[i].StartAngle, arc.Clockwise) * radius;
							double endDistance = ArcSweep(startAngle, sections[i].EndAngle, arc.Clockwise) * radius;
							if (arcLength != 0.0)
							{
								z1 = arc.Z1 + startDistance / arcLength * (arc.Z2 - arc.Z1);
								z2 = arc.Z1 + endDistance / arcLength * (arc.Z2 - arc.Z1);
							}
							else
							{
								z1 = arc.Z1 + startDistance * (arc.Z2 - arc.Z1);
								z2 = arc.Z1 + endDistance * (arc.Z2 - arc.Z1);
							}
						}
						else
						{
							// If either arc height equals nullreal, both clipped heights are set
							// to 0.
							z1 = 0.0;
							z2 = 0.0;
						}
						// A full-circle section with equal start and end angles becomes one circle
						// entity around the original centre.
						if (arc.SingleArcEdgePoint && sections[i].StartAngle == sections[i].EndAngle && radius > 0.0)
						{
							this.lineworkFile.Entities.Add(new TNFFLineworkCircleEntity((int)arc.Colour, arc.CX, arc.CY, arc.CZ, radius));
						}
						else if (radius > NFFTypes.Units.NFFTypes.kNFFMaxSVLLineworkArcRadius)
						{
							double innerRadius = radius - NFFTypes.Units.NFFTypes.kNFFSVLArcDecompositionTolerance;
							double segmentAngle = 2.0 * Borland.Vcl.Units.Math.ArcCos(innerRadius / radius);
							double sweep = ArcSweep(sections[i].StartAngle, sections[i].EndAngle, arc.Clockwise);
							int segmentCount;
							try
							{
								// The checked cast throws when the ratio overflows a long or is
								// infinite, for example when segmentAngle is 0; the count then
								// falls back to 100.
								segmentCount = (int)(checked((long)(Math.Abs(sweep) / segmentAngle)) + 1L);
							}
							catch (System.Exception)
							{
								segmentCount = 100;
							}
							if (segmentCount == 1)
							{
								this.lineworkFile.Entities.Add(new TNFFLineworkLineEntity((int)arc.Colour, x1, y1, z1, x2, y2, z2));
							}
							else
							{
								// Chord heights step linearly, since j·segmentSweep/sweep equals
								// j/segmentCount. The first and last chords reuse the exact
								// clipped section ends, so the chain meets the cell edge
								// precisely.
								double segmentSweep = sweep / segmentCount;
								for (int j = 0; j < segmentCount; j++)
								{
									double segX1 = 0.0;
									double segY1 = 0.0;
									double segX2 = 0.0;
									double segY2 = 0.0;
									svdbcode.Units.svdbcode.polar_to_rect(arc.CY, arc.CX, ref segY1, ref segX1, 1.5707963267948966 - (sections[i].StartAngle + j * segmentSweep), radius);
									svdbcode.Units.svdbcode.polar_to_rect(arc.CY, arc.CX, ref segY2, ref segX2, 1.5707963267948966 - (sections[i].StartAngle + (j + 1) * segmentSweep), radius);
									double segZ1 = z1 + j * segmentSweep / sweep * (z2 - z1);
									double segZ2 = z1 + (j + 1) * segmentSweep / sweep * (z2 - z1);
									if (j == 0)
									{
										this.lineworkFile.Entities.Add(new TNFFLineworkLineEntity((int)arc.Colour, x1, y1, z1, segX2, segY2, segZ2));
									}
									else if (j == segmentCount - 1)
									{
										this.lineworkFile.Entities.Add(new TNFFLineworkLineEntity((int)arc.Colour, segX1, segY1, segZ1, x2, y2, z2));
									}
									else
									{
										this.lineworkFile.Entities.Add(new TNFFLineworkLineEntity((int)arc.Colour, segX1, segY1, segZ1, segX2, segY2, segZ2));
									}
								}
							}
						}
						else
						{
							// Arcs that need no splitting keep the clipped end points and the
							// original centre and direction.
							this.lineworkFile.Entities.Add(new TNFFLineworkArcEntity((int)arc.Colour, x1, y1, z1, x2, y2, z2, arc.CX, arc.CY, arc.CZ, arc.Clockwise, arc.SingleArcEdgePoint));
						}
						// Runs once per section so each entity added for that section receives the
						// Is3D and height handling.
						ApplyEntityFlags(ref local, this);
					}
					break;
				}
				case TDXFEntityTypes.detText:
				{
					TDXFTextEntity text = DXFEntity as TDXFTextEntity;
					// Text is not clipped; it is kept whole when its alignment point lies inside
					// the closed cell, and its computed extents are stored with it.
					if (this.IncludesPoint(text.AlignX, text.AlignY))
					{
						double minX = 0.0;
						double minY = 0.0;
						double minZ = 0.0;
						double maxX = 0.0;
						double maxY = 0.0;
						double maxZ = 0.0;
						(DXFEntity as TDXFTextEntity).CalculateExtents(ref minX, ref minY, ref minZ, ref maxX, ref maxY, ref maxZ);
						this.lineworkFile.Entities.Add(new TNFFLineworkTextEntity((int)text.Colour, text.AlignX, text.AlignY, text.Z, text.Text, 1.5707963267948966 - text.Orientation, text.Size, text.FontName, text.Styles, text.Format, minX, minY, maxX, maxY));
					}
					break;
				}
				case TDXFEntityTypes.detPolyLine:
				{
					// Consecutive line children that survive clipping are joined into one polygon
					// or polyline entity. The run ends when a child is cut at the cell edge, is
					// the last child, lies fully outside, or is an arc, so a polyline that crosses
					// the cell twice yields two entities.
					TDXFPolyLineEntity polyLine = DXFEntity as TDXFPolyLineEntity;
					local.Entity = null;
					int Count = polyLine.Entities.Count;
					for (int i = 0; i < Count; i++)
					{
						if (polyLine.Entities[i] is TDXFLineEntity)
						{
							TDXFLineEntity line = (TDXFLineEntity)polyLine.Entities[i];
							if (ClipLineWithHeights(this, line.X1, line.Y1, line.X2, line.Y2, line.Z1, line.Z2, ref x1, ref y1, ref x2, ref y2, ref z1, ref z2, ref zeroLength))
							{
								// The entity is created on the first visible segment and added to
								// the list at once, so FinishPolyLine can delete it as the list's
								// last entry.
								if (local.Entity == null)
								{
									if (polyLine.Closed)
									{
										local.Entity = new TNFFLineworkPolygonEntity((int)line.Colour);
									}
									else
									{
										local.Entity = new TNFFLineworkPolyLineEntity((int)line.Colour);
									}
									local.Entity.Is3D = local.IsClosed;
									this.lineworkFile.Entities.Add(local.Entity);
								}
								// The start vertex is skipped when it matches the previous vertex
								// within 0.001, so shared joints are not doubled.
								if (local.Entity.Vertices.Count == 0 || VerticesDiffer(local.Entity.Vertices.Last().X, local.Entity.Vertices.Last().Y, local.Entity.Vertices.Last().Z, x1, y1, z1))
								{
									local.Entity.Vertices.Add(new TNFFLineworkPolyLineVertexEntity(local.Entity, x1, y1, z1, Pas_DECL.Units.Pas_DECL.nullreal));
								}
								// The end vertex is added only when the segment was cut (its
								// clipped end moved by more than 1e-6) or is the last child;
								// otherwise the next segment's start supplies it.
								if (i == polyLine.Entities.Count - 1 || Math.Abs(x2 - line.X2) > 1E-06 || Math.Abs(y2 - line.Y2) > 1E-06)
								{
									if (local.Entity.Vertices.Count > 0 && VerticesDiffer(local.Entity.Vertices.Last().X, local.Entity.Vertices.Last().Y, local.Entity.Vertices.Last().Z, x2, y2, z2))
									{
										local.Entity.Vertices.Add(new TNFFLineworkPolyLineVertexEntity(local.Entity, x2, y2, z2, Pas_DECL.Units.Pas_DECL.nullreal));
									}
									FinishPolyLine(this, ref local);
								}
							}
							else
							{
								FinishPolyLine(this, ref local);
							}
						}
						else
						{
							// Children that are not lines are cast to arcs. Any open run is closed
							// first, with a vertex at the most recent clipped line end, and the
							// arc is then added through a recursive call that uses the same flags.
							TDXFArcEntity arc = (TDXFArcEntity)polyLine.Entities[i];
							if (local.Entity != null)
							{
								local.Entity.Vertices.Add(new TNFFLineworkPolyLineVertexEntity(local.Entity, x2, y2, z2, Pas_DECL.Units.Pas_DECL.nullreal));
								FinishPolyLine(this, ref local);
							}
							this.AddDXFEntity(arc, local.IsClosed, local.IsSmoothed, Is3DAvoidanceZoneEntity);
						}
					}
					break;
				}
			}
			ApplyEntityFlags(ref local, this);
		}

		/// <summary>
		/// Clips against minX, maxX, minY and maxY in that order. At each edge the endpoint beyond
		/// it is moved onto it, and the other coordinate is interpolated from the unclipped ends.
		/// If both ends lie beyond the same edge, the result is false and the remaining edges are
		/// skipped. For a cell 0..500, the line (-100,0)→(100,200) becomes (0,100)→(100,200).
		/// </summary>
		public bool ClipLineToGrid([Extended] double x1, [Extended] double y1, [Extended] double x2, [Extended] double y2, ref double cX1, ref double cY1, ref double cX2, ref double cY2, ref bool ZeroLengthLine)
		{
			cX1 = x1;
			cY1 = y1;
			cX2 = x2;
			cY2 = y2;
			ActiveFlag local = default(ActiveFlag);
			local.IsActive = true;
			// Measured on the unclipped line, so a line of any length that is cut down to a short
			// piece is not flagged.
			ZeroLengthLine = (Borland.Vcl.Units.Math.Hypot(x1 - x2, y1 - y2) < 0.001);
			if (cX1 < (double)this.extentMinX)
			{
				ClipCoordinate(ref local, ref cX1, ref cY1, (double)this.extentMinX, x1, y1, x2, y2, cX2 >= (double)this.extentMinX);
			}
			else if (cX2 < (double)this.extentMinX)
			{
				ClipCoordinate(ref local, ref cX2, ref cY2, (double)this.extentMinX, x2, y2, x1, y1, cX1 >= (double)this.extentMinX);
			}
			if (local.IsActive)
			{
				if (cX1 > (double)this.extentMaxX)
				{
					ClipCoordinate(ref local, ref cX1, ref cY1, (double)this.extentMaxX, x1, y1, x2, y2, cX2 <= (double)this.extentMaxX);
				}
				else if (cX2 > (double)this.extentMaxX)
				{
					ClipCoordinate(ref local, ref cX2, ref cY2, (double)this.extentMaxX, x2, y2, x1, y1, cX1 <= (double)this.extentMaxX);
				}
			}
			if (local.IsActive)
			{
				if (cY1 < (double)this.extentMinY)
				{
					ClipCoordinate(ref local, ref cY1, ref cX1, (double)this.extentMinY, y1, x1, y2, x2, cY2 >= (double)this.extentMinY);
				}
				else if (cY2 < (double)this.extentMinY)
				{
					ClipCoordinate(ref local, ref cY2, ref cX2, (double)this.extentMinY, y2, x2, y1, x1, cY1 >= (double)this.extentMinY);
				}
			}
			if (local.IsActive)
			{
				if (cY1 > (double)this.extentMaxY)
				{
					ClipCoordinate(ref local, ref cY1, ref cX1, (double)this.extentMaxY, y1, x1, y2, x2, cY2 <= (double)this.extentMaxY);
				}
				else if (cY2 > (double)this.extentMaxY)
				{
					ClipCoordinate(ref local, ref cY2, ref cX2, (double)this.extentMaxY, y2, x2, y1, x1, cY1 <= (double)this.extentMaxY);
				}
			}
			return local.IsActive;
		}

		/// <summary>
		/// Index 0 gives the maxY edge, 1 the maxX edge, 2 the minY edge and 3 the minX edge; any
		/// other index leaves the outputs untouched.
		/// </summary>
		public void EdgeCoordinates(int EdgeIndex, ref double EMinX, ref double EMinY, ref double EMaxX, ref double EMaxY)
		{
			int num = EdgeIndex;
			if (num != 0)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num == 1)
						{
							EMinX = (double)this.extentMaxX;
							EMaxX = (double)this.extentMaxX;
							EMinY = (double)this.extentMinY;
							EMaxY = (double)this.extentMaxY;
						}
					}
					else
					{
						EMinX = (double)this.extentMinX;
						EMaxX = (double)this.extentMinX;
						EMinY = (double)this.extentMinY;
						EMaxY = (double)this.extentMaxY;
					}
				}
				else
				{
					EMinX = (double)this.extentMinX;
					EMaxX = (double)this.extentMaxX;
					EMinY = (double)this.extentMinY;
					EMaxY = (double)this.extentMinY;
				}
			}
			else
			{
				EMinX = (double)this.extentMinX;
				EMaxX = (double)this.extentMaxX;
				EMinY = (double)this.extentMaxY;
				EMaxY = (double)this.extentMaxY;
			}
		}

		/// <summary>
		/// Creates the surface file on demand through GetSurfaceFile.
		/// </summary>
		public void AddTriangle(TTTMTriangle Tri, int SurfaceIndex)
		{
			TNFFGridSurfaceFile surfaceFile = this.GetSurfaceFile(SurfaceIndex);
			surfaceFile.AddTriangle(Tri);
		}

		/// <summary>
		/// Writes one file per existing surface, named Location plus gridX x gridY x surfaceIndex;
		/// e.g. Location "out\" with cell 2,3 and surface 1 gives "out\2x3x1.ttm". Location is
		/// joined without a separator, so it must end with one.
		/// </summary>
		public void SaveSurfacesAsTTMFiles([TFileName] string Location)
		{
			FileCtrl.ForceDirectories(Location);
			int Count = this.surfaceFiles.Count;
			for (int i = 0; i < Count; i++)
			{
				TBrimetoTINModel tTM = this.surfaceFiles[i].TTM;
				string fmt = "%s%dx%dx%d.ttm";
				object[] args = new object[]
				{
					Location,
					this.GridIndexX,
					this.GridIndexY,
					this.surfaceFiles[i].SurfaceIndex
				};
				tTM.SaveToFile(SysUtils.Format(fmt, args), 1E-09, 1E-09, true);
			}
		}

		/// <summary>
		/// Empty surface files created by lookups do not count; only linework entities or surfaces
		/// with triangles do.
		/// </summary>
		public bool HasData()
		{
			bool Result = false;
			if (this.lineworkFile.Entities.Count > 0)
			{
				Result = true;
			}
			else
			{
				int Count = this.surfaceFiles.Count;
				for (int i = 0; i < Count; i++)
				{
					if (this.surfaceFiles[i].TTM.Triangles.Count > 0)
					{
						Result = true;
						break;
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Recomputes the extent first so the dump matches the current indices; the finally block
		/// restores the indent even when writing fails.
		/// </summary>
		public void DumpToText(TTextDumpStream Stream)
		{
			this.UpdateExtents();
			Stream.WriteLine(SysUtils.Format("%s", new object[]
			{
				ClassName((object)this.ClassType() as GridClassRef)
			}), false);
			Stream.Indent();
			try
			{
				Stream.WriteRect(this.extentMinX, this.extentMinY, this.extentMaxX, this.extentMaxY, (double)this.extentMinX, (double)this.extentMinY);
				this.surfaceFiles.DumpToText(Stream, this.extentMinX, this.extentMinY);
				this.lineworkFile.DumpToText(Stream, this.extentMinX, this.extentMinY);
			}
			finally
			{
				Stream.Unindent();
			}
		}

		/// <summary>
		/// Free and the class-information members below forward to TObjectHelper, passing this
		/// instance or the given class reference.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ClassReference))]
		public ClassReference ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(GridClassRef Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(GridClassRef Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(GridClassRef Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(GridClassRef Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(GridClassRef Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(GridClassRef Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(GridClassRef Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Writes crossesBoundary into the flag; when it is false the coordinates stay unchanged
		/// and the caller stops clipping. When the segment barely moves along the clipped axis
		/// (less than 1e-6), the other coordinate is copied rather than divided by nearly zero.
		/// </summary>
		private static void ClipCoordinate([In] ref ActiveFlag flag, ref double clippedCoord, ref double otherCoord, [Extended] double boundary, [Extended] double fromCoord, [Extended] double fromOther, [Extended] double toCoord, [Extended] double toOther, bool crossesBoundary)
		{
			flag.IsActive = crossesBoundary;
			if (flag.IsActive)
			{
				clippedCoord = boundary;
				if (Math.Abs(toCoord - fromCoord) < 1E-06)
				{
					otherCoord = fromOther;
					return;
				}
				otherCoord = fromOther + (boundary - fromCoord) * (toOther - fromOther) / (toCoord - fromCoord);
			}
		}

		/// <summary>
		/// Clockwise sweeps come out negative; counterclockwise sweeps are 2π minus the difference.
		/// Start 1.0 and end 0.5 give −0.5 clockwise and about 5.783 counterclockwise; equal angles
		/// give 0 and 2π.
		/// </summary>
		private static double ArcSweep(double startAngle, double endAngle, bool clockwise)
		{
			double sweep = AngleDifference(startAngle, endAngle);
			if (!clockwise)
			{
				sweep = 6.2831853071795862 - sweep;
			}
			else
			{
				sweep = -sweep;
			}
			return sweep;
		}

		/// <summary>
		/// Returns first minus second, wrapped by 2π when second is larger; e.g. first 0.5 and
		/// second 1.0 give about 5.783.
		/// </summary>
		private static double AngleDifference(double firstAngle, double secondAngle)
		{
			double result;
			if (secondAngle > firstAngle)
			{
				result = 6.2831853071795862 - secondAngle + firstAngle;
			}
			else
			{
				result = firstAngle - secondAngle;
			}
			return result;
		}

		/// <summary>
		/// Clipped heights are interpolated by plan distance from the original start to each
		/// clipped end over the full length. For (0,0) at height 10 to (10,0) at height 20, clipped
		/// to x from 2 to 6, the heights are 12 and 16. Zero-length lines keep their own heights,
		/// and a nullreal height sets both to 0.
		/// </summary>
		private static bool ClipLineWithHeights([In] TNFFGrid grid, [In] double x1, [In] double y1, [In] double x2, [In] double y2, [In] double z1, [In] double z2, ref double cX1, ref double cY1, ref double cX2, ref double cY2, ref double cZ1, ref double cZ2, ref bool zeroLength)
		{
			bool clipped = grid.ClipLineToGrid(x1, y1, x2, y2, ref cX1, ref cY1, ref cX2, ref cY2, ref zeroLength);
			if (clipped)
			{
				if (z1 != Pas_DECL.Units.Pas_DECL.nullreal && z2 != Pas_DECL.Units.Pas_DECL.nullreal)
				{
					if (!zeroLength)
					{
						double length = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
						double dx1 = x1 - cX1;
						double dy1 = y1 - cY1;
						double startDistance = Math.Sqrt(dx1 * dx1 + dy1 * dy1);
						double dx2 = x1 - cX2;
						double dy2 = y1 - cY2;
						double endDistance = Math.Sqrt(dx2 * dx2 + dy2 * dy2);
						cZ1 = z1 + startDistance / length * (z2 - z1);
						cZ2 = z1 + endDistance / length * (z2 - z1);
					}
					else
					{
						cZ1 = z1;
						cZ2 = z2;
					}
				}
				else
				{
					cZ1 = 0.0;
					cZ2 = 0.0;
				}
			}
			return clipped;
		}

		/// <summary>
		/// Acts on whatever entity is currently last in the linework list.
		/// </summary>
		private static void ApplyEntityFlags([In] ref PolyLineState state, [In] TNFFGrid grid)
		{
			if (grid.lineworkFile.Entities.Count != 0)
			{
				grid.lineworkFile.Entities.Last().Is3D = state.IsClosed;
				if (state.IsSmoothed && !grid.lineworkFile.Entities.Last().HasValidHeight())
				{
					grid.lineworkFile.Entities.Delete(grid.lineworkFile.Entities.Count - 1);
				}
			}
		}

		/// <summary>
		/// Points 0.001 or more apart in plan differ. Closer points differ only when both heights
		/// are present and differ by more than 0.001.
		/// </summary>
		private static bool VerticesDiffer([In] double x1, [In] double y1, [In] double z1, [In] double x2, [In] double y2, [In] double z2)
		{
			bool flag = Borland.Vcl.Units.Math.Hypot(x1 - x2, y1 - y2) >= 0.001;
			if (!flag)
			{
				int num3;
				if (z2 != Pas_DECL.Units.Pas_DECL.nullreal && z1 != Pas_DECL.Units.Pas_DECL.nullreal)
				{
					if (Math.Abs(z2 - z1) > 0.001)
					{
						num3 = 1;
					}
					else
					{
						num3 = 0;
					}
				}
				else
				{
					num3 = 0;
				}
				flag = (num3 != 0);
			}
			return flag;
		}

		/// <summary>
		/// A run with fewer than two vertices is removed as the list's last entry. Clearing Entity
		/// makes the next visible segment start a new entity.
		/// </summary>
		private static void FinishPolyLine([In] TNFFGrid grid, [In] ref PolyLineState state)
		{
			if (state.Entity != null)
			{
				if (state.Entity.Vertices.Count < 2)
				{
					grid.lineworkFile.Entities.Delete(grid.lineworkFile.Entities.Count - 1);
					state.Entity = null;
					return;
				}
				state.Entity = null;
				ApplyEntityFlags(ref state, grid);
			}
		}
	}
}
