/*
 * Keeps a file's grid cells in two views at once: a positional list that owns the cells, and a
 * fixed 1023-slot hash table of bucket lists used to find a cell by its X/Y index. GetGridCell is
 * the way in: it returns the matching cell or creates it and adds it to both the bucket and the
 * positional list. Loading, saving, surface export, HasData and text dumping walk the positional
 * list in order. Loading picks one of two paths from OwnerFile.FileVersion, and both end in
 * AddGridCellFromStreamName. The private static helpers parse cell indices and surface indices out
 * of names, and list the elements of a compound storage.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using NFFTypes;


namespace NFF
{
	/// <summary>
	/// <para>
	/// English   : A Grid List is a TList containing TNFFGrid objects.
	/// </para>
	/// <para>
	/// 日本語    : A Grid List は TNFFGrid オブジェクトを含む TList です。
	/// </para>
	/// <para>
	/// Traditional Chinese   : A Grid List 系包含 TNFFGrid 物件的 TList。
	/// </para>
	/// </summary>
	[TUnitName(@"NFF")]
	public partial class TNFFGridList : TObjectList
	{
		internal TNFFFile OwnerFile;
		internal TObjectList HashBuckets;
		
		
		protected internal int HashTableSize()
		{
			
			int result = 0;
			result = 1023;
			return result;
		}
		
		
		/// <summary>
		/// Abs makes X and -X share a bucket, and bucket scans compare the exact X and Y. Example:
		/// X=3, Y=5 gives (3000+5) mod 1023 = 959, and X=-3, Y=5 gives 959 too.
		/// </summary>
		protected internal int CalculateHash(int X, int Y)
		{
			
			int result = 0;
			result = (Math.Abs(X) * 1000 + Math.Abs(Y)) % HashTableSize();
			return result;
		}
		
		
		protected internal TNFFGrid GetGridCell(int X, int Y)
		{
			
			TNFFGrid result = null;
			TList Bucket;
			int I;
			int StepVar1;
			TNFFGrid NewGridCell;
			
			// A slot stays null until a cell first hashes to it, because the constructor only
			// sizes HashBuckets to HashTableSize empty slots.
			Bucket = this.HashBuckets.get_Items(this.CalculateHash(X, Y)) as TList;
			if (Bucket != null)
			{
				{
					I = 0;
					StepVar1 = Bucket.Count - 1;
					if (StepVar1 >= I)
					{
						StepVar1++;
						do
						{
							if ((Bucket.get_Items(I) as TNFFGrid).GridIndexX == X && (Bucket.get_Items(I) as TNFFGrid).GridIndexY == Y)
							{
								result = Bucket.get_Items(I) as TNFFGrid;
								return result;
							}
							I++;
						} while (I != StepVar1);
					}
				}
			}
			
			// On a miss, this falls through to create the cell, so a lookup never returns null and
			// every new index grows the list.
			if (Bucket == null)
			{
				Bucket = new TList();
				this.HashBuckets.set_Items(this.CalculateHash(X, Y), Bucket);
			}
			
			NewGridCell = new TNFFGrid(this.OwnerFile, X, Y);
			Bucket.Add(NewGridCell);
			// The cell goes into both the bucket and the positional list, so indexed loops see it
			// and later lookups find it.
			base.Add(NewGridCell);
			
			result = NewGridCell;
			
			return result;
		}
		
		
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public TNFFGrid this[int Index]
		{
			
			get
			{
				return Get(Index);
			}
			[param: System.Runtime.InteropServices.In]
			set
			{
				Put(Index, value);
			}
			
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public TNFFGrid get_GridCells(int X, int Y)
		{
			return GetGridCell(X, Y);
		}
		
		protected internal TNFFGrid Get(int Index)
		{
			
			TNFFGrid result = null;
			result = base.Get(Index) as TNFFGrid;
			return result;
		}
		
		
		/// <summary>
		/// Replaces the entry in the positional list only; the buckets searched by GetGridCell keep
		/// their own references.
		/// </summary>
		protected internal void Put(int Index, [System.Runtime.InteropServices.In] TNFFGrid Value)
		{
			
			base.Put(Index, Value);
		}
		
		protected internal void SaveToCompoundDoc(string StreamName, NFFTypes.TNFFFileVersion NFFFileVersion)
		{
			
			int I;
			int StepVar1;
			
			I = 0;
			StepVar1 = ((TList)this).Count - 1;
			if (StepVar1 >= I)
			{
				StepVar1++;
				do
				{
					this[I].SaveToCompoundDoc(StreamName, NFFFileVersion);
					// Saving stops after the current cell as soon as the owner file reports a
					// nonzero EscapeMapFileExpansion, so later cells are not written.
					if (this.OwnerFile.EscapeMapFileExpansion != 0)
					{
						break;
					}
					I++;
				} while (I != StepVar1);
			}
		}
		
		protected internal void LoadFromCompoundDoc(string StreamName)
		{
			
			int I;
			int StepVar1;
			
			// Old File Version
			if ((int)this.OwnerFile.FileVersion <= 1)
			{

				LoadFromLegacyNFFFile(this, StreamName);
			}
				// New File Version
			else
			{
				// For newer versions, StreamName is not used; every name in OwnerFile.StreamList
				// is passed on instead.
				I = 0;
				StepVar1 = this.OwnerFile.StreamList.Count - 1;
				if (StepVar1 >= I)
				{
					StepVar1++;
					do
					{
						AddGridCellFromStreamName(this, this.OwnerFile.StreamList[I].Name);
						I++;
					} while (I != StepVar1);
				}
			}
		}

		public TNFFGridList(TNFFFile AOwner)
		{
			this.OwnerFile = AOwner;
			this.HashBuckets = new TObjectList();
			// Setting Count fills the table with HashTableSize null slots so that get_Items and
			// set_Items can take any hash value.
			this.HashBuckets.Count = HashTableSize();
		}

		/// <summary>
		/// Works like a 1-based Delphi Copy and clamps instead of throwing. Example: ("12X34", 4,
		/// Int32.MaxValue) has Length 5, so Count becomes 2 and the result is "34".
		/// </summary>
		private static string CopyString(string S, int Index, int Count)
		{
			int Length = S?.Length ?? 0;
			if (Index < 1)
			{
				Index = 1;
			}
			if (Index > Length || Count <= 0)
			{
				return @"";
			}
			if (Count > Length - Index + 1)
			{
				Count = Length - Index + 1;
			}
			return S.Substring(Index - 1, Count);
		}

		/// <summary>
		/// Strips the path, upper-cases the name and requires a .TSF or .LWK extension with a first
		/// character of a digit or '-'. On success the extension is removed, so "C:\d\12X-3X0.tsf"
		/// becomes "12X-3X0".
		/// </summary>
		private static bool GridCellFilename([Borland.Vcl.TFileName] ref string LFilename)
		{
			bool GridCellFilename = false;
			GridCellFilename = false;
			if (LFilename?.Length > 0)
			{
				LFilename = SysUtils.AnsiUpperCase(SysUtils.ExtractFileName(LFilename));
				if (System.String.CompareOrdinal(SysUtils.AnsiUpperCase(SysUtils.ExtractFileExt(LFilename)), ".TSF") == 0 || System.String.CompareOrdinal(SysUtils.AnsiUpperCase(SysUtils.ExtractFileExt(LFilename)), ".LWK") == 0)
				{
					if (SysUtils.ByteType(LFilename, 1) == TMbcsByteType.mbSingleByte && "0123456789-" . IndexOf(LFilename[0]) != -1)
					{
						LFilename = SysUtils.ChangeFileExt(LFilename, @"");
						GridCellFilename = true;
					}
				}
			}
			return GridCellFilename;
		}

		/// <summary>
		/// Takes one 'X'-separated field off the front of S on each call. For "12X-3X0", the calls
		/// give 12, then -3, then 0. An empty S gives Int32.MaxValue and still returns true. A
		/// field StrToInt rejects returns false, while EAssertionFailed is thrown on.
		/// </summary>
		private static bool HexStringToNumber([Borland.Vcl.TFileName] ref string S, ref int I)
		{
			bool HexStringToNumber = false;
			try
			{
				if (string.IsNullOrEmpty(S))
				{
					I = Int32.MaxValue;
				}
				else if (SysUtils.AnsiPos(@"X", S) > 0)
				{
					I = SysUtils.StrToInt(CopyString(S, 1, SysUtils.AnsiPos(@"X", S) - 1));
					S = CopyString(S, SysUtils.AnsiPos(@"X", S) + 1, Int32.MaxValue);
				}
				else
				{
					I = SysUtils.StrToInt(S);
					S = @"";
				}
				HexStringToNumber = true;
			}
			catch (EAssertionFailed)
			{
				throw;
			}
			catch (System.Exception)
			{
				HexStringToNumber = false;
			}
			return HexStringToNumber;
		}

		/// <summary>
		/// LFilename is passed by value, so the caller's string is not changed. The result is true
		/// even when a field is absent; only IndexedGridCell is false then. For "12X3", Z becomes
		/// Int32.MaxValue.
		/// </summary>
		private static bool GetGridCellIndexFromFilename([Borland.Vcl.TFileName] string LFilename, ref int GridCellIndexX, ref int GridCellIndexY, ref int GridCellIndexZ, ref bool IndexedGridCell)
		{
			bool GetGridCellIndexFromFilename = false;
			if (GridCellFilename(ref LFilename))
			{
				try
				{
					if (!HexStringToNumber(ref LFilename, ref GridCellIndexX) || !HexStringToNumber(ref LFilename, ref GridCellIndexY) || !HexStringToNumber(ref LFilename, ref GridCellIndexZ))
					{
						return GetGridCellIndexFromFilename;
					}
					IndexedGridCell = !(GridCellIndexX == Int32.MaxValue || GridCellIndexY == Int32.MaxValue || GridCellIndexZ == Int32.MaxValue);
					GetGridCellIndexFromFilename = true;
				}
				catch (EAssertionFailed)
				{
					throw;
				}
				catch (System.Exception)
				{
				}
			}
			return GetGridCellIndexFromFilename;
		}

		private static bool GetSurfaceIndexFromCompoundDocStreamName(string S, ref int SurfaceIndex)
		{
			bool GetSurfaceIndexFromCompoundDocStreamName = false;
			// Both sides are upper-cased, so "surface-7" matches as well and gives 7. A negative
			// number parses but returns false.
			if (System.String.CompareOrdinal(SysUtils.AnsiUpperCase(CopyString(S, 1, "Surface-".Length)), SysUtils.AnsiUpperCase(@"Surface-")) == 0)
			{
				try
				{
					SurfaceIndex = SysUtils.StrToInt(CopyString(S, "Surface-".Length + 1, Int32.MaxValue));
					GetSurfaceIndexFromCompoundDocStreamName = SurfaceIndex >= 0;
				}
				catch (System.Exception)
				{
				}
			}
			return GetSurfaceIndexFromCompoundDocStreamName;
		}

		private static void FindCompoundDocElementsInStorage([System.Runtime.InteropServices.In] TNFFGridList self, string PathName, TStringList CompoundDocumentElements)
		{

			tagSTATSTG[] pEntry = default;
			IEnumStatStg pEnum = null;

			// Cleared first, so a storage that fails to open leaves the list empty.
			CompoundDocumentElements.Clear();
			int FOpenStorageResult = 0;
			IStorage hPath;
			string tempStr;

			if (!string.IsNullOrEmpty(PathName))
			{
				tempStr = PathName;
				// STGM_SHARE_EXCLUSIVE | STGM_READWRITE
				FOpenStorageResult = self.OwnerFile.CompoundStorage.OpenStorage(tempStr, null, 0x10 | 0x2, System.IntPtr.Zero, 0, out hPath);
				if (FOpenStorageResult != 0)
				{
					return;
				}
				// Makes each collected name a path relative to the root, "PathName\element". An
				// empty PathName lists the root storage itself with bare names.
				PathName += @"\";;
			}
			else
			{
				hPath = self.OwnerFile.CompoundStorage;
			}
			if (hPath.EnumElements(0, System.IntPtr.Zero, 0, out pEnum) == 0)
			{
				int FetchedCount;
				tagSTATSTG[] StorageSizeReply = pEntry;
				//Increase the size of the tagSTATSTG array
				tagSTATSTG[] newsize = new tagSTATSTG[1];
				tagSTATSTG[] tmparrsetlength = newsize;
				if (StorageSizeReply != null)
				{
					int elementsToCopy;
					if ((elementsToCopy = StorageSizeReply.Length) > 1)
					{
						elementsToCopy = 1;
					}
					if (elementsToCopy > 0)
						global::System.Array.Copy(StorageSizeReply, tmparrsetlength, elementsToCopy);
				}
				// pEntry is now a one-element buffer, because Next is asked for one entry per
				// call.
				pEntry = newsize;
				while (pEnum.Next(1, pEntry, out FetchedCount) == 0)
				{
					// Each successful Next must report exactly one fetched entry; any other count
					// raises EAssertionFailed.
					if (FetchedCount != 1)
					{
						throw new EAssertionFailed("More items than expected fetched from compound storage");
					}
					CompoundDocumentElements.Add(PathName + pEntry[0].pwcsName);
				}
			}

		}

		private static void LoadFromLegacyNFFFile([System.Runtime.InteropServices.In] TNFFGridList self, string PathName)
		{

			#region Translated from Pascal: with CompoundDocumentElements : TStringList do
			TStringList CompoundDocumentElements = new TStringList();
			try
			{
				FindCompoundDocElementsInStorage(self, PathName, CompoundDocumentElements);
				int I;
				int StepVar1;

				#region Translated from Pascal: for I := 0 to CompoundDocumentElements.Count - 1 do
				I = 0;
				StepVar1 = CompoundDocumentElements.Count - 1;
				if (StepVar1 >= I)
				{
					StepVar1++;
					do
					{
						AddGridCellFromStreamName(self, CompoundDocumentElements.get_Strings(I));
						I++;
					} while (I != StepVar1);
				}
				#endregion
			}
			finally
			{
				// Freed in finally, so the name list is released even if adding a cell throws.
				CompoundDocumentElements.Free();
			}
			#endregion
		}

		public TNFFGrid Last()
		{
			TNFFGrid Last = null;
			Last = base.Last() as TNFFGrid;
			return Last;
		}
		
		public override void Destroy()
		{
			// The Disposed_ flag makes repeated calls do nothing. The hash buckets are freed
			// before the base list.
			if (!Disposed_)
			{
				this.HashBuckets.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public void SaveSurfacesAsTTMFiles([Borland.Vcl.TFileName] string Location)
		{
			
			int I;
			int StepVar1;
			
			I = 0;
			StepVar1 = ((TList)this).Count - 1;
			if (StepVar1 >= I)
			{
				StepVar1++;
				do
				{
					this[I].SaveSurfacesAsTTMFiles(Location);
					I++;
				} while (I != StepVar1);
			}
		}
		
		public bool HasData()
		{
			
			bool result = false;
			int I;
			int StepVar1;
			
			result = false;
			{
				I = 0;
				StepVar1 = ((TList)this).Count - 1;
				if (StepVar1 >= I)
				{
					StepVar1++;
					do
					{
						// Stops at the first cell that reports data. An empty list gives false.
						if (this[I].HasData())
						{
							result = true;
							break;
						}
						I++;
					} while (I != StepVar1);
				}
			}
			return result;
		}
		
		public void DumpToText(NFFTypes.TTextDumpStream Stream)
		{
			
			// Writes a header with the type name and cell count, such as "TNFFGridList; #=3". The
			// cells are then written one indent level deeper.
			Stream.WriteLine(SysUtils.Format(@"%s; #=%d", new object[] { this.GetType().Name, ((TList)this).Count }), false);
			Stream.Indent();
			try
			{
				int I;
				int StepVar1;
				
				I = 0;
				StepVar1 = ((TList)this).Count - 1;
				if (StepVar1 >= I)
				{
					StepVar1++;
					do
					{
						this[I].DumpToText(Stream);
						I++;
					} while (I != StepVar1);
				}
			}
			finally
			{
				// Unindent runs in finally so an exception in a cell's dump does not leave the
				// stream's indentation raised.
				Stream.Unindent();
			}
		}
	}
}
