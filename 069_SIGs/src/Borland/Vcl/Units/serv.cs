/*
 * Provides static helpers in three classes: FileCtrl for paths, drive labels and folder-picker
 * dialogs; MbcsUtils for strings that hold double-byte characters; and DOS, whose static
 * constructor only calls an empty Initialize. MinimizeName repeatedly calls AbbreviatePath and
 * measures the result on a canvas until the text fits. GetVolumeName falls back to
 * FormatVolumeLabel when a drive has no network connection. Each dialog, unmanaged buffer, error
 * mode and task-window state is restored in finally blocks. The MbcsUtils routines test each
 * character with IsDBCSLeadByte, so a lead byte and the character after it are kept together.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl.Units
{
	public sealed class FileCtrl
	{
		public const byte WNTYPE_DRIVE = (byte)1;
		/// <summary>
		/// Seven values, six single bits from 1 to 32 followed by a zero, filled in by the static
		/// constructor before Initialize runs.
		/// </summary>
		internal static readonly ushort[] AttributeBits;
		static FileCtrl()
		{
		AttributeBits = new ushort[]{(ushort)1, (ushort)2, (ushort)4, (ushort)8, (ushort)16, (ushort)32, (ushort)0};
		Initialize();
		return;
		}
		/// <summary>
		/// Joins path and name with exactly one backslash by checking the last character of path.
		/// Path must be non-empty, because its last index is read before any length check.
		/// </summary>
		internal static string CombinePath([In()] string path, [In()] string name)
		{
			string result;
			if ((path[((path != null) ? path.Length : 0) - 1] != '\\'))
			{
				result = (path + ("\\" + name));
			}
			else
			{
				result = (path + name);
			}
			return result;
		}
		/// <summary>
		/// Shortens path in place for MinimizeName. A leading backslash is remembered and restored
		/// at the end. If another backslash is found, the remaining text gets a "...\" prefix; if
		/// none is found, the path becomes empty.
		/// </summary>
		internal static void AbbreviatePath([Borland.Vcl.TFileName()] ref string path)
		{
			if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(path, "\\") == 0))
			{
		
			path = "";
			}
			else
			{
		
			int separatorPos = default(int);
			bool leadingSlash = default(bool);
			if ((path[0] == '\\'))
			{
				leadingSlash = true;
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref path, 1, 1);
			}
			else
			{
				leadingSlash = false;
			}
		
			if ((path[0] == '.'))
			{
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref path, 1, 4);
			}
		
			int foundPos = default(int);
			string searched = path;
			foundPos = Borland.Delphi.Units.System.Pos("\\", searched);
			separatorPos = foundPos;
			// A position of 0 from Pos means no backslash remains. The directory then collapses to
			// empty, and MinimizeName stops shortening it.
			if ((separatorPos != 0))
			{
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref path, 1, separatorPos);
				path = ("...\\" + path);
			}
			else
			{
				path = "";
			}
		
			if (leadingSlash)
			{
				path = ("\\" + path);
			}
			}
		}
		/// <summary>
		/// Returns Filename unchanged if it already fits within MaxLen pixels on Canvas. Otherwise
		/// the directory part is shortened step by step, and each candidate is rebuilt as drive +
		/// directory + file name and measured again.
		/// </summary>
		[return: Borland.Vcl.TFileName()]
		public static string MinimizeName([In()] [Borland.Vcl.TFileName()] string Filename, TCanvas Canvas, int MaxLen)
		{
			string directory = default(string);
			string drive = default(string);
			string result = default(string);
			string fileName = default(string);
			result = Filename;
			directory = SysUtils.ExtractFilePath(result);
			fileName = global::System.IO.Path.GetFileName(result);
			// A drive prefix is split off only when the second character is ':'. For
			// "C:\a\b\f.txt", drive is "C:" and directory continues from "\a\b\".
			if (((((directory != null) ? directory.Length : 0) < 2) || (directory[1] != ':')))
			{
				drive = "";
			}
			else
			{
				drive = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(directory, 1, 2);
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref directory, 1, 2);
			}
		
			// The loop ends once the text fits or once both the directory and the drive parts are
			// used up. In the second case the result may still be wider than MaxLen.
			while ((((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(directory, "") != 0) || (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(drive, "") != 0)) && (Canvas.TextWidth(result) > MaxLen)))
			{
				// When only "\...\" is left, the drive is dropped and the directory becomes
				// "...\". An emptied directory drops the drive; any other directory goes through
				// AbbreviatePath again.
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(directory, "\\...\\") == 0))
				{
					drive = "";
					directory = "...\\";
				}
				else if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(directory, "") == 0))
				{
					drive = "";
				}
				else
				{
					AbbreviatePath(ref directory);
				}
		
				result = (drive + (directory + fileName));
			}
		
			return result;
		}
		/// <summary>
		/// Returns the volume label of drive in brackets, such as "[DATA]", or "[]" if
		/// GetVolumeInformation fails. The label is upper-cased for a drive letter below 'a' and
		/// lower-cased otherwise.
		/// </summary>
		internal static string FormatVolumeLabel(char drive)
		{
			StringBuilder buffer = default(StringBuilder);
			// The previous error mode is saved here and restored in finally, so the change only
			// lasts for the volume query.
			int oldErrorMode = (int)global::NativeApi.SetErrorMode((uint)1);
			string label = default(string);
			try
			{
			buffer = new StringBuilder(260);
			uint maxComponentLength = default(uint);
			uint fileSystemFlags = default(uint);
			if ((global::NativeApi.GetVolumeInformation((Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(drive) + ":\\"), buffer, (uint)buffer.Capacity, IntPtr.Zero, out maxComponentLength, out fileSystemFlags, null, (uint)0) != (LongBool)0))
			{
				label = buffer.ToString();
			}
			else
			{
				label = "";
			}
		
			string caseLabel = default(string);
			if ((drive < 97))
			{
				string converted = default(string);
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(label, null) != 0))
				{
					converted = label.ToUpper();
				}
				else
				{
					converted = "";
				}
		
				caseLabel = converted;
				label = caseLabel;
			}
			else
			{
				string converted = default(string);
				if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(label, null) != 0))
				{
					converted = label.ToLower();
				}
				else
				{
					converted = "";
				}
		
				caseLabel = converted;
				label = caseLabel;
			}
		
			label = SysUtils.Format("[%s]", new object[]{label});
			}
			finally
			{
			global::NativeApi.SetErrorMode((uint)oldErrorMode);
			}
			return label;
		}
		/// <summary>
		/// Returns the network path that drive is mapped to, using the drive letter's case. If
		/// WNetGetConnection reports non-zero, it returns FormatVolumeLabel(drive) instead.
		/// </summary>
		internal static string GetVolumeName(char drive)
		{
			StringBuilder buffer = new StringBuilder(260);
			string result = default(string);
			uint bufferSize = (uint)buffer.Capacity;
			string localName = default(string);
			// localName is always null at this point, so it is padded to three characters before
			// the three positional writes that follow.
			if ((localName == null))
			{
				localName = string.Empty;
			}
		
			if ((3 > localName.Length))
			{
				localName = localName.PadRight(3);
			}
			else
			{
				localName = localName.Substring(0, 3);
			}
		
			// Positions 0, 1 and 2 receive the upper-cased drive, ':' and a NUL character, which
			// gives a local name such as "C:".
			Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref localName, 0, Borland.Delphi.Units.System.UpCase(drive));
			Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref localName, 1, ':');
			Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref localName, 2, '\0');
			if ((global::NativeApi.WNetGetConnection(localName, buffer, ref bufferSize) == 0))
			{
				result = buffer.ToString();
				if ((drive < 97))
				{
					if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(result, null) != 0))
					{
						result = result.ToUpper();
					}
					else
					{
						result = "";
					}
				}
				else
				{
					if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(result, null) != 0))
					{
						result = result.ToLower();
					}
					else
					{
						result = "";
					}
				}
			}
			else
			{
				result = FormatVolumeLabel(drive);
			}
		
			return result;
		}
		/// <summary>
		/// Selects font into a screen device context, reads its text metrics and returns tmHeight.
		/// The old font is selected back before the context is released.
		/// </summary>
		internal static int GetFontHeight(TFont font)
		{
			int height = default(int);
			IntPtr dc = global::NativeApi.GetDC(IntPtr.Zero);
			IntPtr oldFont = global::NativeApi.SelectObject(dc, font.Handle);
			tagTEXTMETRIC metrics = default(tagTEXTMETRIC);
			global::NativeApi.GetTextMetrics(dc, out metrics);
			global::NativeApi.SelectObject(dc, oldFont);
			global::NativeApi.ReleaseDC(IntPtr.Zero, dc);
			height = metrics.tmHeight;
			return height;
		}
		/// <summary>
		/// Returns the number of backslashes in path, not the number of names. For "a\b\c", Pos
		/// finds index 1, PosEx from 3 finds index 3, and the next search finds none, so the count
		/// is 2. A trailing backslash stops the loop without another search.
		/// </summary>
		internal static int CountPathParts([In()] string path)
		{
			int separatorIndex = default(int);
			int count = 0;
			int length = (path != null) ? path.Length : 0;
			separatorIndex = Borland.Delphi.Units.System.Pos("\\", path) - 1;
			if ((separatorIndex >= 0))
			{
				do
				{
					count = count + 1;
					if ((separatorIndex < length - 1))
					{
						separatorIndex = StrUtils.PosEx("\\", path, (separatorIndex + 2)) - 1;
					}
					else
					{
						separatorIndex = -1;
					}
		
				} while ((separatorIndex >= 0));
			}
		
			return count;
		}
		/// <summary>
		/// Shows the VCL DirectoryDialog and returns true when ShowModal returns 1. On that result
		/// Directory receives the chosen folder, and the folder is created when sdPerformCreate is
		/// set. The dialog is freed in finally.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, Unrestricted = true)]
		public static bool SelectDirectory(ref string Directory, TSelectDirOpts Options, int HelpCtx)
		{
			DirectoryDialog dialog = new DirectoryDialog(Forms.Application);
			bool selected = default(bool);
			try
			{
			dialog.SetDirectory(Directory);
			dialog.SetAllowCreate(((Options & TSelectDirOpts.sdAllowCreate) != 0));
			dialog.SetPrompt(((Options & TSelectDirOpts.sdPrompt) != 0));
			// At a screen DPI other than 96, the dialog is scaled and then centred again, because
			// scaling changes its width and height.
			if ((Forms.Screen.PixelsPerInch != 96))
			{
				dialog.ScaleBy(Forms.Screen.PixelsPerInch, 96);
				dialog.dirLabel.ParentFont = true;
				dialog.Left = ((Forms.Screen.Width / 2) - (dialog.Width / 2));
				dialog.Top = ((Forms.Screen.Height / 2) - (dialog.Height / 2));
				dialog.dirLabel.Font.Color = Graphics.clGrayText;
			}
		
			// With no help context, the Help button is hidden: OK moves to Cancel's position and
			// Cancel moves to Help's. The two assignments must stay in this order.
			if ((HelpCtx == 0))
			{
				dialog.helpButton.Visible = false;
				dialog.okButton.Left = dialog.cancelButton.Left;
				dialog.cancelButton.Left = dialog.helpButton.Left;
			}
			else
			{
				dialog.HelpContext = (THelpContext)HelpCtx;
			}
		
			selected = (dialog.ShowModal() == 1);
			if (selected)
			{
				Directory = dialog.GetDirectory();
				if ((Options & TSelectDirOpts.sdPerformCreate) != 0)
				{
					ForceDirectories(Directory);
				}
		
			}
		
			}
			finally
			{
			dialog.Free();
			}
			return selected;
		}
		/// <summary>
		/// Opens the Windows shell folder browser, starting at Directory if that folder exists. On
		/// success it writes the selected path back to Directory and returns true. It returns false
		/// if SHGetMalloc fails or the user picks nothing.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		public static bool SelectDirectory([In()] string Caption, [In()] string Root, ref string Directory, [DefaultParameterValue(TSelectDirExtOpts.sdNewUI)] TSelectDirExtOpts Options, [DefaultParameterValue(null)] TWinControl Parent)
		{
			bool selected = false;
			if ((!DirectoryExists(Directory)))
			{
				Directory = "";
			}
		
			BrowseCallback callback;
			uint oldErrorMode;
			object windowList;
			_browseinfo browseInfo = default(_browseinfo);
			IMalloc shellMalloc = default(IMalloc);
			IShellFolder desktopFolder = default(IShellFolder);
			uint eaten;
			uint attributes = default(uint);
			// The shell allocator obtained here is later used to free the item ID list that
			// SHBrowseForFolder returns.
			if (((global::ShellNativeMethods.SHGetMalloc(ref shellMalloc) == 0) && ((object) shellMalloc != null)))
			{
				int initResult;
				// Holds 260 characters, because the shell writes the display name and then the
				// final path into this buffer. It is freed in the outer finally block.
				IntPtr displayName = Marshal.AllocHGlobal(260 * sizeof(char));
				try
				{
				IntPtr rootItemIdList = IntPtr.Zero;
				// A non-empty Root is parsed through the desktop folder into an item ID list that
				// becomes the browse root. An empty Root leaves pidlRoot as zero.
				if ((((Root != null) ? Root.Length : 0) != 0))
				{
					global::ShellNativeMethods.SHGetDesktopFolder(ref desktopFolder);
					desktopFolder.ParseDisplayName(Forms.Application.Handle, IntPtr.Zero, Root, out eaten, out rootItemIdList, ref attributes);
				}
		
				if ((Parent == null) || (Parent.HandleAllocated() != true))
				{
					browseInfo.hwndOwner = Forms.Application.Handle;
				}
				else
				{
					browseInfo.hwndOwner = Parent.Handle;
				}
		
				browseInfo.pidlRoot = rootItemIdList;
				browseInfo.pszDisplayName = displayName;
				browseInfo.lpszTitle = Caption;
				// Each option adds its own bit to ulFlags. sdNewFolder works in reverse: its bit
				// (512) is added when the option is absent.
				browseInfo.ulFlags = 1;
				if (((Options & TSelectDirExtOpts.sdNewUI) != 0))
				{
					browseInfo.ulFlags = (browseInfo.ulFlags | 64);
				}
		
				if (((Options & TSelectDirExtOpts.sdNewFolder) == 0))
				{
					browseInfo.ulFlags = (browseInfo.ulFlags | 512);
				}
		
				if (((Options & TSelectDirExtOpts.sdShowEdit) != 0))
				{
					browseInfo.ulFlags = (browseInfo.ulFlags | 16);
				}
		
				if (((Options & TSelectDirExtOpts.sdShowShares) != 0))
				{
					browseInfo.ulFlags = (browseInfo.ulFlags | 32768);
				}
		
				if (((Options & TSelectDirExtOpts.sdShowFiles) != 0))
				{
					browseInfo.ulFlags = (browseInfo.ulFlags | 16384);
				}
		
				if (((Options & TSelectDirExtOpts.sdValidateDir) != 0))
				{
					browseInfo.ulFlags = (browseInfo.ulFlags | 32);
				}
		
				// The callback object receives the starting Directory itself, so lParam stays
				// zero. The object is released in finally whether or not browsing succeeds.
				callback = new BrowseCallback(Directory);
				IntPtr itemIdList;
				try
				{
				browseInfo.lpfn = new BFFCALLBACK(callback.Callback);
				browseInfo.lParam = IntPtr.Zero;
				if (((Options & TSelectDirExtOpts.sdNewUI) != 0))
				{
					// If CoInitializeEx returns this particular failure code, the mask 4294967231
					// (every bit except 64) removes the bit that sdNewUI added.
					initResult = global::OleNativeMethods.CoInitializeEx(IntPtr.Zero, 2);
					if ((initResult == -2147417850))
					{
						browseInfo.ulFlags = (browseInfo.ulFlags & 4294967231u);
					}
		
				}
		
				try
				{
				// Other task windows are disabled and the error mode is changed only while the
				// modal browse runs. Both are undone in the inner finally block.
				windowList = Forms.DisableTaskWindows(IntPtr.Zero);
				oldErrorMode = global::NativeApi.SetErrorMode((uint)1);
				try
				{
				itemIdList = global::ShellNativeMethods.SHBrowseForFolder(ref browseInfo);
				}
				finally
				{
				global::NativeApi.SetErrorMode(oldErrorMode);
				Forms.EnableTaskWindows(windowList);
				}
				}
				finally
				{
				if (((Options & TSelectDirExtOpts.sdNewUI) != 0))
				{
					// CoUninitialize runs only for sdNewUI, and only when the current thread is in
					// a single-threaded apartment.
					if ((Thread.CurrentThread.ApartmentState == ApartmentState.STA))
					{
						global::OleNativeMethods.CoUninitialize();
					}
		
				}
				}
				}
				finally
				{
				callback.Release();
				}
				// A non-zero item ID list means a selection was made. It is converted into
				// displayName and then freed through the shell allocator.
				selected = (itemIdList != IntPtr.Zero);
				if (selected)
				{
					global::ShellNativeMethods.SHGetPathFromIDList(itemIdList, displayName);
					shellMalloc.Free(itemIdList);
					Directory = Marshal.PtrToStringAuto(displayName);
				}
		
				}
				finally
				{
				Marshal.FreeHGlobal(displayName);
				}
			}
		
			return selected;
		}
		/// <summary>
		/// Wraps System.IO.Directory.Exists. The shell SelectDirectory calls it to decide whether
		/// to keep the starting folder.
		/// </summary>
		public static bool DirectoryExists([In()] string Name)
		{
			bool exists = global::System.IO.Directory.Exists(Name);
			return exists;
		}
		/// <summary>
		/// Returns the result of SysUtils.ForceDirectories. The VCL SelectDirectory calls it when
		/// sdPerformCreate is set.
		/// </summary>
		public static bool ForceDirectories([In()] string Dir)
		{
			bool created = SysUtils.ForceDirectories(Dir);
			return created;
		}
		public static void Initialize()
		{
		}
	}
}
namespace DOS.Units
{
	public sealed class DOS
	{
		static DOS()
		{
		Initialize();
		return;
		}
		public static void Initialize()
		{
		}
	}
}
namespace MbcsUtils.Units
{
	/// <summary>
	/// Each symbol array holds one character followed by a NUL. The static constructor runs
	/// CheckByteTypes once, before any other member of the class is used.
	/// </summary>
	public sealed class MbcsUtils
	{
		internal static char[] DegreeChars;
		internal static char[] PlusMinusChars;
		internal static char[] CircleStrokeChars;
		static MbcsUtils()
		{
		DegreeChars = new char[]{'°', '\0'};
		PlusMinusChars = new char[]{'±', '\0'};
		CircleStrokeChars = new char[]{'Ø', '\0'};
		CheckByteTypes();
		return;
		}
		/// <summary>
		/// Shortens s to at most MaxLen characters without splitting a lead byte from its trail. It
		/// returns s unchanged if s is not longer than MaxLen or if MaxLen is negative. With MaxLen
		/// 0 the result is empty.
		/// </summary>
		public static string AnsiClipRight([In()] string s, int MaxLen)
		{
			int index = default(int);
			int clipLength = default(int);
			string result = s;
			if (((((result != null) ? result.Length : 0) > MaxLen) && (MaxLen >= 0)))
			{
				index = 1;
				clipLength = index;
				if ((index <= MaxLen))
				{
					// clipLength counts how many characters are kept, plus one. With MaxLen 3 and
					// a lead byte at position 3, clipLength stays 3 and the kept length is 2. With
					// the lead byte at position 2, clipLength goes to 4 and all three characters
					// are kept.
					do
					{
						clipLength = index;
						// Each char is cast to a byte, so only its low eight bits go to
						// IsDBCSLeadByte.
						if ((global::NativeApi.IsDBCSLeadByte(((byte) result[(index - 1)])) != (LongBool)0))
						{
							if ((index < MaxLen))
							{
								clipLength = clipLength + 2;
							}
		
							index = index + 2;
						}
						else
						{
							index = index + 1;
							clipLength = clipLength + 1;
						}
		
					} while ((index <= MaxLen));
				}
		
		
				int length = clipLength - 1;
				if (result == null)
				{
					result = string.Empty;
				}
		
				if (length > result.Length)
				{
					result = result.PadRight(length);
				}
				else
				{
					result = result.Substring(0, length);
				}
		
			}
		
			return result;
		}
		/// <summary>
		/// Passes s through AnsiClipRight with a limit of 255 before the two helper calls fill a
		/// 256-byte buffer and copy it to fs.Data.
		/// </summary>
		public static unsafe void AnsiStrToShortString([In()] string s, ref ShortString fs)
		{
			int maxLength = 255;
			ref byte[] target = ref fs.Data;
			byte[] buffer = new byte[256];
			Borland.Delphi.Units.System.__nf957b88e6f47dace8bdf982e(ref buffer, 255, AnsiClipRight(s, maxLength));
			Borland.Delphi.Units.System.__n09688b0716ad84475c4fbc4d(ref target, buffer);
		}
		/// <summary>
		/// Reads the locale's default code page as text (locale info 4100) into a buffer of seven
		/// characters. If that text is not an integer, the code page from GetACP is used instead.
		/// The code page is then mapped to a font charset, with 1 for any code page not listed.
		/// </summary>
		public static TFontCharset GetCharSet()
		{
			StringBuilder buffer = new StringBuilder(7);
			global::NativeApi.GetLocaleInfo((uint)Borland.Vcl.Units.SysUtils.SysLocale.DefaultLCID, (uint)4100, buffer, buffer.Capacity);
			int codePage = Borland.Vcl.Units.SysUtils.StrToIntDef(buffer.ToString(), (int)global::NativeApi.GetACP());
			TFontCharset charset = default(TFontCharset);
			// The switch is split at 949. Values below it can only match 874, 932 or 936, and 949
			// and 950 are handled in the second switch.
			if ((codePage < 949))
			{
				switch (codePage)
				{
				case 874:
				{
					charset = (TFontCharset)222;
					break;
				}
				
				case 932:
				{
					charset = (TFontCharset)128;
					break;
				}
				
				case 936:
				{
					charset = (TFontCharset)134;
					break;
				}
				
				default:
				{
					charset = (TFontCharset)1;
					break;
				}
				
				};
			}
			else
			{
				switch (codePage)
				{
				case 1252:
				{
					charset = (TFontCharset)0;
					break;
				}
				
				case 1250:
				{
					charset = (TFontCharset)238;
					break;
				}
				
				case 1251:
				{
					charset = (TFontCharset)204;
					break;
				}
				
				case 1253:
				{
					charset = (TFontCharset)161;
					break;
				}
				
				case 1254:
				{
					charset = (TFontCharset)162;
					break;
				}
				
				case 1255:
				{
					charset = (TFontCharset)177;
					break;
				}
				
				case 1256:
				{
					charset = (TFontCharset)178;
					break;
				}
				
				case 1257:
				{
					charset = (TFontCharset)186;
					break;
				}
				
				case 950:
				{
					charset = (TFontCharset)136;
					break;
				}
				
				case 949:
				{
					charset = (TFontCharset)129;
					break;
				}
				
				default:
				{
					charset = (TFontCharset)1;
					break;
				}
				
				};
			}
		
			return charset;
		}
		/// <summary>
		/// Replaces FindChar with ReplaceChar at single-byte positions only. When a character is a
		/// lead byte, the extra increment skips the character after it, so a trail byte is never
		/// compared or replaced.
		/// </summary>
		public static string AnsiReplaceChar(char FindChar, char ReplaceChar, [In()] string s)
		{
			int index;
			string result = s;
			index = 1;
			while ((index <= ((result != null) ? result.Length : 0)))
			{
				if ((global::NativeApi.IsDBCSLeadByte(((byte) result[(index - 1)])) != (LongBool)0))
				{
					index = index + 1;
				}
				else if ((result[(index - 1)] == FindChar))
				{
					Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref result, (index - 1), ReplaceChar);
				}
		
				index = index + 1;
			}
		
			return result;
		}
		/// <summary>
		/// Works like AnsiReplaceChar, except that a character is replaced when the set test finds
		/// it in FindChars.
		/// </summary>
		public static string AnsiReplaceChars(byte[] FindChars, char ReplaceChar, [In()] string s)
		{
			int index;
			string result = s;
			index = 1;
			while ((index <= ((result != null) ? result.Length : 0)))
			{
				if ((global::NativeApi.IsDBCSLeadByte(((byte) result[(index - 1)])) != (LongBool)0))
				{
					index = index + 1;
				}
				else if ((Borland.Delphi.Units.System.__n46ad78fe9814556cf167f535(FindChars, (int)result[(index - 1)], 32) != false))
				{
					Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref result, (index - 1), ReplaceChar);
				}
		
				index = index + 1;
			}
		
			return result;
		}
		/// <summary>
		/// Removes characters from the front of s while it is longer than MaxLen. The helper is
		/// given a count of 2 when the first character is a lead byte and 1 otherwise, so a
		/// double-byte pair leaves together.
		/// </summary>
		public static string AnsiRight([In()] string s, int MaxLen)
		{
			string result = s;
			while ((((result != null) ? result.Length : 0) > MaxLen))
			{
				if ((global::NativeApi.IsDBCSLeadByte(((byte) result[0])) != (LongBool)0))
				{
					Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref result, 1, 2);
				}
				else
				{
					Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref result, 1, 1);
				}
		
			}
		
			return result;
		}
		/// <summary>
		/// Builds the result from both elements of DegreeChars, the symbol and its trailing NUL, as
		/// do the two methods below for their arrays.
		/// </summary>
		public static string AnsiDegreeSymbol()
		{
			string symbol = Borland.Delphi.Units.System.__n9f8204a02822eba8753911a9(DegreeChars, 0, 2);
			return symbol;
		}
		public static string AnsiPlusMinusSymbol()
		{
			string symbol = Borland.Delphi.Units.System.__n9f8204a02822eba8753911a9(PlusMinusChars, 0, 2);
			return symbol;
		}
		public static string AnsiCircleAndStrokeSymbol()
		{
			string symbol = Borland.Delphi.Units.System.__n9f8204a02822eba8753911a9(CircleStrokeChars, 0, 2);
			return symbol;
		}
		public static string AnsiGetChar([In()] string s, int I)
		{
			string result = default(string);
			int byteIndex = Borland.Vcl.Units.SysUtils.CharToByteIndex(s, I);
			if ((byteIndex <= 0))
			{
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\MbcsUtils.pas", 216);
			}
		
			result = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(s, byteIndex, Borland.Vcl.Units.SysUtils.CharLength(s, byteIndex));
			return result;
		}
		/// <summary>
		/// Repeats the AnsiPos search on the current result and passes the helper the position and
		/// length of SubStr each time, until AnsiPos returns 0.
		/// </summary>
		public static string ANSIStrip([In()] string SubStr, [In()] string S)
		{
			string result = S;
			while ((Borland.Vcl.Units.SysUtils.AnsiPos(SubStr, result) > 0))
			{
				Borland.Delphi.Units.System.__n69a0037439630d3c9fbaef53(ref result, Borland.Vcl.Units.SysUtils.AnsiPos(SubStr, result), (SubStr != null) ? SubStr.Length : 0);
			}
		
			return result;
		}
		/// <summary>
		/// Checks each byte value from 0 to 127 with ByteType. Any value that is not reported as
		/// mbSingleByte raises the "Assertion failure" message. The byte counter stops when it
		/// reaches 128, so 127 is the last value tested.
		/// </summary>
		public static void CheckByteTypes()
		{
			byte value = 0;
			do
			{
				if ((Borland.Vcl.Units.SysUtils.ByteType(Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(((char) value)), 1) != TMbcsByteType.mbSingleByte))
				{
					Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\mainlib\\MbcsUtils.pas", 244);
				}
		
				value = (byte) (value + 1);
			} while ((value != 128));
		}
	}
}
