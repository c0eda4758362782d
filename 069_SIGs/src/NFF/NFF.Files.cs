/*
 * Holds the surfaces of an NFF file as a typed object list, and reads, writes and text-dumps them.
 * TNFFSurfaceList narrows the inherited list methods to TNFFSurface, numbers surfaces that arrive
 * without an ID, and finds surfaces by name. LoadFromStream and SaveToStream share one record
 * layout: a 16-bit count, then for each surface an optional flag byte, a 16-bit ID, an optional
 * 16-bit reference ID and a wide-string name. The optional fields are present only when the owning
 * file's FileVersion is V2 or later. Each TNFFSurface creates its own boundary linework, which
 * Dispose frees.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace NFF {
    [Borland.Delphi.TUnitNameAttribute("NFF")]
    public class TNFFSurfaceList : TObjectList {
			/// <summary>
			/// Owner handed to each surface that LoadFromStream creates.
			/// </summary>
			internal TNFFFile Owner;

			public TNFFSurface First() {
				TNFFSurface Result;
				
				Result = base.First() as TNFFSurface;
				return Result;
			}
			
			public TNFFSurface Last() {
				TNFFSurface Result;
				
				Result = base.Last() as TNFFSurface;
				return Result;
			}
			
			/// <summary>
			/// Appends first, then, if the ID is -1, gives the surface one more than the largest ID
			/// now in the list; the new item's own -1 never wins the scan. For example, with IDs 0
			/// and 3 present the new surface gets 4, and on an empty list it gets 0. IDs other than
			/// -1 are kept as given, and duplicates are not checked.
			/// </summary>
			public int Add(TNFFSurface Value) {
				int Result;
				int i, MaxID;
				
				Result = base.Add(Value);
				if (Value.ID == -1) {
					MaxID = -1;
					for (i = 0; i != Count; i ++) {
						if (this[i].ID > MaxID) {
							MaxID = this[i].ID;
						}
					}
					Value.ID = MaxID + 1;
				}
				return Result;
			}
			
			/// <summary>
			/// Both sides are upper-cased, so the match ignores case; the first match is returned,
			/// or null if none matches.
			/// </summary>
			public TNFFSurface Locate(String AName) {
				TNFFSurface Result;
				int i;
				
				AName = SysUtils.AnsiUpperCase(AName);
				for (i = 0; i != Count; i ++) {
					if (SysUtils.AnsiUpperCase(this[i].Name)==AName) {
						Result = this[i];
						return Result;
					}
				}
				Result = null;
				return Result;
			}
			
            protected internal TNFFSurface Get(int Index)
			{
				TNFFSurface Result;
				
				Result = base.Get(Index) as TNFFSurface;
				return Result;
			}
			
            protected internal void Put(int Index, [In()] TNFFSurface Value)
			{
				base.Put(Index, Value);
			}
			
			/// <summary>
			/// Must mirror LoadFromStream field for field. The version test reads each surface's
			/// own Owner, not the list's. IDs are cast to 16 bits, so a reference ID of -1 is
			/// written as 65535, which the loader turns back into -1.
			/// </summary>
			protected internal void SaveToStream(TStream Stream) {
				TNFFSurface Surface;
				ushort U16;
				byte U8;
				int i;
				
				U16 = (ushort)(Count);
				Stream.Write(U16,2);
				for (i = 0; i <= Count - 1; i ++) {
					Surface = this[i];
					if (Surface.Owner.FileVersion >= NFFVersion.V2){
						U8 = Surface.FlagBits;
						Stream.Write(U8,1);
					}
					U16 = (ushort)(Surface.ID);
					Stream.Write(U16,2);
					if (Surface.Owner.FileVersion >= NFFVersion.V2) {
						U16 = (ushort)(Surface.ReferenceSurfaceID);
						Stream.Write(U16,2);
					}
					StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream,Surface.Name);
				}
			}
 
			/// <summary>
			/// Appends to any surfaces already in the list rather than replacing them. Each read
			/// checks the byte count and throws EStreamError naming the shortfall; for example,
			/// reading 1 of 2 bytes gives "1 too few bytes read from stream".
			/// </summary>
			protected internal void LoadFromStream(TStream Stream) {
				int U32_bytesRead;
				ushort U16 = 0;
				TNFFSurface Surface;
				int J;
				int i, MaxJ;
				byte U8 = 0;


				U32_bytesRead = Stream.Read(ref U16, 2);
				if (U32_bytesRead < 2) {
					throw new EStreamError(SysUtils.Format("%d too few bytes read from stream",new object[] {(2 - U32_bytesRead)}));
				}
				J = U16;
				for (i = 1, MaxJ = J; i <= MaxJ; i ++) {
					// The new surface starts with ID -1, so Add gives it a provisional ID; the ID
					// read below then overwrites it.
					Add(new TNFFSurface(Owner));
					// Add appends, so Last is the surface just created.
					Surface = Last();
					// For files before V2, flags stay 0 and the reference ID stays -1, as set by
					// the constructor.
					if (Surface.Owner.FileVersion >= NFFVersion.V2) {
						U32_bytesRead = Stream.Read(ref U8, 1);
						if (U32_bytesRead < 1) {
							throw new EStreamError(SysUtils.Format("%d too few bytes read from stream",new object[] {(1 - U32_bytesRead)}));
						}
						Surface.FlagBits = U8;
					}
					U32_bytesRead = Stream.Read(ref U16, 2);
					if (U32_bytesRead < 2) {
						throw new EStreamError(SysUtils.Format("%d too few bytes read from stream",new object[] {(2 - U32_bytesRead)}));
					}
					Surface.ID = U16;
					if (Surface.Owner.FileVersion >= NFFVersion.V2) {
						U32_bytesRead = Stream.Read(ref U16, 2);
						if (U32_bytesRead < 2) {
							throw new EStreamError(SysUtils.Format("%d too few bytes read from stream",new object[] {(2 - U32_bytesRead)}));
						}
						Surface.ReferenceSurfaceID = (U16 == ushort.MaxValue) ? -1 : U16;
					}
					Surface.Name = StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream);
				}
			}
			
			protected internal void DumpToText(NFFTypes.TTextDumpStream Stream) {
				int i;
				
				Stream.WriteLine(SysUtils.Format("%s; Count=%d",new object[] {TObjectHelper.ClassName(TObjectHelper.ClassType(this)),Count}), false);
				// Unindent runs in the finally block, so the indentation stays balanced even if a
				// surface's dump throws.
				Stream.Indent();
				try {
					for (i = 0; i <= Count - 1; i ++) {
						this[i].DumpToText(Stream);
					}
				}
				finally {
					Stream.Unindent();
				}
			}
			
			public TNFFSurfaceList(TNFFFile AOwner) {
				Owner = AOwner;
			}
			
			/// <summary>
			/// Runs the class constructor of NFF.Units.NFF before this type is first used.
			/// </summary>
			static TNFFSurfaceList() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFF.Units.NFF).TypeHandle);
			}
			
			/// <summary>
			/// Reads go through Get, whose as-cast yields null for an item that is not a
			/// TNFFSurface.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			[System.Runtime.CompilerServices.IndexerName("Items")]
			public TNFFSurface this[int Index] {
				get {
					TNFFSurface Result;
					
					Result = Get(Index);
					return Result;
				}
				[param: In()]
				set {
					Put(Index,value);
				}
			}

        }

        [Borland.Delphi.TUnitNameAttribute("NFF")]
		public partial class TNFFSurface : IDisposable {
			internal TNFFFile Owner;
			internal String SurfaceName;
			internal TNFFGridLineworkFile BoundaryLinework;
			internal byte FlagBits;
			internal int SurfaceId;
			internal int ReferenceId;
			protected internal bool Disposed_;
		    [Browsable(false)]
		    public String Name  {
                get { var Result = SurfaceName; return Result; }
                set { SurfaceName = value; }
            }

		    [Browsable(false)]
		    public int ID {
		        get { var Result = SurfaceId; return Result;}
		        set { SurfaceId = value; }
		    }

		    [Browsable(false)]
		    public int ReferenceSurfaceID {
		        get { var Result = ReferenceId; return Result; }
		        set { ReferenceId = value; }
		    }

		    [Browsable(false)]
		    public TNFFGridLineworkFile Boundary {
		        get {var Result = BoundaryLinework; return Result; }
		    }

		    [Browsable(false)]
		    public byte Flags {
		        get { var  Result = FlagBits; return Result; }
		        set { FlagBits = value; }
		    }

			static TNFFSurface() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFF.Units.NFF).TypeHandle);
			}

			/// <summary>
			/// Leaves Owner and the boundary null and the ID, reference ID and flags at 0, so none
			/// of the defaults of the owner constructor apply.
			/// </summary>
			public TNFFSurface() {
			}

			/// <summary>
			/// The defaults matter to the list: ID -1 triggers automatic numbering in
			/// TNFFSurfaceList.Add, and a reference ID of -1 is saved as 65535. This surface owns
			/// the boundary linework and frees it in Dispose.
			/// </summary>
			public TNFFSurface(TNFFFile AOwner) {
				Owner = AOwner;
				SurfaceName = "";
				SurfaceId = -1;
				ReferenceId = -1;
				BoundaryLinework = new TNFFGridLineworkFile(Owner);
				FlagBits = 0;
			}
			
			public TNFFSurface(TNFFFile AOwner, String AName) : this(AOwner){
				SurfaceName = AName;
			}
			
			/// <summary>
			/// The chain runs the owner constructor and then the name constructor first, so these
			/// values replace their defaults.
			/// </summary>
			public TNFFSurface(TNFFFile AOwner, String AName, int AID, int AReferenceSurfaceID, byte AFlags) : this(AOwner,AName){
				SurfaceId = AID;
				ReferenceId = AReferenceSurfaceID;
				FlagBits = AFlags;
			}
			
			/// <summary>
			/// Disposed_ makes any later call do nothing, so the boundary is freed at most once.
			/// </summary>
			public virtual void Dispose() {
				if (!Disposed_) {
					if (BoundaryLinework!=null){
						BoundaryLinework.Free();
					}
					Disposed_ = true;
				}
			}
			
			public void DumpToText(NFFTypes.TTextDumpStream Stream) {
				String S;
				
				// The suffix only shows that the version carries flags; the flag value itself is
				// not printed.
				S = SysUtils.Format("%s ID: %d; Ref. Surface ID: %d; Name: %s",new object[] {ClassName(TObjectHelper.ClassType(this) as TNFFSurface.SurfaceClass),ID,ReferenceSurfaceID,Name});
				if (Owner.FileVersion >= NFFVersion.V2) {
					S += " (Has Flags)";
				}
				Stream.WriteLine(S, false);
			}
			
			public void Free() {
				TObjectHelper.Free(this);
			}
			
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
			public Borland.Delphi.ClassReference ClassType() {
				return TObjectHelper.ClassType(this);
			}
			
			/// <summary>
			/// These static class helpers each forward to TObjectHelper with the given class
			/// reference.
			/// </summary>
			[Borland.Delphi.TMethodAttribute(0x0004)]
			public static String ClassName(TNFFSurface.SurfaceClass Self) {
				return TObjectHelper.ClassName(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(0x0004)]
			public static bool ClassNameIs(TNFFSurface.SurfaceClass Self, [In()] String Name) {
				return TObjectHelper.ClassNameIs(Self, Name);
			}
			
			[Borland.Delphi.TMethodAttribute(0x0004)]
			[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
			public static Borland.Delphi.ClassReference ClassParent(TNFFSurface.SurfaceClass Self) {
				return TObjectHelper.ClassParent(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(0x0004)]
			public static System.Type ClassInfo(TNFFSurface.SurfaceClass Self) {
				return TObjectHelper.ClassInfo(Self);
			}
			
			[Borland.Delphi.TMethodAttribute(0x0004)]
			public static bool InheritsFrom(TNFFSurface.SurfaceClass Self, Borland.Delphi.ClassReference AClass) {
				return TObjectHelper.InheritsFrom(Self, AClass);
			}
			
			[Borland.Delphi.TMethodAttribute(0x0004)]
			public static System.Reflection.MemberInfo MethodAddress(TNFFSurface.SurfaceClass Self, [In()] String AName) {
				return TObjectHelper.MethodAddress(Self, AName);
			}
			
			[Borland.Delphi.TMethodAttribute(0x0004)]
			public static String MethodName(TNFFSurface.SurfaceClass Self, System.Reflection.MemberInfo ACode) {
				return TObjectHelper.MethodName(Self, ACode);
			}
			
			public object FieldAddress([In()] String AName) {
				return TObjectHelper.FieldAddress(this, AName);
			}
			
			public void Dispatch(ref object Message) {
				TObjectHelper.Dispatch(this, ref Message);
			}
		}
}
