    /*
     * Implements a directory tree list box: the items are the chain of folders from the drive root
     * down to the current directory, followed by that directory's subdirectories in sorted order.
     * Opening an item (double-click or Enter) turns it into a path through GetItemPath and assigns
     * it to Directory. SetDirectory switches drive if needed, either through the linked drive
     * combo box or through ChangeDrive. ChangeDirectory then changes the process's current
     * directory and reads it back into FDirectory. BuildList repopulates the items, and Change
     * pushes the new directory to the linked file list, refreshes the caption label and raises
     * OnChange. BuildList also sets the case flags from the volume, which DisplayCase and
     * FileCompareText use.
     */
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    namespace Borland.Vcl
    {
    	/// <summary>
    	/// The attribute ties the class to the FileCtrl unit, whose helpers (ProcessPath,
    	/// CountPathParts, MinimizeName, CombinePath) do the path work. The class relies on item
    	/// order and the attached bitmap objects, not on separate data, to know what each row
    	/// means.
    	/// </summary>
    	[Borland.Delphi.TUnitNameAttribute("Borland.Vcl.FileCtrl")]
    	[SecurityPermission(SecurityAction.Demand, Unrestricted=true)]
    	public class TDirectoryListBox : TCustomListBox
    	{
    		/// <summary>
    		/// Linked file list; SetFileListBox keeps its FDirList back-reference pointing at this
    		/// control, and Change sends it each new directory.
    		/// </summary>
    		internal TFileListBox fileListBox;
    		/// <summary>
    		/// When set, SetDirectory changes drives through this combo box instead of calling
    		/// ChangeDrive directly.
    		/// </summary>
    		internal TDriveComboBox driveComboBox;
    		internal TLabel captionLabel;
    		/// <summary>
    		/// True only while SetDirectory is switching drives, so ChangeDrive skips its own
    		/// rebuild and notify; the following ChangeDirectory does both once.
    		/// </summary>
    		internal bool changingDrive;
    		/// <summary>
    		/// Set by BuildList when the volume reports case-preserving or case-sensitive names;
    		/// DisplayCase shows names unchanged when it or caseSensitiveFlag is true.
    		/// </summary>
    		internal bool preserveCaseFlag;
    		/// <summary>
    		/// Set by BuildList from the volume's case-sensitive bit; it picks the comparison
    		/// FileCompareText uses.
    		/// </summary>
    		internal bool caseSensitiveFlag;
    		/// <summary>
    		/// The three bitmaps double as row tags: OpenedBMP marks ancestor folders, CurrentBMP
    		/// the current directory and ClosedBMP its subdirectories. DrawItem and GetItemPath
    		/// compare against these exact instances, so replacing one after BuildList changes how
    		/// existing rows are read.
    		/// </summary>
    		protected internal TBitmap ClosedBMP;
    		protected internal TBitmap OpenedBMP;
    		protected internal TBitmap CurrentBMP;
    		/// <summary>
    		/// Holds the directory as reported by GetDir after each change, not necessarily the
    		/// string the caller asked for.
    		/// </summary>
    		protected internal string FDirectory;
    		protected internal TNotifyEvent FOnChange;

    		//-------------------
    		internal String GetDirectory()
    		{
    			String _Result = FDirectory;
    			return _Result;
    		} // GetDirectory
    		internal char GetDrive()
    		{
                // Takes the first character of the stored directory, e.g. 'C' for "C:\Windows".
                char _Result = FDirectory[0];
    			return _Result;
    		} // GetDrive
    		internal void SetFileListBox(TFileListBox Value)
    		{
    			// Before linking a new file list, the old one's back-reference is cleared so it no
    			// longer points at this control.
    			if ((fileListBox != null))
    			{
    				fileListBox.FDirList = null;
    			}
    			fileListBox = Value;
    			if ((fileListBox != null))
    			{
    				fileListBox.FDirList = this;
    				// FreeNotification makes Notification run when the file list is destroyed, so
    				// the fileListBox field is cleared instead of left dangling.
    				fileListBox.FreeNotification(this);
    			}
    		} // SetFileListBox
    		internal void SetCaptionLabel(TLabel Value)
    		{
    			captionLabel = Value;
    			if ((captionLabel != null))
    			{
                    // Registered for the same reason as the file list: Notification clears
                    // captionLabel if the label is freed first.
                    captionLabel.FreeNotification(this);
    			}
    			// The label is refreshed at once, so it shows the current directory as soon as it
    			// is assigned.
    			this.UpdateCaptionLabel();
    		} // SetCaptionLabel
    		internal void UpdateCaptionLabel()
    		{
    			if ((captionLabel != null))
    			{
    				// An auto-sized label is fitted to the list box width; a fixed-size label
    				// keeps its own width. MinimizeName then shortens the path to fit that many
    				// pixels on the label's canvas.
    				int Width = this.Width;
    				if (!captionLabel.AutoSize)
    				{
    					Width = captionLabel.Width;
    				}
    				captionLabel.Caption = Borland.Vcl.Units.FileCtrl.MinimizeName(this.Directory, captionLabel.Canvas, Width);
    			}
    		} // UpdateCaptionLabel

    		//---------------
    		[Borland.Delphi.MessageMethod(45070)]
    		public virtual void CMFontChanged(ref TMessage Message)
    		{
    			base.CMFontChanged(ref Message);
    			// Rows are sized from the font, so a font change must recompute ItemHeight.
    			this.UpdateItemHeight();
    		} // CMFontChanged

    		//-------------------
    		internal void SetDriveLetter(char value)
    		{
    			// The comparison ignores case, so assigning 'c' when on "C:\..." does nothing.
    			// Otherwise the letter is formatted as a bare drive such as "D:" and handled as a
    			// full directory change.
    			if (Borland.Delphi.Units.System.UpCase(value) != Borland.Delphi.Units.System.UpCase(this.Drive))
    			{
                    this.SetDirectory(Borland.Vcl.Units.SysUtils.Format("%s:", new object[] { value }));
    			}
    		} // SetDriveLetter
    		internal void ChangeDrive(char value)
    		{
    			if (Borland.Delphi.Units.System.UpCase(value) != Borland.Delphi.Units.System.UpCase(this.Drive))
    			{
    				// A zero character skips the ChDir and GetDir calls; only the rebuild below
    				// can still run.
    				if (value != 0)
    				{
                        // Appending ":" to the letter gives a bare drive such as "D:". ChDir to it
                        // moves to that drive's current directory. IOResult reads and clears the
                        // I/O error status, so a failed change is not raised. GetDir(0) then
                        // stores whichever directory is current.
                        Borland.Delphi.Units.System.ChDir(value + ":");
                        Borland.Delphi.Units.System.IOResult();
                        Borland.Delphi.Units.System.GetDir(0, ref this.FDirectory);
    				}
    				// Inside SetDirectory this flag is set, and ChangeDirectory rebuilds
    				// afterwards; rebuilding here too would raise Change twice.
    				if (!this.changingDrive)
    				{
                        this.BuildList();
                        this.Change();
    				}
    			}
    		} // ChangeDrive
    		internal void ChangeDirectory(String value)
    		{
    			// Re-entering the stored directory first makes a relative value resolve against
    			// this control's directory, even if the process's current directory has moved
    			// since.
    			if (Borland.Vcl.Units.FileCtrl.DirectoryExists(this.FDirectory))
    			{
                    Borland.Delphi.Units.System.ChDir(this.FDirectory);
                    Borland.Delphi.Units.System.IOResult();
    			}
                // IOResult swallows a failed ChDir. GetDir then records the directory actually
                // reached, so FDirectory never holds a path that was not entered.
                Borland.Delphi.Units.System.ChDir(value);
                Borland.Delphi.Units.System.IOResult();
                Borland.Delphi.Units.System.GetDir(0, ref this.FDirectory);
    			// Rebuild before Change, so linked controls and OnChange handlers see the new
    			// items and directory together.
    			this.BuildList();
    			this.Change();
    		} // ChangeDirectory

    		//-------------------------------------------------
    		internal virtual void SetDirectory(String NewDirectory)
    		{
    			string Path = default(string);
    			string Name = default(string);
    			char Drive = default(char);
    			// Empty input, or a path equal to the current one under the volume's case rules,
    			// changes nothing and raises no Change.
    			if ((((NewDirectory ?? "").Length) != 0) && (this.FileCompareText(NewDirectory, this.Directory) != 0))
    			{
    				// ProcessPath splits the new path into its drive letter and directory part;
    				// only those two parts are used below.
    				Borland.Vcl.Units.FileCtrl.ProcessPath(NewDirectory, ref Drive, ref Path, ref Name);
    				try
    				{
                        // The drive letter is compared as a char without case folding, unlike
                        // SetDriveLetter. The finally block resets changingDrive even if the drive
                        // switch throws, so later drive changes still rebuild the list.
                        if (this.Drive != Drive)
                        {
                            this.changingDrive = true;
                            if (this.driveComboBox != null)
                            {
                                this.driveComboBox.Drive = Drive;
                            }
                            else
                            {
                                this.ChangeDrive(Drive);
                            }
                        }
    				}
    				finally
    				{
                        this.changingDrive = false;
    				}
                    // Always runs after the drive step, so this is the single place a SetDirectory
                    // call rebuilds the list and raises Change.
                    this.ChangeDirectory(Path);
    			}
    		} // SetDirectory
    		internal void UpdateItemHeight()
    		{
    			// Rows are at least one pixel taller than the folder bitmap. For example, a
    			// 13-pixel font with a 16-pixel bitmap gives ItemHeight 17. OpenedBMP must already
    			// be loaded, which is why the constructor calls ReadBitmaps first.
    			int num = Borland.Vcl.Units.FileCtrl.GetFontHeight(Font);
    			if (num < (OpenedBMP.Height + 1))
    			{
    				num = (OpenedBMP.Height + 1);
    			}
    			ItemHeight = num;
    		} // UpdateItemHeight

    		//---------------
    		protected internal virtual void Change()
    		{
    			// The file list is updated before the caption and the OnChange handler, so a
    			// handler already sees the file list showing the new directory.
    			if (this.fileListBox != null)
    			{
    				this.fileListBox.SetDirectory(this.Directory);
    			}
    			this.UpdateCaptionLabel();
    			if (this.FOnChange != null)
    			{
    				this.FOnChange(this);
    			}
    		} // Change
    		protected internal override void DblClick()
    		{
    			base.DblClick();
    			// Double-clicking navigates into the selected row through OpenCurrent.
    			this.OpenCurrent();
    		} // DblClick
    		protected internal virtual void ReadBitmaps()
    		{
    			OpenedBMP = new TBitmap();
    			ClosedBMP = new TBitmap();
    			CurrentBMP = new TBitmap();
    			// All three images are read from resources named under "Borland.Vcl.FileCtrl" in
    			// the assembly containing this code, using the neutral culture.
    			Assembly resourceAssembly = Assembly.GetExecutingAssembly();
                OpenedBMP.LoadFromResourceName("OPENFOLDER", "Borland.Vcl.FileCtrl", resourceAssembly, (System.Globalization.CultureInfo)null);
                ClosedBMP.LoadFromResourceName("CLOSEDFOLDER", "Borland.Vcl.FileCtrl", resourceAssembly, (System.Globalization.CultureInfo)null);
                CurrentBMP.LoadFromResourceName("CURRENTFOLDER", "Borland.Vcl.FileCtrl", resourceAssembly, (System.Globalization.CultureInfo)null);
    		} // ReadBitmaps
    		protected internal override void CreateWnd()
    		{
    			base.CreateWnd();
    			// The items are built only once the window handle exists. The selection index
    			// comes from CountPathParts of the directory, because BuildList only sets
    			// ItemIndex when a handle is already allocated.
    			this.BuildList();
    			ItemIndex = Borland.Vcl.Units.FileCtrl.CountPathParts(this.Directory);
    		} // CreateWnd
    		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
    		{
    			TBitmap _Bitmap;
    			TCanvas Canvas = base.Canvas;
    			// The row background is cleared first. Left is the text offset used when a row has
    			// no bitmap. Left2 indents four pixels per row index plus two, e.g. row 3 is
    			// indented 14 pixels, which produces the staircase of ancestor folders.
    			Canvas.FillRect(Rect);
    			int Left = 16;
    			int Left2 = (Index<<2) + 2;
    			_Bitmap = (Items.get_Objects(Index) as TBitmap);
    			if ((_Bitmap != null))
    			{
    				// Subdirectory rows do not follow their own index. They share one indent, one
    				// level deeper than the path depth: with CountPathParts equal to 2 that is
    				// (2+1)*4+2 = 14 pixels.
    				if (object.Equals(_Bitmap, ClosedBMP))
    				{
    					Left2 = ((Borland.Vcl.Units.FileCtrl.CountPathParts(this.Directory) + 1)<<2) + 2;
    				}
    				Left = _Bitmap.Width;
    				// The bitmap is centred vertically in the row. BrushCopy treats the colour of
    				// the bitmap's bottom-left pixel as transparent, so the background shows
    				// through.
    				Canvas.BrushCopy(Borland.Vcl.Units.Types.Bounds(Rect.Left + Left2, (Rect.Top + Rect.Bottom - _Bitmap.Height) / 2, _Bitmap.Width, _Bitmap.Height), _Bitmap, Borland.Vcl.Units.Types.Bounds(0, 0, _Bitmap.Width, _Bitmap.Height), _Bitmap.Canvas.get_Pixels(0, _Bitmap.Height - 1));
    			}
    			// Text starts after the indent, the bitmap width and a 4-pixel gap, and
    			// DisplayCase applies the volume's case rule.
    			Canvas.TextOut(Rect.Left + Left + Left2 + 4, Rect.Top, this.DisplayCase(Items.get_Strings(Index)));
    		} // DrawItem
    		protected internal int ReadDirectoryNames(String ParentDirectory, TStringList DirectoryList)
    		{
    			int Status;
    			int _Result = 0;
    			TSearchRec SearchRec = new TSearchRec();
    			// Attribute 16 is the directory attribute. FindFirst still returns ordinary files
    			// as well, so the loop filters on Attr and also skips the "." and ".." entries.
    			Status = Borland.Vcl.Units.SysUtils.FindFirst(Borland.Vcl.Units.FileCtrl.CombinePath(ParentDirectory, "*.*"), 16, ref SearchRec);
    			try
    			{
    				if (Status == 0)
    				{
    					do
    					{
    						if ((SearchRec.Attr & 16) == 16 && SearchRec.Name != "." && SearchRec.Name != "..")
    						{
    							DirectoryList.Add(SearchRec.Name);
    							_Result++;
    						}
    						Status = Borland.Vcl.Units.SysUtils.FindNext(ref SearchRec);
    					} while (Status == 0);
    				}
    			}
    			finally
    			{
    				// FindClose runs in finally, whether or not anything was found or the loop
    				// threw.
    				Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
    			}
    			return _Result;
    		} // ReadDirectoryNames
    		protected internal virtual void BuildList()
    		{
    			int i;
    			TStringList Strings;
    			int Tmp;
    			String FirstDir, S;
    			int Level;
    			uint MaxCLen, FSFlags;
    			int CurLevelIDX;
    			try
    			{
    				// BeginUpdate and EndUpdate bracket the rebuild, with EndUpdate in the outer
    				// finally, so an exception cannot leave the list stuck in update mode.
    				Items.BeginUpdate();
    				Items.Clear();
    				Level = 0;
                    // Get Directory Info
                    String DriveString = Borland.Vcl.Units.SysUtils.ExtractFileDrive(this.Directory) + "\\";
                    // Only the file system flags are requested. Bit 1 means case-sensitive search
                    // and bit 2 means case-preserved names; either bit makes preserveCaseFlag
                    // true.
                    NativeApi.GetVolumeInformation(DriveString, null, 0, IntPtr.Zero, out MaxCLen, out FSFlags, null, 0);
                    this.preserveCaseFlag = (FSFlags & 3) != 0;
                    this.caseSensitiveFlag = (FSFlags & 1) != 0;
                    // A second character of '\' marks a UNC root. For "\\srv\sh\a\b", DriveString
                    // is "\\srv\sh\", which becomes the first opened row, and S becomes "a\b". A
                    // local "C:\" has ':' there instead.
                    if ((DriveString ?? "").Length >= 2 && DriveString[1] == '\\')
                    {
                        // network drive
                        Items.AddObject(DriveString, OpenedBMP);
                        Level++;
                        S = ((Directory ?? "").Length > (DriveString ?? "").Length) ? Directory.Substring((DriveString ?? "").Length) : "";
                    }
                    else
                    {
                        S = Directory;
                    }
                    if ((S ?? "").Length > 0)
                    {
                        // A path ending in '\' (a root such as "C:\") is added whole as the
                        // current row. Otherwise each segment before a backslash becomes an opened
                        // row; Pos is 1-based, hence the i - 1.
                        if (S[(S ?? "").Length - 1] != '\\')
                        {
                            i = Borland.Delphi.Units.System.Pos("\\", S);
                            if (i != 0)
                            {
                                do
                                {
                                    FirstDir = S.Substring(0, i - 1);
                                    // Only the very first segment of a local path gets a trailing
                                    // backslash back. Tracing "C:\Windows\System" gives the rows
                                    // "C:\", "Windows" and then "System" as the current row. For
                                    // UNC paths Level is already 1, so no segment gets one.
                                    if (Level == 0)
                                    {
                                        FirstDir += "\\";
                                    }
                                    S = S.Remove(0, i);
                                    Items.AddObject(FirstDir, OpenedBMP);
                                    Level++;
                                    i = Borland.Delphi.Units.System.Pos("\\", S);
                                } while (i != 0);
                            }
                        }
                        // add the current directory
                        Items.AddObject(S, CurrentBMP);
                    }
                    // The current directory is the last row added so far; the subdirectories come
                    // after it.
                    CurLevelIDX = Items.Count - 1;
                    // read the subdirectory names
                    Strings = new TStringList();
                    try
                    {
                        // The sorted list puts subdirectories in order before they are appended.
                        // The loop adds indices 0 through Count-1 and is skipped when there are
                        // none.
                        Strings.Sorted = true;
                        this.ReadDirectoryNames(Directory, Strings);
                        Tmp = 0;
                        i = Strings.Count - 1;
                        if (i >= Tmp)
                        {
                            i++;
                            do
                            {
                                Items.AddObject(Strings.get_Strings(Tmp), ClosedBMP);
                                Tmp++;
                            } while (Tmp != i);
                        }
                    }
                    finally
                    {
                        Strings.Free();
                    }
    			}
    			finally
    			{
    				Items.EndUpdate();
    			}
    			// Without a window handle the selection is left for CreateWnd to set.
    			if (HandleAllocated())
    			{
    				ItemIndex = CurLevelIDX;
    			}
    		} // BuildList

    		//----------------
    		protected internal override void KeyPress(ref char Key)
    		{
    			base.KeyPress(ref Key);
    			// Enter opens the selected row just like a double-click; the base handler runs
    			// first.
    			if (Key == '\r')
    			{
    				this.OpenCurrent();
    			}
    		} // KeyPress
    		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    		{
    			base.Notification(AComponent, Operation);
    			// Only removals matter: whichever linked component is being destroyed has its
    			// reference dropped, so later calls skip it.
    			if (Operation == TOperation.opRemove)
    			{
    				if (object.Equals(AComponent, fileListBox))
    				{
    					fileListBox = null;
    				}
    				else if (object.Equals(AComponent, driveComboBox))
    				{
    					driveComboBox = null;
    				}
    				else if (object.Equals(AComponent, captionLabel))
    				{
    					captionLabel = null;
    				}
    			}
    		} // Notification

    		//--------
    		public TDirectoryListBox(System.ComponentModel.Component AOwner):base(AOwner)
    		{
                // Rows are owner-drawn at a fixed height and must stay unsorted, because their
                // order encodes the folder hierarchy. The starting directory is the process's
                // current directory.
                Width = 145;
                Style = TListBoxStyle.lbOwnerDrawFixed;
                Sorted = false;
                ReadBitmaps();
                Borland.Delphi.Units.System.GetDir(0, ref FDirectory);
                UpdateItemHeight();
    		} // Create

    		public override void Destroy()
    		{
    			// Disposed_ makes repeated Destroy calls do nothing. Each bitmap goes through an
    			// object temporary because FreeAndNil takes its argument by reference, and the
    			// nulled value is copied back to the field.
    			if (!Disposed_)
    			{
                    object closedBitmap = ClosedBMP;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref closedBitmap);
                    ClosedBMP = closedBitmap as TBitmap;
                    object openedBitmap = OpenedBMP;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref openedBitmap);
                    OpenedBMP = openedBitmap as TBitmap;
                    object currentBitmap = CurrentBMP;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref currentBitmap);
                    CurrentBMP = currentBitmap as TBitmap;
    				base.Destroy();
    				Disposed_ = true;
    			}
    		} // Destroy

    		//--------
    		public String DisplayCase(String S)
    		{
    			String _Result;
    			// Names are lowercased only on volumes that neither preserve case nor search
    			// case-sensitively, e.g. "WINDOWS" shows as "windows". Until the first BuildList
    			// both flags are false.
    			if (this.preserveCaseFlag || this.caseSensitiveFlag)
    			{
    				_Result = S;
    			}
    			else
    			{
    				_Result = Borland.Vcl.Units.SysUtils.WideLowerCase(S);
    			}
    			return _Result;
    		} // DisplayCase
    		public int FileCompareText(String A, String B)
    		{
    			int _Result;
    			// Uses exact comparison on case-sensitive volumes and a file-name comparison
    			// otherwise. SetDirectory uses the result to skip reassigning an equal path.
    			if (this.caseSensitiveFlag)
    			{
    				_Result = Borland.Vcl.Units.SysUtils.WideCompareStr(A, B);
    			}
    			else
    			{
    				_Result = Borland.Vcl.Units.SysUtils.AnsiCompareFileName(A, B);
    			}
    			return _Result;
    		} // FileCompareText
    		public String GetItemPath(int Index)
    		{
    			TBitmap bmp;
    			int Level, Last;
    			String _Result = "";
    			// An index at or beyond Count yields an empty string. The row's bitmap tag decides
    			// how its path is rebuilt from Directory.
    			if (Index < Items.Count)
    			{
    				String temp = this.Directory;
    				bmp = (Items.get_Objects(Index) as TBitmap);
    				if (Index == 0)
    				{
    					// Row 0 is always the root: the drive plus a backslash, e.g. "C:\" or
    					// "\\srv\sh\".
    					_Result = Borland.Vcl.Units.SysUtils.ExtractFileDrive(temp) + "\\";
    				}
    				else if ((object.Equals(bmp, ClosedBMP)))
    				{
    					_Result = Borland.Vcl.Units.FileCtrl.CombinePath(temp, Items.get_Strings(Index));
    				}
    				else if (object.Equals(bmp, CurrentBMP))
    				{
    					_Result = temp;
    				}
    				else
    				{
    					// For an ancestor row, the drive is stripped and backslashes are counted
    					// until Index+1 are found; the result is everything before that backslash.
    					// For "C:\Windows\System\Drivers" and row 1, temp is
    					// "\Windows\System\Drivers", the second backslash is at position 9, and
    					// the result is "C:" + "\Windows" = "C:\Windows".
    					Level = 0;
    					Last = 0;
    					temp = temp.Remove(0, (Borland.Vcl.Units.SysUtils.ExtractFileDrive(temp) ?? "").Length);
    					while (Last != Index + 1)
    					{
    						Level++;
    						if (Level > (temp ?? "").Length)
    						{
    							break;
    						}
    						if (temp[Level - 1] == '\\')
    						{
    							Last++;
    						}
    					}
    					_Result = Borland.Vcl.Units.SysUtils.ExtractFileDrive(this.Directory) + temp.Substring(0, Level - 1);
    				}
    			}
    			return _Result;
    		} // GetItemPath
    		public void OpenCurrent()
    		{
    			// Assigning Directory runs the full SetDirectory path, so opening the current row
    			// changes nothing.
    			this.Directory = this.GetItemPath(ItemIndex);
    		} // OpenCurrent
    		public void Update()
    		{
    			// Re-reads the subdirectories and notifies linked controls without changing
    			// directory, e.g. after folders are created or removed on disk.
    			this.BuildList();
    			this.Change();
    		} // Update

    		//--------
    		[System.ComponentModel.Browsable(false)]
    		public char Drive
    		{
    			get
    			{
    				return this.GetDrive();
    			}
    			set
    			{
    				// Setting the drive goes through SetDriveLetter, which changes Directory to
    				// that drive's current directory.
    				this.SetDriveLetter(value);
    			}
    		}

    		[System.ComponentModel.Browsable(false)]
    		public string Directory
    		{
    			get
    			{
    				return this.GetDirectory();
    			}
    			set
    			{
    				// Any assignment is routed through SetDirectory, so it may change the
    				// process's current directory and raise Change.
    				this.SetDirectory(value);
    			}
    		}

    		/// <summary>
    		/// Reflects the volume of the directory used by the most recent BuildList.
    		/// </summary>
    		[System.ComponentModel.Browsable(false)]
    		public bool PreserveCase
    		{
    			get
    			{
    				return this.preserveCaseFlag;
    			}
    		}

    		[System.ComponentModel.Browsable(false)]
    		public bool CaseSensitive
    		{
    			get
    			{
    				return this.caseSensitiveFlag;
    			}
    		}

    		/// <summary>
    		/// This and the members that follow re-expose inherited properties with new, forwarding
    		/// straight to the base; they mostly change the designer Browsable flag and default
    		/// value.
    		/// </summary>
    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 0)]
    		public new TAlign Align
    		{
    			get
    			{
    				return base.Align;
    			}
    			set
    			{
    				base.Align = value;
    			}
    		}

    		/// <summary>
    		/// The get_, set_ and stored_ method trios forward to the base members of the same
    		/// name; stored_ reports whether the value is saved with the form.
    		/// </summary>
    		[System.Runtime.CompilerServices.SpecialName]
    		public new TAnchors get_Anchors()
    		{
    			return base.Anchors;
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new void set_Anchors(TAnchors Value)
    		{
    			base.Anchors = Value;
    		}

    		public new bool stored_Anchors()
    		{
    			return base.stored_Anchors();
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) (-1))]
    		public new bool AutoComplete
    		{
    			get
    			{
    				return base.AutoComplete;
    			}
    			set
    			{
    				base.AutoComplete = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 15)]
    		public new TBevelEdges BevelEdges
    		{
    			get
    			{
    				return base.BevelEdges;
    			}
    			set
    			{
    				base.BevelEdges = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 2)]
    		public new TBevelCut BevelInner
    		{
    			get
    			{
    				return base.BevelInner;
    			}
    			set
    			{
    				base.BevelInner = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 0)]
    		public new TBevelKind BevelKind
    		{
    			get
    			{
    				return base.BevelKind;
    			}
    			set
    			{
    				base.BevelKind = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 1)]
    		public new TBevelCut BevelOuter
    		{
    			get
    			{
    				return base.BevelOuter;
    			}
    			set
    			{
    				base.BevelOuter = value;
    			}
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new TColor get_Color()
    		{
    			return base.Color;
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new void set_Color(TColor Value)
    		{
    			base.Color = Value;
    		}

    		public new bool stored_Color()
    		{
    			return base.stored_Color();
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue(0)]
    		public new int Columns
    		{
    			get
    			{
    				return base.Columns;
    			}
    			set
    			{
    				base.Columns = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		public new TSizeConstraints Constraints
    		{
    			get
    			{
    				return base.Constraints;
    			}
    			set
    			{
    				base.Constraints = value;
    			}
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new bool get_Ctl3D()
    		{
    			return base.Ctl3D;
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new void set_Ctl3D(bool Value)
    		{
    			base.Ctl3D = Value;
    		}

    		public new bool stored_Ctl3D()
    		{
    			return base.stored_Ctl3D();
    		}

    		/// <summary>
    		/// Assigning a label goes through SetCaptionLabel, which registers for free
    		/// notification and refreshes the caption.
    		/// </summary>
    		[System.ComponentModel.Browsable(true)]
    		public TLabel DirLabel
    		{
    			get
    			{
    				return this.captionLabel;
    			}
    			set
    			{
    				this.SetCaptionLabel(value);
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) (-12))]
    		public new TCursor DragCursor
    		{
    			get
    			{
    				return base.DragCursor;
    			}
    			set
    			{
    				base.DragCursor = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 0)]
    		public new TDragMode DragMode
    		{
    			get
    			{
    				return base.DragMode;
    			}
    			set
    			{
    				base.DragMode = value;
    			}
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new bool get_Enabled()
    		{
    			return base.Enabled;
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new void set_Enabled(bool Value)
    		{
    			base.Enabled = Value;
    		}

    		public new bool stored_Enabled()
    		{
    			return base.stored_Enabled();
    		}

    		/// <summary>
    		/// Assigning a file list goes through SetFileListBox, which also sets the list's
    		/// back-reference to this control.
    		/// </summary>
    		[System.ComponentModel.Browsable(true)]
    		public TFileListBox FileList
    		{
    			get
    			{
    				return this.fileListBox;
    			}
    			set
    			{
    				this.SetFileListBox(value);
    			}
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new TFont get_Font()
    		{
    			return base.Font;
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new void set_Font(TFont Value)
    		{
    			base.Font = Value;
    		}

    		public new bool stored_Font()
    		{
    			return base.stored_Font();
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 3)]
    		public new TImeMode ImeMode
    		{
    			get
    			{
    				return base.ImeMode;
    			}
    			set
    			{
    				base.ImeMode = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[TImeName]
    		public new string ImeName
    		{
    			[return: TImeName]
    			get
    			{
    				return base.ImeName;
    			}
    			[param: TImeName]
    			set
    			{
    				base.ImeName = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 0)]
    		public new bool IntegralHeight
    		{
    			get
    			{
    				return base.IntegralHeight;
    			}
    			set
    			{
    				base.IntegralHeight = value;
    			}
    		}

    		/// <summary>
    		/// A value set here is replaced whenever the font changes, because CMFontChanged calls
    		/// UpdateItemHeight.
    		/// </summary>
    		[System.ComponentModel.Browsable(true)]
    		public new int ItemHeight
    		{
    			get
    			{
    				return base.ItemHeight;
    			}
    			set
    			{
    				base.ItemHeight = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) 0)]
    		public new bool ParentColor
    		{
    			get
    			{
    				return base.ParentColor;
    			}
    			set
    			{
    				base.ParentColor = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) (-1))]
    		public new bool ParentCtl3D
    		{
    			get
    			{
    				return base.ParentCtl3D;
    			}
    			set
    			{
    				base.ParentCtl3D = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) (-1))]
    		public new bool ParentFont
    		{
    			get
    			{
    				return base.ParentFont;
    			}
    			set
    			{
    				base.ParentFont = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) (-1))]
    		public new bool ParentShowHint
    		{
    			get
    			{
    				return base.ParentShowHint;
    			}
    			set
    			{
    				base.ParentShowHint = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		public new TPopupMenu PopupMenu
    		{
    			get
    			{
    				return base.PopupMenu;
    			}
    			set
    			{
    				base.PopupMenu = value;
    			}
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new bool get_ShowHint()
    		{
    			return base.ShowHint;
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new void set_ShowHint(bool Value)
    		{
    			base.ShowHint = Value;
    		}

    		public new bool stored_ShowHint()
    		{
    			return base.stored_ShowHint();
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) (-1))]
    		public new TTabOrder TabOrder
    		{
    			get
    			{
    				return base.TabOrder;
    			}
    			set
    			{
    				base.TabOrder = value;
    			}
    		}

    		[System.ComponentModel.Browsable(true)]
    		[System.ComponentModel.DefaultValue((short) (-1))]
    		public new bool TabStop
    		{
    			get
    			{
    				return base.TabStop;
    			}
    			set
    			{
    				base.TabStop = value;
    			}
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new bool get_Visible()
    		{
    			return base.Visible;
    		}

    		[System.Runtime.CompilerServices.SpecialName]
    		public new void set_Visible(bool Value)
    		{
    			base.Visible = Value;
    		}

    		public new bool stored_Visible()
    		{
    			return base.stored_Visible();
    		}

    		/// <summary>
    		/// OnChange holds a single delegate. These accessors are synchronized on the instance,
    		/// as are the event's add and remove.
    		/// </summary>
    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public TNotifyEvent get_OnChange()
    		{
    			return this.FOnChange;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public void set_OnChange(TNotifyEvent Value)
    		{
    			this.FOnChange = Value;
    		}

    		public event TNotifyEvent OnChange
    		{
    			// Adding a handler replaces any existing one rather than combining them.
    			[MethodImpl(MethodImplOptions.Synchronized)]
    			add
    			{
    				this.set_OnChange(value);
    			}
    			[MethodImpl(MethodImplOptions.Synchronized)]
    			remove
    			{
    				// Removing clears the handler only when it is the same delegate currently
    				// stored; otherwise the call does nothing.
    				if (this.FOnChange == value)
    				{
    					this.set_OnChange(null);
    				}
    			}
    		}

    		/// <summary>
    		/// These event accessors forward to the inherited handlers and only add instance-level
    		/// synchronization.
    		/// </summary>
    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TNotifyEvent get_OnClick()
    		{
    			return base.OnClick;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnClick(TNotifyEvent Value)
    		{
    			base.OnClick = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new bool stored_OnClick()
    		{
    			return base.stored_OnClick();
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TContextPopupEvent get_OnContextPopup()
    		{
    			return base.OnContextPopup;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnContextPopup(TContextPopupEvent Value)
    		{
    			base.OnContextPopup = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TNotifyEvent get_OnDblClick()
    		{
    			return base.OnDblClick;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnDblClick(TNotifyEvent Value)
    		{
    			base.OnDblClick = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TDragDropEvent get_OnDragDrop()
    		{
    			return base.OnDragDrop;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnDragDrop(TDragDropEvent Value)
    		{
    			base.OnDragDrop = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TDragOverEvent get_OnDragOver()
    		{
    			return base.OnDragOver;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnDragOver(TDragOverEvent Value)
    		{
    			base.OnDragOver = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TEndDragEvent get_OnEndDrag()
    		{
    			return base.OnEndDrag;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnEndDrag(TEndDragEvent Value)
    		{
    			base.OnEndDrag = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TNotifyEvent get_OnEnter()
    		{
    			return base.OnEnter;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnEnter(TNotifyEvent Value)
    		{
    			base.OnEnter = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TNotifyEvent get_OnExit()
    		{
    			return base.OnExit;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnExit(TNotifyEvent Value)
    		{
    			base.OnExit = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TKeyEvent get_OnKeyDown()
    		{
    			return base.OnKeyDown;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnKeyDown(TKeyEvent Value)
    		{
    			base.OnKeyDown = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TKeyPressEvent get_OnKeyPress()
    		{
    			return base.OnKeyPress;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnKeyPress(TKeyPressEvent Value)
    		{
    			base.OnKeyPress = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TKeyEvent get_OnKeyUp()
    		{
    			return base.OnKeyUp;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnKeyUp(TKeyEvent Value)
    		{
    			base.OnKeyUp = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TMouseActivateEvent get_OnMouseActivate()
    		{
    			return base.OnMouseActivate;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnMouseActivate(TMouseActivateEvent Value)
    		{
    			base.OnMouseActivate = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TMouseEvent get_OnMouseDown()
    		{
    			return base.OnMouseDown;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnMouseDown(TMouseEvent Value)
    		{
    			base.OnMouseDown = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TNotifyEvent get_OnMouseEnter()
    		{
    			return base.OnMouseEnter;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnMouseEnter(TNotifyEvent Value)
    		{
    			base.OnMouseEnter = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TNotifyEvent get_OnMouseLeave()
    		{
    			return base.OnMouseLeave;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnMouseLeave(TNotifyEvent Value)
    		{
    			base.OnMouseLeave = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TMouseMoveEvent get_OnMouseMove()
    		{
    			return base.OnMouseMove;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnMouseMove(TMouseMoveEvent Value)
    		{
    			base.OnMouseMove = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TMouseEvent get_OnMouseUp()
    		{
    			return base.OnMouseUp;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnMouseUp(TMouseEvent Value)
    		{
    			base.OnMouseUp = Value;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new TStartDragEvent get_OnStartDrag()
    		{
    			return base.OnStartDrag;
    		}

    		[MethodImpl(MethodImplOptions.Synchronized)]
    		public new void set_OnStartDrag(TStartDragEvent Value)
    		{
    			base.OnStartDrag = Value;
    		}

    		static TDirectoryListBox()
    		{
    			// Forces the FileCtrl unit's class constructor to run before this type is used, so
    			// its initialization is done before any of its helpers are called.
    			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
    		}
    	}
    }
    //------------------------------------------------------------
