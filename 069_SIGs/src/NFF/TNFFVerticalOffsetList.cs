/*
 * Holds a list of named vertical offsets and writes it out in three ways: as a binary stream that
 * can be read back, as an indented text dump, and as a line-based text file. SaveToStream and
 * LoadFromStream use the same layout. That layout is a 2-byte count, then for each item a 2-byte
 * ID, an 8-byte double offset and a wide string written by the StreamUtils helpers. A second list
 * keeps related streams and finds them by moniker.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using NFFTypes;
using StreamUtils.Units;
using static Borland.Delphi.Units.System;
using static Locale.Units.Locale;

namespace NFF
{
    [TUnitName("NFF")]
	public class TNFFVerticalOffsetList : TObjectList
	{
		protected internal TNFFNamedVerticalOffset Get(int Index)
		{
			TNFFNamedVerticalOffset result;
			result = base.Get(Index) as TNFFNamedVerticalOffset;
			return result;
		}
		protected internal void Put(int Index, [In] TNFFNamedVerticalOffset Value)
		{
			base.Put(Index, Value);
		}
		/// <summary>
		/// Writes the layout that LoadFromStream expects. For example, two items give 2 count bytes
		/// plus 2 × (2 + 8) fixed bytes, each followed by its name string.
		/// </summary>
		protected internal void SaveToStream(TStream Stream)
		{
			ushort COUNT;
			int Idx;
			ushort TmpID;
			double TmpOffset;
			// ID and the count are narrowed to ushort to fit their 2-byte fields in the stream.
			COUNT = (ushort) base.Count;
			Stream.Write(COUNT, 2);
			int stop = base.Count - 1;
			for (Idx = 0; Idx <= stop; Idx++) {
				TmpID = (ushort) this[Idx].ID;
				Stream.Write(TmpID, 2);
				TmpOffset = this[Idx].Offset;
				Stream.Write(TmpOffset, 8);
				StreamUtils.Units.StreamUtils.WriteWideStringToStream(Stream, this[Idx].Name);
			}
		}
		/// <summary>
		/// Adds the records after any items already in the list and does not clear it first. Each
		/// short read raises EStreamError carrying the number of missing bytes. For example, if
		/// only 1 of 2 count bytes arrives, the error reports 1.
		/// </summary>
		protected internal void LoadFromStream(TStream Stream)
		{
			TNFFNamedVerticalOffset NamedVertOffset = null;
			int Read;
			int Idx;
			ushort SurfaceID;
			double NumFieldOffset;
			ushort COUNT = 0;
			Read = Stream.Read(ref COUNT, 2);
			if (Read < 2) {
				throw (new EStreamError("%d too few bytes read from stream", new object[]
				{
					2 - Read
				}));
			} else {
				// A count of zero skips the loop, so only the 2 count bytes are used.
				int stop = COUNT;
				for (Idx = 1; Idx <= stop; Idx++) {
					// The item is appended first and then taken back through Last, so its fields
					// are filled in place while it is already in the list.
					this.Add(new TNFFNamedVerticalOffset());
					NamedVertOffset = this.Last();
					SurfaceID = 0;
					Read = Stream.Read(ref SurfaceID, 2);
					if (Read < 2) {
						throw (new EStreamError("%d too few bytes read from stream", new object[]
						{
							2 - Read
						}));
					}
					NamedVertOffset.ID = SurfaceID;
					NumFieldOffset = 0.0;
					Read = Stream.Read(ref NumFieldOffset, 8);
					if (Read < 8) {
						throw (new EStreamError("%d too few bytes read from stream", new object[]
						{
							8 - Read
						}));
					}
					NamedVertOffset.Offset = NumFieldOffset;
					NamedVertOffset.Name = StreamUtils.Units.StreamUtils.ReadWideStringFromStream(Stream);
				}
			}
		}
		/// <summary>
		/// Writes a header line with the class name and count, then each item's own line one level
		/// deeper.
		/// </summary>
		protected internal void DumpToText(TTextDumpStream Stream)
		{
			int Idx;
			Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("%s; Count=%d", new object[2]
			{
				TObjectHelper.ClassName(TObjectHelper.ClassType(this)),
				base.Count
			}), false);
			Stream.Indent();
			try {
				int stop = base.Count - 1;
				for (Idx = 0; Idx <= stop; Idx++) {
					this[Idx].DumpToText(Stream);
				}
			} finally {
				// Unindent runs in finally, so the dump's indent stays balanced even if an item's
				// dump throws.
				Stream.Unindent();
			}
		}
		[IndexerName("Items")]
		[Browsable(false)]
		public TNFFNamedVerticalOffset this[int Index]
		{
		get {
			TNFFNamedVerticalOffset result;
			result = Get(Index);
			return result;
		}
		[param: In]
		set {
			Put(Index, value);
		}
		}
		/// <summary>
		/// Casts the base list's last entry, which gives null if that entry is not a
		/// TNFFNamedVerticalOffset.
		/// </summary>
		public TNFFNamedVerticalOffset Last()
		{
			TNFFNamedVerticalOffset result;
			result = base.Last() as TNFFNamedVerticalOffset;
			return result;
		}
		/// <summary>
		/// Finds the first item whose name matches AName regardless of case. Both sides are
		/// uppercased with AnsiUpperCase, so "top" finds "Top". It returns null when nothing
		/// matches.
		/// </summary>
		public TNFFNamedVerticalOffset Locate(string AName)
		{
			TNFFNamedVerticalOffset result;
			int Idx;
			AName = Borland.Vcl.Units.SysUtils.AnsiUpperCase(AName);
			int stop = base.Count - 1;
			for (Idx = 0; Idx <= stop; Idx++) {
				if (Borland.Vcl.Units.SysUtils.AnsiUpperCase(this[Idx].Name) == AName) {
					result = this[Idx];
					return result;
				}
			}
			result = null;
			return result;
		}
		/// <summary>
		/// Writes a text file: a fixed header line, a version line, the item count, then two lines
		/// per item holding the name and the offset. IDs are not written. It returns true on
		/// success and false when any other exception occurs, but EAssertionFailed is rethrown.
		/// </summary>
		public bool SaveToOFSFile([TFileName]string Filename)
		{
			bool result;
			Text F = default(Text);
			try {
				AssignFile(ref F, Filename);
				Rewrite(F);
				AssertIOOK();
				try {
					F.WriteWideString("BRIMETO REFSURFACE FILE", 0).WriteLn();
					AssertIOOK();
					F.WriteWideString("V1.00", 0).WriteLn();
					AssertIOOK();
					F.WriteInteger(base.Count, 0).WriteLn();
					AssertIOOK();
					int stop = base.Count - 1;
					for (int Idx = 0; Idx <= stop; Idx++) {
						F.WriteWideString(this[Idx].Name, 0).WriteLn();
						AssertIOOK();
						// NoLocaleFloatToStr keeps the offset text independent of the current
						// locale's decimal separator.
						F.WriteWideString(NoLocaleFloatToStr(this[Idx].Offset), 0).WriteLn();
						AssertIOOK();
					}
					result = true;
				} finally {
					// CloseFile runs in finally, so the file is closed even when a write raises.
					CloseFile(F);
					AssertIOOK();
				}
			} catch (EAssertionFailed) {
				throw;
			} catch (Exception) {
				result = false;
			}
			return result;
		}
		public TNFFVerticalOffsetList()
		{
		}
		public TNFFVerticalOffsetList(bool AOwnsObjects) : base(AOwnsObjects)
		{
		}
	}
	[TUnitName("NFF")]
	public partial class TNFFNamedVerticalOffset
	{
		internal string name;
		internal int id;
		internal double offset;
		/// <summary>
		/// The dump line shows the class name, ID and name; the offset is not printed.
		/// </summary>
		internal void DumpToText(TTextDumpStream Stream)
		{
			Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("%s; Ref. Surface ID: %d; Name: %s", new object[3]
			{
				ClassName(ClassType() as NamedOffsetMetaclass),
				this.ID,
				Name
			}), false);
		}
		[Browsable(false)]
		public string Name
		{
			get
			{
				string result = name;
				return result;
			}
			set {
				name = value;
			}
		}
		[Browsable(false)]
		public int ID
		{
			get
			{
				int result = id;
				return result;
			}
			set {
				id = value;
			}
		}
		[Browsable(false)]
		public double Offset
		{
			get
			{
				double result = offset;
				return result;
			}
			set {
				offset = value;
			}
		}
		/// <summary>
		/// Name starts as an empty string, so a default item has a non-null name. The other
		/// constructors chain to this one before setting their own values.
		/// </summary>
		public TNFFNamedVerticalOffset()
		{
			name = "";
		}
		public TNFFNamedVerticalOffset(string AName) : this()
		{
			name = AName;
		}
		public TNFFNamedVerticalOffset(string AName, int AID, double AOffset) : this(AName)
		{
			id = AID;
			offset = AOffset;
		}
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
		public static string ClassName(NamedOffsetMetaclass Self)
		{
			return TObjectHelper.ClassName((ClassReference)Self);
		}
		[TMethod(4u)]
		public static bool ClassNameIs(NamedOffsetMetaclass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs((ClassReference)Self, Name);
		}
		[TMethod(4u)]
		[return: TAliasType(typeof(ClassReference))]
		public static ClassReference ClassParent(NamedOffsetMetaclass Self)
		{
			return TObjectHelper.ClassParent((ClassReference)Self);
		}
		[TMethod(4u)]
		public static Type ClassInfo(NamedOffsetMetaclass Self)
		{
			return TObjectHelper.ClassInfo((ClassReference)Self);
		}
		[TMethod(4u)]
		public static bool InheritsFrom(NamedOffsetMetaclass Self, ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom((ClassReference)Self, AClass);
		}
		[TMethod(4u)]
		public static MemberInfo MethodAddress(NamedOffsetMetaclass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress((ClassReference)Self, AName);
		}
		[TMethod(4u)]
		public static string MethodName(NamedOffsetMetaclass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName((ClassReference)Self, ACode);
		}
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
	[TUnitName("NFF")]
	public class TNFFRelatedStreamList : TObjectList
	{
		internal TNFFRelatedStream GetRelatedStream(int Index)
		{
			TNFFRelatedStream result;
			result = base.Get(Index) as TNFFRelatedStream;
			return result;
		}
		internal void PutRelatedStream(int Index, [In] TNFFRelatedStream Value)
		{
			base.Put(Index, Value);
		}
		[IndexerName("Items")]
		[Browsable(false)]
		public TNFFRelatedStream this[int Index]
		{
		get {
			TNFFRelatedStream result;
			result = GetRelatedStream(Index);
			return result;
		}
		[param: In]
		set {
			PutRelatedStream(Index, value);
		}
		}
		/// <summary>
		/// Builds a related stream with the given moniker and version and adds it to this list
		/// before returning it.
		/// </summary>
		public TNFFRelatedStream CreateNewRelatedStream([In]string Moniker, [In]int Version)
		{
			TNFFRelatedStream result;
			result = new TNFFRelatedStream();
			result.Moniker = Moniker;
			result.Version = Version;
			Add(result);
			return result;
		}
		/// <summary>
		/// Compares monikers with exact, case-sensitive string equality and returns the first
		/// match, or null if none matches.
		/// </summary>
		public TNFFRelatedStream Locate([In]string Moniker)
		{
			TNFFRelatedStream result;
			int Idx;
			int stop = base.Count - 1;
			for (Idx = 0; Idx <= stop; Idx++) {
				if (Moniker == this[Idx].Moniker) {
					result = this[Idx];
					return result;
				}
			}
			result = null;
			return result;
		}
		public TNFFRelatedStreamList()
		{
		}
		public TNFFRelatedStreamList(bool AOwnsObjects) : base(AOwnsObjects)
		{
		}
	}
}
