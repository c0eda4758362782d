/*
 * Keeps one shared cache of VCL fonts, so that callers asking for the same family and style get
 * the same TFont instance. RequestFont first passes the name through ResolveFontName, which maps
 * font file names to family names and, when a permitted list is set, swaps names not on it for the
 * default name. It then scans the cache and creates a font only on a miss. The constructor builds
 * the global default font and seeds the cache with it, and Dispose frees the cache and clears that
 * global.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using BaseType.Units;
using MbcsUtils.Units;
using PAS_Str.Units;

namespace DQMFont
{
	[TUnitName("DQMFont")]
	public partial class TFontManager : System.IDisposable
	{
		/// <summary>
		/// The constructor puts the global default font at index 0, and RequestFont only appends.
		/// </summary>
		internal TFontList fontList;
		/// <summary>
		/// Names a resolved font must appear in, looked up by the upper-cased name; while the list
		/// is empty, any name is allowed.
		/// </summary>
		internal TStringList permittedFontList;
		/// <summary>
		/// Substituted for names missing from the permitted list; it is not itself checked against
		/// that list.
		/// </summary>
		internal string defaultFontName;
		protected internal bool Disposed_;

		/// <summary>
		/// Only names ending in .TTF or .FON, in any case, are mapped, by prefix. For example,
		/// "arialbd.ttf" becomes "Arial", "COUR.FON" becomes "Courier New", and "verdana.ttf" is
		/// left unchanged.
		/// </summary>
		internal string ResolveFontName(string fontName)
		{
			string result;
			// Upper-casing once makes the extension test and every prefix test case-insensitive.
			string upperName = Borland.Vcl.Units.SysUtils.AnsiUpperCase(fontName);
				if ((string.CompareOrdinal(Borland.Vcl.Units.StrUtils.AnsiRightStr(upperName, 4), @".TTF") == 0) || (string.CompareOrdinal(Borland.Vcl.Units.StrUtils.AnsiRightStr(upperName, 4), @".FON") == 0))
				{
					if (string.CompareOrdinal(Borland.Vcl.Units.StrUtils.AnsiLeftStr(upperName, 5), @"ARIAL") == 0)
					{
						fontName = @"Arial";
					}
					else if (string.CompareOrdinal(Borland.Vcl.Units.StrUtils.AnsiLeftStr(upperName, 4), @"COUR") == 0)
					{
						fontName = @"Courier New";
					}
					else if (string.CompareOrdinal(Borland.Vcl.Units.StrUtils.AnsiLeftStr(upperName, 5), @"TIMES") == 0)
					{
						fontName = @"Times New Roman";
					}
					else if (string.CompareOrdinal(Borland.Vcl.Units.StrUtils.AnsiLeftStr(upperName, 5), @"ROMAN") == 0)
					{
						fontName = @"Times New Roman";
					}
					else if (string.CompareOrdinal(Borland.Vcl.Units.StrUtils.AnsiLeftStr(upperName, 6), @"TAHOMA") == 0)
					{
						fontName = @"Tahoma";
					}
				}
				// The check runs on the mapped name, so "times.ttf" passes only if "TIMES NEW
				// ROMAN" is found in the list.
				if ((permittedFontList.Count > 0) && (permittedFontList.IndexOf(PAS_Str.Units.PAS_Str.upper(fontName)) == -1))
				{
					fontName = defaultFontName;
				}
				result = fontName;
				return result;
		}

		[Browsable(false)]
		public TFontList Fonts
		{
			get
			{
				TFontList result = null;
				result = fontList;
				return result;
			}
		}
		[Browsable(false)]
		public Borland.Vcl.TStringList PermittedFonts
		{
			get
			{
				Borland.Vcl.TStringList result = null;
				result = permittedFontList;
				return result;
			}
		}
		[Browsable(false)]
		public string DefaultFontName
		{
			get
			{
				string result = "";
				result = defaultFontName;
				return result;
			}
			set
			{
				defaultFontName = value;
			}
		}

		/// <summary>
		/// Seeding the cache with the default font means RequestFont("Times") with no styles
		/// returns that same object rather than a new one.
		/// </summary>
		public TFontManager() : base()
		{
			dqmdecl.Units.dqmdecl.DefaultFont = new Borland.Vcl.TFont();
			dqmdecl.Units.dqmdecl.DefaultFont.Name = "Times";
			dqmdecl.Units.dqmdecl.DefaultFont.Charset = MbcsUtils.Units.MbcsUtils.GetCharSet();
			dqmdecl.Units.dqmdecl.DefaultFont.Color = Borland.Vcl.Units.Graphics.clWindowText;
			dqmdecl.Units.dqmdecl.DefaultFont.Size = 10;
			fontList = new TFontList();
			fontList.Add(dqmdecl.Units.dqmdecl.DefaultFont);
			permittedFontList = new TStringList();
			defaultFontName = "Times";
		}

		/// <summary>
		/// Guarded by Disposed_, so a repeat call does nothing; afterwards the global default font
		/// reference is null.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				fontList.Free();
				dqmdecl.Units.dqmdecl.DefaultFont = null;
				permittedFontList.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Names are compared upper-cased, and the style set must match exactly, so plain Arial and
		/// bold Arial are separate entries. The returned font is shared by every caller of the same
		/// pair, so changing it changes it for all of them.
		/// </summary>
		public Borland.Vcl.TFont RequestFont(string FontName, Borland.Vcl.TFontStyles Styles = default(Borland.Vcl.TFontStyles))
		{
			Borland.Vcl.TFont funcresult = null;
			FontName = ResolveFontName(FontName);
			int index = 0;
			int lastIndex = 0;
			Borland.Vcl.TFont newFont = null;
			string upper_font_name = PAS_Str.Units.PAS_Str.upper(FontName);
			for (index = 0, lastIndex = fontList.Count - 1; index <= lastIndex; index = index + 1)
			{
				if ((string.CompareOrdinal(upper_font_name, PAS_Str.Units.PAS_Str.upper(fontList[index].Name)) == 0) && (Styles == fontList[index].Style))
				{
					funcresult = fontList[index];
					return funcresult;
				}
			}
			newFont = new TFont();
			newFont.Name = FontName;
			newFont.Charset = MbcsUtils.Units.MbcsUtils.GetCharSet();
			newFont.Color = Borland.Vcl.Units.Graphics.clWindowText;
			newFont.Size = 10;
			newFont.Style = Styles;
			fontList.Add(newFont);
			funcresult = newFont;
			return funcresult;
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		/// <summary>
		/// This and the members below forward to TObjectHelper; the static ones take a class
		/// reference instead of an instance.
		/// </summary>
		[return: TAliasType(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(TFontManager.FontManagerClassRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(TFontManager.FontManagerClassRef Self, string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(TFontManager.FontManagerClassRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static System.Type ClassInfo(TFontManager.FontManagerClassRef Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(TFontManager.FontManagerClassRef Self, Borland.Delphi.ClassReference AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TFontManager.FontManagerClassRef Self, string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(TFontManager.FontManagerClassRef Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	}

	/// <summary>
	/// The indexer casts with 'as', so an item that is not a TFont reads back as null.
	/// </summary>
	[TUnitName("DQMFont")]
	public class TFontList : TObjectList
	{
		internal Borland.Vcl.TFont GetFontAt(int index)
		{
			Borland.Vcl.TFont funcresult = null;
			funcresult = Get(index) as Borland.Vcl.TFont;
			return funcresult;
		}

		internal void SetFontAt(int index, Borland.Vcl.TFont font)
		{
			Put(index, font);
		}

		[IndexerName("Items")]
		[Browsable(false)]
		public Borland.Vcl.TFont this[int Index]
		{
			get
			{
				Borland.Vcl.TFont result = null;
				result = GetFontAt(Index);
				return result;
			}
			set
			{
				SetFontAt(Index, value);
			}
		}

		public TFontList() : base()
		{
		}

		public TFontList(bool AOwnsObjects) : base(AOwnsObjects)
		{
		}
	}
}
