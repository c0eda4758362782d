/*
 * Maps between installed font face names and font file names through the Windows fonts registry
 * key. GetFontFileName builds a font from a name and styles and enumerates matching families
 * through EnumFontCallback. For each face, the callback looks up the TrueType registry entry and
 * stops enumeration once the weight and italic flag fit the requested styles. The callback reads
 * requestedStyles and writes matchedFontFile, static fields that GetFontFileName sets up, so calls
 * must not run at the same time. GetFontStylesAndName works the other way: it finds the registry
 * value whose file matches and strips TrueType and style suffixes from its name.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;

namespace FontUtil
{

	namespace Units
	{
		public sealed class FontUtil
		{
			static FontUtil() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FontUtil).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Regstry2.Units.Regstry2).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Registry).TypeHandle); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SeeThruRegistry.Units.SeeThruRegistry).TypeHandle); InitFontUtil(); }
			
			
			/// <summary>
			/// Written by EnumFontCallback for every face it sees, so it holds the value from the
			/// last face examined; after a match, that is the matching face's file.
			/// </summary>
			internal static string matchedFontFile; 
			
			/// <summary>
			/// Styles that EnumFontCallback compares each enumerated face against; GetFontFileName
			/// sets them before enumeration starts.
			/// </summary>
			internal static TFontStyles requestedStyles; 
			
			
			#region Method GetPlatformId
			/// <summary>
			/// GetVersionEx needs dwOSVersionInfoSize set to the structure size before the call;
			/// only the platform id is kept.
			/// </summary>
			unsafe internal static uint GetPlatformId()
			{
				uint result;
				_OSVERSIONINFO osver = default(_OSVERSIONINFO);
				osver.dwOSVersionInfoSize = (uint) sizeof(_OSVERSIONINFO);
				NativeApi.GetVersionEx(ref osver);
				result = osver.dwPlatformId;
				return result;
			}
			#endregion
			
			#region Method GetFontsKeyPath
			/// <summary>
			/// Picks the fonts key for platform id 1 or 2. Any other id gives an empty string,
			/// which FindFontFile treats as having no key to open.
			/// </summary>
			internal static string GetFontsKeyPath()
			{
				uint platform = default(uint);
				string result = "";
				platform = GetPlatformId();
				switch(platform)
				{
					case 1 /* VER_PLATFORM_WIN32_WINDOWS */ :
						result = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Fonts";
						break;
					case 2 /* VER_PLATFORM_WIN32_NT */ :
						result = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts";
						break;
				} /* switch */
				return result;
			}
			#endregion
			
			#region Method FindFontFile
			/// <summary>
			/// Reads the registry value named FontName under the fonts key into a 1000-byte buffer
			/// and decodes it with the default ANSI code page. Returns empty when there is no key
			/// path, the key cannot be opened, or the query fails, for example because the value is
			/// missing or larger than the buffer.
			/// </summary>
			internal static string FindFontFile([In] string FontName)
			{
				string result = ""; string RegPath = ""; IntPtr HK = default(IntPtr); uint NameSize = default(uint); uint ReqSize = default(uint); byte[] Buffer = default(byte[]);
				RegPath = GetFontsKeyPath();
				if(!System.String.Equals(RegPath, ""))
					if(NativeApi.RegOpenKeyEx(new IntPtr(unchecked((int)0x80000002)) /* HKEY_LOCAL_MACHINE */, RegPath, 0, 131097 /* KEY_READ */, out HK) == 0 /* ERROR_SUCCESS */)
					{
						{ byte[] _init1_Buffer = Buffer; byte[] _init1_t; if(_init1_Buffer != null){ _init1_t = new byte[1000]; System.Array.Copy(_init1_Buffer, _init1_t, System.Math.Min(1000, _init1_Buffer.Length));}else{ _init1_t = new byte[1000];} Buffer = _init1_t; }
						if(Buffer == null)
							ReqSize = (uint)0;
						else
							ReqSize = (uint)Buffer.Length;
						if(NativeApi.RegQueryValueEx(HK, FontName, System.IntPtr.Zero, out NameSize, Buffer, ref ReqSize) == 0 /* ERROR_SUCCESS */)
						{
							// Registry string data ends at a zero byte; if none is found, the
							// whole buffer is decoded.
							int end = System.Array.IndexOf(Buffer, (byte)0);
							result = System.Text.Encoding.Default.GetString(Buffer, 0, end >= 0 ? end : Buffer.Length);
							{ byte[] _init2_Buffer = Buffer; byte[] _init2_t; if(_init2_Buffer != null){ _init2_t = new byte[0]; System.Array.Copy(_init2_Buffer, _init2_t, System.Math.Min(0, _init2_Buffer.Length));}else{ _init2_t = new byte[0];} Buffer = _init2_t; }
						}
						// The key is closed whether or not the query succeeded.
						NativeApi.RegCloseKey(HK);
					}

				return result;
			}
			#endregion
			
			#region Method EnumFontCallback
			/// <summary>
			/// The return value steers EnumFontFamiliesEx: 0 stops it and 1 asks for the next face.
			/// A non-TrueType face stops enumeration at once with an empty result. For a TrueType
			/// face, the file is looked up under both registry suffix spellings, and the face then
			/// matches only when bold (weight &gt;= 700) and italic (lfItalic == 255) are each
			/// exactly as requested. For example, a request for bold alone rejects a weight-700
			/// italic face.
			/// </summary>
			internal static int EnumFontCallback([In] ref tagENUMLOGFONTEX elfe, [In] ref tagNEWTEXTMETRIC ntm, uint FontType, [THandle] IntPtr Dummy)
			{
				bool F = false; int result = default(int);
				if((ntm.tmPitchAndFamily & 4 /* TMPF_TRUETYPE */) == 0)
				{
					result = 0;
					matchedFontFile = "";
				}
				else
				{
					matchedFontFile = FindFontFile(elfe.elfFullName + " (TrueType)");
					if(System.String.Equals(matchedFontFile, ""))
						matchedFontFile = FindFontFile(elfe.elfFullName + " (True Type)");
					if(((byte)requestedStyles & 1 /* fsBold */) != 0 && ((byte)requestedStyles & 2 /* fsItalic */) != 0)
					{
						if(elfe.elfLogFont.lfWeight >= 700 && elfe.elfLogFont.lfItalic == 255)
							F = true;
					}
					else if(((byte)requestedStyles & 1 /* fsBold */) != 0)
					{
						if(elfe.elfLogFont.lfWeight >= 700 && elfe.elfLogFont.lfItalic != 255)
							F = true;
					}
					else if(((byte)requestedStyles & 2 /* fsItalic */) != 0)
					{
						if(elfe.elfLogFont.lfItalic == 255 && elfe.elfLogFont.lfWeight < 700)
							F = true;
					}
					else if(elfe.elfLogFont.lfWeight < 700 && elfe.elfLogFont.lfItalic != 255)
						F = true;

					if(F)
						result = 0;
					else
						result = 1;
				}

				return result;
			}
			#endregion
			
			#region Method GetFontFileName
			/// <summary>
			/// Sets the shared fields, then creates a TFont with the requested name and styles,
			/// copies its LOGFONT, and enumerates faces on the screen DC. Whatever the callback
			/// last stored is returned. The DC is released and the font freed even if enumeration
			/// throws.
			/// </summary>
			public static string GetFontFileName([In] string FontName, TFontStyles FontStyles)
			{
				string result = ""; tagLOGFONT LogFont = default(tagLOGFONT); TFont Font = null; IntPtr DC = default(IntPtr);
				requestedStyles = FontStyles;
				matchedFontFile = "";
				Font = new TFont();
				try
				{
					Font.Name = FontName;
					Font.Style = FontStyles;
					DC = NativeApi.GetDC(System.IntPtr.Zero);
					try
					{
						NativeApi.GetObject(Font.Handle, Marshal.SizeOf(((object)LogFont).GetType()), out LogFont);
						NativeApi.EnumFontFamiliesEx(DC, ref LogFont, new TFNFontEnumExProc(EnumFontCallback), System.IntPtr.Zero, 0);
					}
					finally
					{
						NativeApi.ReleaseDC(System.IntPtr.Zero, DC);
					}
				}
				finally
				{
					((TGraphicsObject)Font).Free();
				}

				result = matchedFontFile;
				return result;
			}
			#endregion
			
			#region Method CopyText
			/// <summary>
			/// Takes a 1-based substring the way Delphi Copy does. An index below 1 starts at the
			/// first character, an index past the end or a count &lt;= 0 gives an empty string, and
			/// count is clipped to the text. Example: CopyText("Arial Bold", 7, 4) gives start 6,
			/// keeps count 4 and returns "Bold"; null text always gives an empty string.
			/// </summary>
			internal static string CopyText(string text, int index, int count)
			{
				int length = text == null ? 0 : text.Length;
				int start = index < 1 ? 0 : System.Math.Min(index - 1, length);
				if(count > length - start)
					count = length - start;
				if(count <= 0)
					return "";
				return text.Substring(start, count);
			}
			#endregion
			
			#region Method GetFontStylesAndName
			/// <summary>
			/// The default result is the file name without its extension, with no styles set. The
			/// registry value names are scanned for the first whose data, reduced to its file part,
			/// equals FontFileName case-insensitively. That name is then trimmed of trailing blanks
			/// and repeatedly peeled from the end. Each pass removes a TrueType tag, or one Italic
			/// or one Bold word, setting that style. Example: "Arial Bold Italic (TrueType)"
			/// becomes "Arial Bold Italic", then "Arial Bold", then "Arial", with bold and italic
			/// set.
			/// </summary>
			public static string GetFontStylesAndName([In] string FontFileName, ref TFontStyles FontStyles)
			{
				string result = ""; TStringList SL = null; Regstry2.TRegistry2 Reg = null; string S = ""; int i = 0; int b1 = 0; int b2 = 0;
				result = Borland.Vcl.Units.SysUtils.ChangeFileExt(FontFileName, "");
				FontStyles = 0 /* [] */;
				Reg = new Regstry2.TRegistry2();
				Reg.RootKey = new IntPtr(unchecked((int)0x80000002)) /* HKEY_LOCAL_MACHINE */;
				SL = new TStringList();
				try
				{
					// If the key cannot be opened, the extension-stripped default is returned; the
					// finally block still frees the registry object and the list.
					if(!Reg.OpenKeyReadOnly(GetFontsKeyPath()))
						return result;
					Reg.GetValueNames(SL);
					b1 = 0;
					b2 = SL.Count - 1;
					if(b1 <= b2)
						do
						{
							if(Borland.Vcl.Units.SysUtils.AnsiCompareText(Borland.Vcl.Units.SysUtils.ExtractFileName(Reg.ReadString(SL[i])), FontFileName) == 0)
							{
								S = SL[System.Convert.ToInt32(i)];
								while(true)
								{
									S = PAS_Str.Units.PAS_Str.strip_trailing_blanks(S) ?? "";
									// Each test compares the last n characters. For names shorter
									// than n, CopyText returns the whole name, which cannot equal
									// the longer tag, so the test simply fails.
									if(Borland.Vcl.Units.SysUtils.AnsiCompareText(CopyText(S, S.Length - 10 + 1, 10), "(Truetype)") == 0)
										S = CopyText(S, 1, S.Length - 10);
									else if(Borland.Vcl.Units.SysUtils.AnsiCompareText(CopyText(S, S.Length - 11 + 1, 11), "(True type)") == 0)
										S = CopyText(S, 1, S.Length - 11);
									else if(Borland.Vcl.Units.SysUtils.AnsiCompareText(CopyText(S, S.Length - 6 + 1, 6), "Italic") == 0 && ((byte)FontStyles & 2) == 0)
									{
										// The style-bit check in the condition lets Italic (and
										// likewise Bold) be removed only once; a second occurrence
										// stays in the name and ends the loop.
										FontStyles = (TFontStyles)((byte)FontStyles | 2 /* fsItalic */);
										S = CopyText(S, 1, S.Length - 6);
									}
									else if(Borland.Vcl.Units.SysUtils.AnsiCompareText(CopyText(S, S.Length - 4 + 1, 4), "Bold") == 0 && ((byte)FontStyles & 1) == 0)
									{
										FontStyles = (TFontStyles)((byte)FontStyles | 1 /* fsBold */);
										S = CopyText(S, 1, S.Length - 4);
									}
									else
										break;
								}

								// Only the first matching registry entry is used; the loop exits
								// right after.
								result = S;
								break;
							}

							i = i + 1;
						}
						while(i <= b2);
				}
				finally
				{
					Reg.Free();
					SL.Free();
				}

				return result;
			}
			#endregion
			public static void InitFontUtil() { }
		}
	} 
} 
