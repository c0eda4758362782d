/*
 * A drive-selection combo box that lists the machine's drives, each with an icon for its type, and
 * keeps a linked directory list on the same drive. BuildList reads the OS logical-drive bitmask
 * and adds one owner-drawn item for each present drive whose type is floppy, fixed, network,
 * CD-ROM or RAM. DrawItem paints each item's bitmap beside its text. The selected letter lives in
 * currentDrive, and Click, the Drive property, CreateWnd and TextCase all go through SetDrive.
 * SetDrive matches the letter to an item, passes it to the linked directory list through
 * ChangeDrive and raises Change. The link to the directory list is held in both directions and is
 * cleared by free notification when that list is removed.
 */
using System;
using System.Runtime.InteropServices;

using ts = System.String;
using tch = System.Char;
using tb = System.Boolean;
using ta = Borland.Vcl.TAlign;
using tan = Borland.Vcl.TAnchors;
using tvr = Borland.Vcl.TBevelEdges;
using cyrarex = Borland.Vcl.TBevelCut;
using tbk = Borland.Vcl.TBevelKind;
using tc = Borland.Vcl.TColor;
using tsc = Borland.Vcl.TSizeConstraints;
using ttc = Borland.Vcl.TTextCase;
using tdl = Borland.Vcl.TDirectoryListBox;
using td = Borland.Vcl.TDragMode;
using te = System.ComponentModel.Component;
using tcr = Borland.Vcl.TCursor;
using tf = Borland.Vcl.TFont;
using tim = Borland.Vcl.TImeMode;
using tpm = Borland.Vcl.TPopupMenu;
using ton = Borland.Vcl.TOperation;
using tto = Borland.Vcl.TTabOrder;
using tds = Borland.Vcl.TDriveType;
using tne = Borland.Vcl.TNotifyEvent;
using tco = Borland.Vcl.TContextPopupEvent;
using tdd = Borland.Vcl.TDragDropEvent;
using tdo = Borland.Vcl.TDragOverEvent;
using ted = Borland.Vcl.TEndDragEvent;
using tke = Borland.Vcl.TKeyEvent;
using tkp = Borland.Vcl.TKeyPressEvent;
using ttg = Borland.Vcl.TStartDragEvent;
namespace Borland.Vcl
{
	[Borland.Delphi.TUnitNameAttribute("Borland.Vcl.FileCtrl")]
	[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
	public class TDriveComboBox : TCustomComboBox
	{
		/// <summary>
		/// The five type icons are created in LoadBitmaps and freed in Destroy. BuildList attaches
		/// them as item objects, DrawItem paints them, and FloppyBMP's height sets the minimum item
		/// height.
		/// </summary>
		protected internal TBitmap FloppyBMP;
		protected internal TBitmap FixedBMP;
		protected internal TBitmap NetworkBMP;
		protected internal TBitmap CDROMBMP;
		protected internal TBitmap RAMBMP;
		/// <summary>
		/// The directory list driven by this box. While they are linked, its driveComboBox field
		/// points back here.
		/// </summary>
		internal tdl linkedDirList;
		/// <summary>
		/// The selected drive letter, with its case set by SetDrive from TextCase. '\0' means no
		/// drive is selected.
		/// </summary>
		internal tch currentDrive;
		/// <summary>
		/// Backing value for TextCase. BuildList and SetDrive read it through that property.
		/// </summary>
		internal ttc caseMode;
		
		//--------------------------------------------------
		//                  TDriveComboBox.GetDrive
		//--------------------------------------------------
		internal tch GetDrive()
		{
			tch Result;
			Result = currentDrive;
			return Result;
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.AttachDirList
		//--------------------------------------------------
		internal void AttachDirList(tdl Value)
		{
			// The old list is unlinked first so that its back-reference no longer points at this
			// box after the switch.
			if (linkedDirList != null)
				linkedDirList.driveComboBox = null;
			linkedDirList = Value;
			if (linkedDirList != null)
			{
				// FreeNotification makes Notification receive opRemove when this list is
				// destroyed, so linkedDirList is cleared rather than left referring to a freed
				// list.
				linkedDirList.driveComboBox = this;
				((Borland.Vcl.TControl)linkedDirList).FreeNotification(this);
			}
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.CMFontChanged
		//--------------------------------------------------
		[Borland.Delphi.MessageMethodAttribute(45070)]
		public virtual void CMFontChanged(ref TMessage Message)
		{
			// After the item height is recomputed for the new font, RecreateWnd runs CreateWnd
			// again, which rebuilds the list and reselects currentDrive.
			base.CMFontChanged(ref Message);
			UpdateItemHeight();
			base.RecreateWnd();
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.SetDrive
		//--------------------------------------------------
		internal void SetDrive(tch by)
		{
			// The method does anything only when no item is selected or when the letter differs
			// ignoring case. For example, with currentDrive 'c', a new value 'C' and ItemIndex 2,
			// nothing happens and neither ChangeDrive nor Change is called.
			if (ItemIndex < 0 || Borland.Delphi.Units.System.UpCase(by) != Borland.Delphi.Units.System.UpCase(currentDrive))
			{
				// A '\0' value clears the selection instead of searching the items.
				if (by == '\0')
				{
					currentDrive = by;
					ItemIndex = -1;
				}
				else
				{
					// For upper case the letter is stored upper-cased. Otherwise it is upper-cased
					// and then shifted by 32, so 'D' (68) becomes 100, 'd'. This keeps the stored
					// case in line with the item texts built by BuildList.
					if (TextCase == TTextCase.tcUpperCase)
						currentDrive = Borland.Delphi.Units.System.UpCase(by);
					else
						currentDrive = (char) (Borland.Delphi.Units.System.UpCase(by) + 32);
					tch dr;
					
					// The comparison is case-insensitive on both sides, so the search works
					// whichever case the items were built in.
					dr = Borland.Delphi.Units.System.UpCase(currentDrive);
					{
						// The first item whose text starts with the letter followed by a colon is
						// chosen. If none matches, ItemIndex keeps its previous value, but the
						// linked list and Change are still notified.
						for (int i = 0, stop = Items.Count - 1; i <= stop; i++)
						{
							ts s;
							
							s = Items.get_Strings(i);
							// Reading s[1] needs an item at least two characters long. Items from
							// BuildList and AddDriveItem all begin with the letter and a colon, as
							// in "c:" or "c: label".
							if ((Borland.Delphi.Units.System.UpCase(tch.Parse((s)[0].ToString())) == Borland.Delphi.Units.System.UpCase(dr)) && ((s)[1] == ':'))
							{
								ItemIndex = i;
								break;
							}
						}
					}
				}
				// ChangeDrive receives the case-adjusted letter through the Drive getter, not the
				// raw argument.
				if (linkedDirList != null)
					linkedDirList.ChangeDrive(Drive);
				// Change is raised only after the linked directory list has been moved to the new
				// drive.
				Change();
			}
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.SetTextCase
		//--------------------------------------------------
		internal void SetTextCase(ttc by)
		{
			// The new case is stored first because both BuildList and SetDrive read it through
			// TextCase.
			caseMode = by;
			tch dr;
			
			// The letter is saved before BuildList clears the items. When the rebuild leaves
			// nothing selected, the ItemIndex < 0 test lets SetDrive reselect the same drive in
			// its new case.
			dr = currentDrive;
			BuildList();
			SetDrive(dr);
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.LoadBitmaps
		//--------------------------------------------------
		internal void LoadBitmaps()
		{
			// Each call creates five fresh bitmaps. This must run before UpdateItemHeight, which
			// reads FloppyBMP.Height.
			FloppyBMP = new TBitmap();
			FixedBMP = new TBitmap();
			NetworkBMP = new TBitmap();
			CDROMBMP = new TBitmap();
			RAMBMP = new TBitmap();
			System.Reflection.Assembly assembly;
			
			assembly = System.Reflection.Assembly.GetExecutingAssembly();
			// Each image is looked up by name among the Borland.Vcl.FileCtrl resources of the
			// assembly that holds this code.
			FloppyBMP.LoadFromResourceName("FLOPPY", "Borland.Vcl.FileCtrl", assembly, null);
			FixedBMP.LoadFromResourceName("HARD", "Borland.Vcl.FileCtrl", assembly, null);
			NetworkBMP.LoadFromResourceName("NETWORK", "Borland.Vcl.FileCtrl", assembly, null);
			CDROMBMP.LoadFromResourceName("CDROM", "Borland.Vcl.FileCtrl", assembly, null);
			RAMBMP.LoadFromResourceName("RAM", "Borland.Vcl.FileCtrl", assembly, null);
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.UpdateItemHeight
		//--------------------------------------------------
		internal void UpdateItemHeight()
		{
			int Result;
			
			// The item height is the larger of the font height and the floppy icon height. For
			// example, a 13-pixel font and a 16-pixel icon give 16.
			Result = Borland.Vcl.Units.FileCtrl.GetFontHeight(Font);
			if (Result < FloppyBMP.Height)
				Result = FloppyBMP.Height;
			ItemHeight = Result;
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.CreateWnd
		//--------------------------------------------------
		protected internal override void CreateWnd()
		{
			// The base call comes first so that the native control exists before items are added
			// and the saved drive is selected.
			base.CreateWnd();
			BuildList();
			SetDrive(currentDrive);
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.DrawItem
		//--------------------------------------------------
		protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
		{
			TBitmap Bitmap;
			int Offset;
			TCanvas x;
			
			// The whole item rectangle is filled first so that the previous contents and the
			// selection highlight are repainted with the current brush.
			x = Canvas;
			x.FillRect(Rect);
			// 16 is the text indent used when an item carries no bitmap. Otherwise the bitmap's
			// own width is used.
			Offset = 16;
			Bitmap = Items.get_Objects(Index) as TBitmap;
			if (Bitmap != null)
			{
				Offset = Bitmap.Width;
				// The icon is drawn 2 pixels in from the left and centred vertically. For a rect
				// with Top 0 and Bottom 20 and a 16-pixel icon, it lands at y = (0 + 20 - 16) / 2
				// = 2. BrushCopy treats the colour of the icon's bottom-left pixel as the colour
				// to replace with the canvas brush.
				x.BrushCopy(Borland.Vcl.Units.Types.Bounds(Rect.Left + 2, (Rect.Top + Rect.Bottom - Bitmap.Height) / 2, Bitmap.Width, Bitmap.Height), Bitmap, Borland.Vcl.Units.Types.Bounds(0, 0, Bitmap.Width, Bitmap.Height), Bitmap.Canvas.get_Pixels(0, Bitmap.Height - 1));
			}
			// The text starts 6 pixels past the icon width. With Left 0 and a 16-pixel icon, the
			// text begins at x = 22.
			Rect.Left = Rect.Left + Offset + 6;
			// A length of -1 tells DrawText to measure the string itself.
			NativeApi.DrawText(Canvas.Handle, Items.get_Strings(Index), -1, ref Rect, 2084);
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.Click
		//--------------------------------------------------
		protected internal override void Click()
		{
			// The first character of the chosen item is its drive letter. Assigning it to Drive
			// routes the selection through SetDrive, so the linked list and Change follow a mouse
			// pick.
			base.Click();
			if (ItemIndex >= 0)
				Drive = Items.get_Strings(ItemIndex)[0];
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.BuildList
		//--------------------------------------------------
		protected internal virtual void BuildList()
		{
			// Clear empties the list so that repeated calls, from CreateWnd and SetTextCase, do
			// not duplicate drives.
			Clear();
			int i;
			Character letter;
			uint drives;
			tds driveType;
			
			// In this bitmask, bit 0 stands for drive A, bit 1 for B, and so on.
			drives = NativeApi.GetLogicalDrives();
			uint bits;
			
			bits = 1;
			// The loop covers only the 26 letter drives, with bits moving one place left each
			// pass. For example, drives = 12 (binary 1100) yields letters 'c' at i = 2 and 'd' at
			// i = 3.
			for (i = 0; i < 26; i++)
			{
				if ((bits & drives) != 0)
				{
					// i + 97 gives the lower-case letter. The drive type is queried with a root
					// path made from that letter followed by ":\".
					letter.Value = (char) (i + 97);
					driveType = (tds) (byte) NativeApi.GetDriveType(Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(letter.Value) + @":\");
					// Letters are upper-cased only for tcUpperCase. Every other TextCase value
					// leaves them lower-case.
					if (TextCase == TTextCase.tcUpperCase)
						letter.Value = Borland.Delphi.Units.System.UpCase(letter.Value);
					// Drive types without a case here add no item, so those drives never appear in
					// the list.
					switch (driveType)
					{
						
						case TDriveType.dtFloppy: 
							// Floppy items get just the letter and colon, with no volume label.
							Items.AddObject(Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(letter.Value) + @":", this.FloppyBMP);
							break;
						
						case TDriveType.dtFixed: 
							// Fixed, CD-ROM and RAM drives are labelled with FormatVolumeLabel,
							// while network drives use GetVolumeName.
							AddDriveItem(ref letter, this, Borland.Vcl.Units.FileCtrl.FormatVolumeLabel(letter.Value), this.FixedBMP);
							break;
						
						case TDriveType.dtNetwork: 
							AddDriveItem(ref letter, this, Borland.Vcl.Units.FileCtrl.GetVolumeName(letter.Value), this.NetworkBMP);
							break;
						
						case TDriveType.dtCDROM: 
							AddDriveItem(ref letter, this, Borland.Vcl.Units.FileCtrl.FormatVolumeLabel(letter.Value), this.CDROMBMP);
							break;
						
						case TDriveType.dtRAM: 
							AddDriveItem(ref letter, this, Borland.Vcl.Units.FileCtrl.FormatVolumeLabel(letter.Value), this.RAMBMP);
							break;
						}
				}
				bits = (uint) bits << 1;
			}
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.Notification
		//--------------------------------------------------
		protected internal override void Notification(te AComponent, ton Operation)
		{
			// The base handler runs first. Then the link is dropped if the removed component is
			// the attached directory list, so DirList and SetDrive stop using it.
			base.Notification(AComponent, Operation);
			if (((int) Operation == (int) ton.opRemove) && (Object.Equals(AComponent, linkedDirList)))
				linkedDirList = null;
		}
		
		
		//--------------------------------------------------
		//                  TDriveComboBox.Create
		//--------------------------------------------------
		public TDriveComboBox(te AOwner) : 
				base(AOwner)
		{
			// The owner-drawn fixed style makes the control call DrawItem for each item.
			Style = TComboBoxStyle.csOwnerDrawFixed;
			// The bitmaps must exist before UpdateItemHeight reads FloppyBMP.Height.
			LoadBitmaps();
			ts tempString_1 = null;
			
			Borland.Delphi.Units.System.__ne2d5f235f60b4e710c6a8c22((byte) 0, ref tempString_1);
			// The starting drive is the first character of the string filled by the call above.
			currentDrive = (tempString_1)[0];
			// A leading backslash there gives no drive letter, so no drive is stored ('\0').
			if (currentDrive == '\\')
				currentDrive = '\0';
			UpdateItemHeight();
		}
		
		//--------------------------------------------------
		//                  TDriveComboBox.Destroy
		//--------------------------------------------------
		public override void Destroy()
		{
			// The Disposed_ guard makes a second Destroy call do nothing, so the bitmaps are not
			// freed twice.
			if (!Disposed_)
			{
				FloppyBMP.Free();
				FixedBMP.Free();
				NetworkBMP.Free();
				CDROMBMP.Free();
				RAMBMP.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		
		/// <summary>
		/// The inherited caption text is exposed unchanged but hidden from the property browser.
		/// Selection should go through Drive.
		/// </summary>
		[Borland.Vcl.TCaption]
		[System.ComponentModel.Browsable(false)]
		public ts Text
		{
			[return: Borland.Vcl.TCaption]
			get
			{
				ts Result;
				
				Result = base.Text;
				return Result;
			}
			
			[param: In]
			[param: Borland.Vcl.TCaption]
			set
			{
				base.Text = value;
			}
		}
		
		
		/// <summary>
		/// Drive is hidden from the property browser. Writing it goes through SetDrive, so it
		/// selects the matching item, moves the linked list and raises Change.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public tch Drive
		{
			get
			{
				tch Result;
				
				Result = GetDrive();
				return Result;
			}
			
			set
			{
				SetDrive(value);
			}
		}
		
		
		/// <summary>
		/// The properties from here on re-publish inherited ones with designer attributes. Unless a
		/// comment says otherwise, their get and set pass straight to the base members.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public ta Align
		{
			get
			{
				ta Result;
				
				Result = base.Align;
				return Result;
			}
			
			set
			{
				base.Align = value;
			}
		}
		
		public override tan Anchors
		{
			get
			{
				tan Result;
				
				Result = base.Anchors;
				return Result;
			}
			
			set
			{
				base.Anchors = value;
			}
		}
		
		
		/// <summary>
		/// Each stored_ method here returns the base class's answer for the matching property
		/// unchanged.
		/// </summary>
		public tb stored_Anchors()
		{
			tb Result;
			
			Result = base.stored_Anchors();
			return Result;
		}
		
		
		[System.ComponentModel.DefaultValue((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public tb AutoComplete
		{
			get
			{
				tb Result;
				
				Result = base.AutoComplete;
				return Result;
			}
			
			set
			{
				base.AutoComplete = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public tb AutoDropDown
		{
			get
			{
				tb Result;
				
				Result = base.AutoDropDown;
				return Result;
			}
			
			set
			{
				base.AutoDropDown = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 15)]
		public tvr BevelEdges
		{
			get
			{
				tvr Result;
				
				Result = base.BevelEdges;
				return Result;
			}
			
			[param: In]
			set
			{
				base.BevelEdges = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 2)]
		public cyrarex BevelInner
		{
			get
			{
				cyrarex Result;
				
				Result = base.BevelInner;
				return Result;
			}
			
			[param: In]
			set
			{
				base.BevelInner = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) 0)]
		public tbk BevelKind
		{
			get
			{
				tbk Result;
				
				Result = base.BevelKind;
				return Result;
			}
			
			[param: In]
			set
			{
				base.BevelKind = value;
			}
		}
		
		
		[System.ComponentModel.DefaultValue((short) 1)]
		[System.ComponentModel.Browsable(true)]
		public cyrarex BevelOuter
		{
			get
			{
				cyrarex Result;
				
				Result = base.BevelOuter;
				return Result;
			}
			
			[param: In]
			set
			{
				base.BevelOuter = value;
			}
		}
		
		public override tc Color
		{
			get
			{
				tc Result;
				
				Result = base.Color;
				return Result;
			}
			
			set
			{
				base.Color = value;
			}
		}
		
		
		public tb stored_Color()
		{
			tb Result;
			
			Result = base.stored_Color();
			return Result;
		}
		
		
		[System.ComponentModel.Browsable(true)]
		public tsc Constraints
		{
			get
			{
				tsc Result;
				
				Result = base.Constraints;
				return Result;
			}
			
			[param: In]
			set
			{
				base.Constraints = value;
			}
		}
		
		public tb Ctl3D
		{
			get
			{
				tb Result;
				
				Result = base.Ctl3D;
				return Result;
			}
			
			set
			{
				base.Ctl3D = value;
			}
		}
		
		
		public tb stored_Ctl3D()
		{
			tb Result;
			
			Result = base.stored_Ctl3D();
			return Result;
		}
		
		
		/// <summary>
		/// Assigning DirList goes through AttachDirList so that both ends of the link stay
		/// consistent. Assigning null unlinks the current list.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public tdl DirList
		{
			get
			{
				tdl Result;
				
				Result = linkedDirList;
				return Result;
			}
			
			set
			{
				AttachDirList(value);
			}
		}
		
		
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public new td DragMode
		{
			get
			{
				td Result;
				
				Result = base.DragMode;
				return Result;
			}
			
			set
			{
				base.DragMode = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -12)]
		public tcr DragCursor
		{
			get
			{
				tcr Result;
				
				Result = base.DragCursor;
				return Result;
			}
			
			set
			{
				base.DragCursor = value;
			}
		}
		
		public new tb Enabled
		{
			get
			{
				tb Result;
				
				Result = base.Enabled;
				return Result;
			}
			
			set
			{
				base.Enabled = value;
			}
		}
		
		
		public new tb stored_Enabled()
		{
			tb Result;
			
			Result = base.stored_Enabled();
			return Result;
		}
		
		
		public override tf Font
		{
			get
			{
				tf Result;
				
				Result = base.Font;
				return Result;
			}
			
			set
			{
				base.Font = value;
			}
		}
		
		
		public tb stored_Font()
		{
			tb Result;
			
			Result = base.stored_Font();
			return Result;
		}
		
		
		[System.ComponentModel.DefaultValue((short) 3)]
		[System.ComponentModel.Browsable(true)]
		public tim ImeMode
		{
			get
			{
				tim Result;
				
				Result = base.ImeMode;
				return Result;
			}
			
			set
			{
				base.ImeMode = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[Borland.Vcl.TImeName]
		public new ts ImeName
		{
			[return: Borland.Vcl.TImeName]
			get
			{
				ts Result;
				
				Result = base.ImeName;
				return Result;
			}
			
			[param: Borland.Vcl.TImeName]
			set
			{
				base.ImeName = value;
			}
		}
		
		
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public tb ParentColor
		{
			get
			{
				tb Result;
				
				Result = base.ParentColor;
				return Result;
			}
			
			set
			{
				base.ParentColor = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -1)]
		public tb ParentCtl3D
		{
			get
			{
				tb Result;
				
				Result = base.ParentCtl3D;
				return Result;
			}
			
			set
			{
				base.ParentCtl3D = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -1)]
		public tb ParentFont
		{
			get
			{
				tb Result;
				
				Result = base.ParentFont;
				return Result;
			}
			
			set
			{
				base.ParentFont = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -1)]
		public new tb ParentShowHint
		{
			get
			{
				tb Result;
				
				Result = base.ParentShowHint;
				return Result;
			}
			
			set
			{
				base.ParentShowHint = value;
			}
		}
		
		
		[System.ComponentModel.Browsable(true)]
		public tpm PopupMenu
		{
			get
			{
				tpm Result;
				
				Result = base.PopupMenu;
				return Result;
			}
			
			set
			{
				base.PopupMenu = value;
			}
		}
		
		public new tb ShowHint
		{
			get
			{
				tb Result;
				
				Result = base.ShowHint;
				return Result;
			}
			
			set
			{
				base.ShowHint = value;
			}
		}
		
		
		public new tb stored_ShowHint()
		{
			tb Result;
			
			Result = base.stored_ShowHint();
			return Result;
		}
		
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short) -1)]
		public tto TabOrder
		{
			get
			{
				tto Result;
				
				Result = base.TabOrder;
				return Result;
			}
			
			set
			{
				base.TabOrder = value;
			}
		}
		
		
		[System.ComponentModel.DefaultValue((short) -1)]
		[System.ComponentModel.Browsable(true)]
		public tb TabStop
		{
			get
			{
				tb Result;
				
				Result = base.TabStop;
				return Result;
			}
			
			set
			{
				base.TabStop = value;
			}
		}
		
		
		/// <summary>
		/// Setting TextCase always rebuilds the list and reselects the drive, even when the value
		/// is unchanged.
		/// </summary>
		[System.ComponentModel.DefaultValue((short) 0)]
		[System.ComponentModel.Browsable(true)]
		public ttc TextCase
		{
			get
			{
				ttc Result;
				
				Result = caseMode;
				return Result;
			}
			
			set
			{
				SetTextCase(value);
			}
		}
		
		
		public new tb Visible
		{
			get
			{
				tb Result;
				
				Result = base.Visible;
				return Result;
			}
			
			set
			{
				base.Visible = value;
			}
		}
		
		
		public new tb stored_Visible()
		{
			tb Result;
			
			Result = base.stored_Visible();
			return Result;
		}
		
		
		/// <summary>
		/// The event properties from here on forward to the base handlers. Their accessors are
		/// marked Synchronized, so reads and writes on one instance are serialized.
		/// </summary>
		public new tne OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnChange;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnChange = value;
			}
		}
		
		
		public new tne OnClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnClick;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnClick = value;
			}
		}
		
		
		/// <summary>
		/// Like the other stored_ methods, this returns the base answer. It is also synchronized
		/// like the event accessors around it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public new tb stored_OnClick()
		{
			tb Result;
			
			Result = base.stored_OnClick();
			return Result;
		}
		
		
		public new tco OnContextPopup
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tco Result;
				
				Result = base.OnContextPopup;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnContextPopup = value;
			}
		}
		
		
		public new tne OnDblClick
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnDblClick;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDblClick = value;
			}
		}
		
		
		public new tdd OnDragDrop
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tdd Result;
				
				Result = base.OnDragDrop;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragDrop = value;
			}
		}
		
		
		public new tdo OnDragOver
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tdo Result;
				
				Result = base.OnDragOver;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDragOver = value;
			}
		}
		
		
		public new tne OnDropDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnDropDown;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnDropDown = value;
			}
		}
		
		
		public new ted OnEndDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				ted Result;
				
				Result = base.OnEndDrag;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEndDrag = value;
			}
		}
		
		
		public new tne OnEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnEnter;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnEnter = value;
			}
		}
		
		
		public new tne OnExit
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnExit;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnExit = value;
			}
		}
		
		
		public new tke OnKeyDown
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tke Result;
				
				Result = base.OnKeyDown;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyDown = value;
			}
		}
		
		
		public new tkp OnKeyPress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tkp Result;
				
				Result = base.OnKeyPress;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyPress = value;
			}
		}
		
		
		public new tke OnKeyUp
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tke Result;
				
				Result = base.OnKeyUp;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnKeyUp = value;
			}
		}
		
		
		public new tne OnMouseEnter
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnMouseEnter;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseEnter = value;
			}
		}
		
		
		public new tne OnMouseLeave
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				tne Result;
				
				Result = base.OnMouseLeave;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnMouseLeave = value;
			}
		}
		
		
		public new ttg OnStartDrag
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			get
			{
				ttg Result;
				
				Result = base.OnStartDrag;
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set
			{
				base.OnStartDrag = value;
			}
		}
		
		
		/// <summary>
		/// Running the FileCtrl class constructor first ensures its static setup is done before
		/// this class calls GetFontHeight, FormatVolumeLabel and GetVolumeName.
		/// </summary>
		static TDriveComboBox()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
		}
		
		
		/// <summary>
		/// Adds one item to comboBox formatted as "%s: %s", so letter 'c' with a label L becomes
		/// "c: " followed by L, with the bitmap stored as the item object. The leading letter and
		/// colon are what SetDrive matches on. The letter is passed by reference but only read.
		/// </summary>
		private static void AddDriveItem([In] ref Character letter, [In] TDriveComboBox comboBox, [In] ts text, object bitmap)
		{
			TStrings items;
			ts format;
			
			{
				items = comboBox.Items;
				format = "%s: %s";
				System.Object[] _Arg = new System.Object[]{letter.Value, text};
				items.AddObject(Borland.Vcl.Units.SysUtils.Format(format, _Arg), bitmap);
			}
		}
	}
}
