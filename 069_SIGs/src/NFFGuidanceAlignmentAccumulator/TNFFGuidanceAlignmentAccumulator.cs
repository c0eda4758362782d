/*
 * Collects guidance alignments from a sequence of calls. StartAlignment opens an alignment.
 * AddLine, AddArc and a StartSmoothedPolyline/AddSmoothedPolylinePoint/EndSmoothedPolyline run add
 * geometry to it. EndAlignment moves it into two parallel lists, which are read back through
 * NamedGuidanceIDs and GuidanceAlignments. Until then the open alignment, its named guidance ID
 * and any open smoothed polyline are held in fields. Each building method returns false instead of
 * throwing on a rejected call, and that false result also discards the open alignment.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace NFFGuidanceAlignmentAccumulator
{
	[TUnitName("NFFGuidanceAlignmentAccumulator")]
	public partial class TNFFGuidanceAlignmentAccumulator : MivaDex.IGuidanceAlignmentAccumulator, IDisposable
	{
		#region Fields
	
		/// <summary>
		/// Named guidance IDs of finished alignments; entry i pairs with entry i of
		/// GuidanceAlignmentList, because EndAlignment adds to both lists together.
		/// </summary>
		internal NFF.TNFFNamedGuidanceIDList GuidanceIdList;
		internal NFFLinework.TNFFGuidableAlignmentEntityList GuidanceAlignmentList;
		/// <summary>
		/// True between a successful StartAlignment and the EndAlignment or failed call that closes
		/// it; every building method checks it first.
		/// </summary>
		internal bool IsAlignmentOpen;
		internal NFF.TNFFNamedGuidanceID CurrentNamedGuidanceId;
		internal NFFLinework.TNFFGuidableAlignmentEntity CurrentAlignment;
		internal NFFLinework.TNFFLineworkSmoothedPolyLineEntity CurrentPolyLine;
		/// <summary>
		/// Lower bound for the next smoothed-polyline station; StartAlignment resets it to -1e+307
		/// so the first point is never rejected as too close.
		/// </summary>
		internal double LastStation;
		#endregion
		
		#region Constants
		/// <summary>
		/// These masks go into different fields: the first two into the named guidance ID's Flags,
		/// the last into the alignment's HeaderFlags, so the shared value 2 does not clash.
		/// </summary>
		private const byte kHasGuidanceAlignmentFlag = 2;
		private const byte kMasterAlignmentGuidanceIdFlag = 1;
		private const byte kIsMasterAlignmentHeaderFlag = 2;
		#endregion
		
		#region Protected members
		protected internal bool Disposed_;
		
		/// <summary>
		/// Counts only finished alignments; an open one is not in the list until EndAlignment
		/// succeeds.
		/// </summary>
		protected internal bool IsAnythingAccumulated()
		{
		    bool Result;
		    
			Result = ((TList)GuidanceIdList).Count > 0;
		    return Result;
		}
		/// <summary>
		/// A station is rejected only if it falls more than a tenth of kMinStationIncrement below
		/// LastStation: with LastStation = S + k after a point at S, the next point needs at least
		/// S + 0.9k, and exactly S + 0.9k passes.
		/// </summary>
		protected internal bool StationTooCloseToLastStation(double StartStation)
		{
			bool Result;
			
			Result = StartStation + NFFGuidanceAlignmentAccumulator.Units.NFFGuidanceAlignmentAccumulator.kMinStationIncrement / 10 < LastStation;
		    return Result;
		}
		/// <summary>
		/// Frees only the pieces not yet handed to the lists, since EndAlignment nulls its
		/// references after adding them; the object temporaries exist because FreeAndNil takes a
		/// ref object, and casting the nulled temp back sets each field to null.
		/// </summary>
		protected internal void ClearCurrentAlignment()
		{
			IsAlignmentOpen = false;
		    object _temp1 = CurrentNamedGuidanceId;
		    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp1);
		    CurrentNamedGuidanceId = _temp1 as NFF.TNFFNamedGuidanceID;
		    
			object _temp2 = CurrentAlignment;
		    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp2);
		    CurrentAlignment = _temp2 as NFFLinework.TNFFGuidableAlignmentEntity;
		    
			object _temp3 = CurrentPolyLine;
		    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp3);
		    CurrentPolyLine = _temp3 as NFFLinework.TNFFLineworkSmoothedPolyLineEntity;
		}
		#endregion
		public TNFFGuidanceAlignmentAccumulator()
		{
			GuidanceIdList = new NFF.TNFFNamedGuidanceIDList();
			GuidanceAlignmentList = new NFFLinework.TNFFGuidableAlignmentEntityList(null);
			IsAlignmentOpen = false;
		}
		
		/// <summary>
		/// Disposed_ turns a second call into a no-op, so the lists are freed once; lists obtained
		/// from NamedGuidanceIDs or GuidanceAlignments must not be used afterwards.
		/// </summary>
		public virtual void Dispose()
		{
			if (!(Disposed_))
			{
				ClearCurrentAlignment();
				((TList)GuidanceIdList).Free();
				((TList)GuidanceAlignmentList).Free();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Unlike Dispose, keeps the list objects so the accumulator can be reused.
		/// </summary>
		public void Clear()
		{
			ClearCurrentAlignment();
			((TList)GuidanceIdList).Clear();
			((TList)GuidanceAlignmentList).Clear();
		}
		
		/// <summary>
		/// Rejected while another alignment is open, and for a master alignment with a nonzero
		/// offset; either rejection also discards the alignment already open, through the finally
		/// block.
		/// </summary>
		public bool StartAlignment([In] string AlignmentName, bool MasterAlignment, double Offset)
		{
			bool Result = false;
			
			try
			{
				if (IsAlignmentOpen)
				{
					return false;
				}
				
				if (MasterAlignment && Offset != 0f)
				{
					return false;
				}
				
				IsAlignmentOpen = true;
				CurrentNamedGuidanceId = new NFF.TNFFNamedGuidanceID();
				
				CurrentNamedGuidanceId.Flags = (byte)(CurrentNamedGuidanceId.Flags | kHasGuidanceAlignmentFlag);
				
				CurrentNamedGuidanceId.StartOffset = Offset;
				CurrentAlignment = new NFFLinework.TNFFGuidableAlignmentEntity(null);
				CurrentNamedGuidanceId.GuidanceAlignment = CurrentAlignment;
				
				
				string LToBeType;
				// A master alignment is always named "Master Alignment", whatever name is passed.
				// An offset alignment gets a sign prefix unless its name already starts with one:
				// Offset -1.5 with "CL" gives "-CL", while Offset 2 with "+CL" stays "+CL". A zero
				// offset or an empty name keeps the name as given.
				if (MasterAlignment)
				{
				    CurrentNamedGuidanceId.Flags = (byte)(CurrentNamedGuidanceId.Flags | kMasterAlignmentGuidanceIdFlag);
				    CurrentAlignment.HeaderFlags = (byte)(CurrentAlignment.HeaderFlags | kIsMasterAlignmentHeaderFlag);
				    LToBeType = "Master Alignment";
				}
				else if (Offset != 0 && !string.IsNullOrEmpty(AlignmentName) && "-+".IndexOf(AlignmentName[0]) < 0)
				{
				    if (Offset < 0)
				    {
				        LToBeType = string.Concat("-", AlignmentName);
				    }
				    else
				    {
				        LToBeType = string.Concat("+", AlignmentName);
				    }
				}
				else
				{
				    LToBeType = AlignmentName;
				}
				
				CurrentNamedGuidanceId.Name = LToBeType;
				
				// Far below any real station, so the first smoothed-polyline point passes
				// StationTooCloseToLastStation.
				LastStation = -1e+307;
				Result = true;
			}
			finally
			{
				if (!(Result))
				{
					ClearCurrentAlignment();
				}
			}
			
		    return Result;
		}
		
		/// <summary>
		/// Fails, and discards the alignment, if none is open, if an open smoothed polyline cannot
		/// be closed, or if no entity was added.
		/// </summary>
		public bool EndAlignment()
		{
			bool Result = false;
			
			try
			{
				if (!(IsAlignmentOpen))
				{
					return false;
				}
				
				// A smoothed polyline still open is closed into the alignment first; if that
				// fails the alignment has already been discarded.
				if (CurrentPolyLine != null && !EndSmoothedPolyline())
				{
					return false;
				}
				
				if (((TList)CurrentAlignment.Entities).Count == 0)
				{
					return false;
				}
				
				// The station range is copied to the guidance ID only now, after every entity is
				// in the alignment.
				CurrentNamedGuidanceId.StartStation = CurrentAlignment.StartStation;
				CurrentNamedGuidanceId.EndStation = CurrentAlignment.EndStation;
				
				((TList)GuidanceIdList).Add(CurrentNamedGuidanceId);
				((TList)GuidanceAlignmentList).Add(CurrentAlignment);
				
				// Ownership has passed to the lists; clearing these references keeps
				// ClearCurrentAlignment from freeing them.
				CurrentNamedGuidanceId = null;
				CurrentAlignment = null;
				IsAlignmentOpen = false;
				Result = true;
			}
			finally
			{
				if (!(Result))
				{
					ClearCurrentAlignment();
				}
			}
			
		    return Result;
		}
		
		/// <summary>
		/// Builds a two-vertex polyline with no elevation, and the end station is the start plus
		/// the segment length: from station 100, the line (0,0)-(3,4) ends at 105. Rejected while a
		/// smoothed polyline is open.
		/// </summary>
		public bool AddLine(double StartStation, double x1, double y1, double x2, double y2)
		{
			double LXDelta, LYDelta, EndStation;
			NFFLinework.TNFFLineworkPolyLineEntity LLinePolyLine;
			bool Result = false;
			
			try
			{
				if (!(IsAlignmentOpen))
				{
					return false;
				}
				
				if (CurrentPolyLine != null)
				{
					return false;
				}
				
				LLinePolyLine = new NFFLinework.TNFFLineworkPolyLineEntity(7);
				LLinePolyLine.Vertices.Add(new NFFLinework.TNFFLineworkPolyLineVertexEntity(LLinePolyLine, x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, StartStation));
				
				
				LXDelta = x2 - x1;
				LYDelta = y2 - y1;
				EndStation = StartStation + Borland.Delphi.Units.System.Sqrt(LXDelta * LXDelta + LYDelta * LYDelta);
				
				LLinePolyLine.Vertices.Add(new NFFLinework.TNFFLineworkPolyLineVertexEntity(LLinePolyLine, x2, y2, Pas_DECL.Units.Pas_DECL.nullreal, EndStation));
				
				((TList)CurrentAlignment.Entities).Add(LLinePolyLine);
				
				// Master alignments advance LastStation to the alignment's end; others set it one
				// kMinStationIncrement past the alignment's start.
				if (CurrentAlignment.IsMasterAlignment())
				{
				    LastStation = CurrentAlignment.EndStation;
				}
				else
				{
				    LastStation = CurrentAlignment.StartStation + NFFGuidanceAlignmentAccumulator.Units.NFFGuidanceAlignmentAccumulator.kMinStationIncrement;
				}
				Result = true;
			}
			finally
			{
				if (!(Result))
				{
					ClearCurrentAlignment();
				}
			}
			
		    return Result;
		}
		
		/// <summary>
		/// Unlike AddLine, only the start station is set here; the arc is built from its end
		/// points, centre and direction, with no elevations. Rejected while a smoothed polyline is
		/// open.
		/// </summary>
		public bool AddArc(double StartStation, double x1, double y1, double x2, double y2, double xC, double yC, bool isClockwise)
		{
			bool Result = false;
			
			try
			{
				if (!(IsAlignmentOpen))
				{
					return false;
				}
				
				if (CurrentPolyLine != null)
				{
					return false;
				}
				
				NFFLinework.TNFFLineworkArcEntity LArc;
				LArc = new NFFLinework.TNFFLineworkArcEntity(7, x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, x2, y2, Pas_DECL.Units.Pas_DECL.nullreal, xC, yC, Pas_DECL.Units.Pas_DECL.nullreal, isClockwise, false);
				
				LArc.StartStation = StartStation;
				((TList)CurrentAlignment.Entities).Add(LArc);
				
				if (CurrentAlignment.IsMasterAlignment())
				{
				    LastStation = CurrentAlignment.EndStation;
				}
				else
				{
				    LastStation = CurrentAlignment.StartStation + NFFGuidanceAlignmentAccumulator.Units.NFFGuidanceAlignmentAccumulator.kMinStationIncrement;
				}
				Result = true;
			}
			finally
			{
				if (!(Result))
				{
					ClearCurrentAlignment();
				}
			}
			
		    return Result;
		}
		
		/// <summary>
		/// Opens a smoothed polyline with its first vertex, and nothing reaches the alignment until
		/// EndSmoothedPolyline. This first station is not checked against LastStation.
		/// </summary>
		public bool StartSmoothedPolyline(double Station, double x1, double y1, double TrailingAzimuth)
		{
			bool Result = false;
			
			try
			{
				if (!(IsAlignmentOpen))
				{
					return false;
				}
				
				if (CurrentPolyLine != null)
				{
					return false;
				}
				
				CurrentPolyLine = new NFFLinework.TNFFLineworkSmoothedPolyLineEntity(7);
				CurrentPolyLine.Vertices.Add(new NFFLinework.TNFFLineworkSmoothedPolyLineVertexEntity(CurrentPolyLine, x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, Station, TrailingAzimuth));
				
				LastStation = Station + NFFGuidanceAlignmentAccumulator.Units.NFFGuidanceAlignmentAccumulator.kMinStationIncrement;
				Result = true;
			}
			finally
			{
				if (!(Result))
				{
					ClearCurrentAlignment();
				}
			}
			
		    return Result;
		}
		
		/// <summary>
		/// Each vertex must pass StationTooCloseToLastStation, then moves LastStation to its
		/// station plus kMinStationIncrement; a rejected point discards the whole alignment.
		/// </summary>
		public bool AddSmoothedPolylinePoint(double Station, double x1, double y1, double TrailingAzimuth)
		{
			bool Result = false;
			
			try
			{
				if (!(IsAlignmentOpen))
				{
					return false;
				}
				
				if (CurrentPolyLine == null)
				{
					return false;
				}
				
				if (StationTooCloseToLastStation(Station))
				{
					return false;
				}
				
				CurrentPolyLine.Vertices.Add(new NFFLinework.TNFFLineworkSmoothedPolyLineVertexEntity(CurrentPolyLine, x1, y1, Pas_DECL.Units.Pas_DECL.nullreal, Station, TrailingAzimuth));
				
				LastStation = Station + NFFGuidanceAlignmentAccumulator.Units.NFFGuidanceAlignmentAccumulator.kMinStationIncrement;
				Result = true;
			}
			finally
			{
				if (!(Result))
				{
					ClearCurrentAlignment();
				}
			}
			
		    return Result;
		}
		
		/// <summary>
		/// Needs at least two vertices. Before ProcessPolyLine runs, the polyline takes the
		/// alignment's header flags, so a master flag carries over.
		/// </summary>
		public bool EndSmoothedPolyline()
		{
			bool Result = false;
			
			try
			{
				if (!(IsAlignmentOpen))
				{
					return false;
				}
				
				if (CurrentPolyLine == null)
				{
					return false;
				}
				
				if (((TList)CurrentPolyLine.Vertices).Count < 2)
				{
					return false;
				}
				
				CurrentPolyLine.HeaderFlags = CurrentAlignment.HeaderFlags;
				CurrentPolyLine.ProcessPolyLine();
				
				// If the alignment already ends with a smoothed polyline that accepts this one
				// through Concatenate, the new polyline is freed and the merged entity's end
				// becomes LastStation; otherwise the new polyline is appended below.
				if (((TList)CurrentAlignment.Entities).Count > 0 && CurrentAlignment.Entities.Last().ElementType == NFFTypes.TNFFLineWorkElementType.kNFFLineWorkSmoothedPolyLineElement && ((NFFLinework.TNFFLineworkSmoothedPolyLineEntity)CurrentAlignment.Entities.Last()).Concatenate(CurrentPolyLine))
				{
					
					object _temp4 = CurrentPolyLine;
				    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _temp4);
				    CurrentPolyLine = _temp4 as NFFLinework.TNFFLineworkSmoothedPolyLineEntity;
					LastStation = CurrentAlignment.Entities.Last().EndStation;
				}
				
				if (CurrentPolyLine != null)
				{
					((TList)CurrentAlignment.Entities).Add(CurrentPolyLine);
					LastStation = CurrentAlignment.Entities.Last().EndStation;
				}
				Result = true;
			}
			finally
			{
				if (!(Result))
				{
					ClearCurrentAlignment();
				}
				
				// Runs on success too, because the polyline is now owned by the alignment or
				// already freed, so the field must not keep it.
				CurrentPolyLine = null;
			}
			
		    return Result;
		}
		/// <summary>
		/// Returns the accumulator's own list, which Dispose frees.
		/// </summary>
		[Browsable(false)]
		public NFF.TNFFNamedGuidanceIDList NamedGuidanceIDs
		{
			get
			{
				var Result = default(NFF.TNFFNamedGuidanceIDList);
				
				Result = GuidanceIdList;
				return Result;
			}
		}
		[Browsable(false)]
		public NFFLinework.TNFFGuidableAlignmentEntityList GuidanceAlignments
		{
			get
			{
				var Result = default(NFFLinework.TNFFGuidableAlignmentEntityList);
				
				Result = GuidanceAlignmentList;
				return Result;
			}
		}
		#region Object helpers
		/// <summary>
		/// These helpers forward to TObjectHelper, passing either this instance or the class
		/// reference.
		/// </summary>
		public void Free()
		{
			
			Borland.Delphi.TObjectHelper.Free((object)this);
		}
		
		[return: TAliasType(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{return Borland.Delphi.TObjectHelper.ClassType((object)this);}
		
		[TMethod(TMethodKind.Class)]
		public static string ClassName(TNFFGuidanceAlignmentAccumulator.ke Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);
		}
		
		[TMethod(TMethodKind.Class)]
		public static bool ClassNameIs(TNFFGuidanceAlignmentAccumulator.ke Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);
		}
		
		[TMethod(TMethodKind.Class)]
		[return: TAliasType(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TNFFGuidanceAlignmentAccumulator.ke Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);
		}
		
		[TMethod(TMethodKind.Class)]
		public static System.Type ClassInfo(TNFFGuidanceAlignmentAccumulator.ke Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);
		}
		
		[TMethod(TMethodKind.Class)]
		public static bool InheritsFrom(TNFFGuidanceAlignmentAccumulator.ke Self, Borland.Delphi.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);
		}
		
		[TMethod(TMethodKind.Class)]
		public static MemberInfo MethodAddress(TNFFGuidanceAlignmentAccumulator.ke Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);
		}
		
		[TMethod(TMethodKind.Class)]
		public static string MethodName(TNFFGuidanceAlignmentAccumulator.ke Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);
		}
		
		
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
		
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion
		
		#region frm initialization
		/// <summary>
		/// Runs the unit class's static constructor before this type is first used, so unit-level
		/// values such as kMinStationIncrement are set.
		/// </summary>
		static TNFFGuidanceAlignmentAccumulator()
		{
		    RuntimeHelpers.RunClassConstructor(typeof(NFFGuidanceAlignmentAccumulator.Units.NFFGuidanceAlignmentAccumulator).TypeHandle);
		}
		#endregion
	}
}
