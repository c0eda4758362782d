/*
 * Holds application-wide settings in public static fields, most paired with a getter and some with
 * a setter that only read or assign the field, so callers can use either the field or the
 * accessor. The values cover current symbol, line type and annotation indices, mouse pointer
 * state, shared strings, screen display records and a default font. The static constructor sets
 * starting values and makes sure the units it depends on are initialized. It then hands
 * Finalization to __na72c6c8fc57917a5275fac75 as a _FinalizeHandler and creates DefaultFont last.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

using DQMFFIDecl;
using Pas_DECL;
using DQMtype;
using Borland.Vcl;

namespace dqmdecl.Units
{
	public sealed class dqmdecl
	{
		/// <summary>
		/// Starts as true, set by the static constructor.
		/// </summary>
		public static bool allow_nullreal_entry;
		
		// ***** Start of non-local declarations *****
		
		public static bool get_allow_nullreal_entry()
		{
			bool result = allow_nullreal_entry;
			return result;
		}
		public static void set_allow_nullreal_entry(bool set_value)
		{
			allow_nullreal_entry = set_value;
		}
		
		/// <summary>
		/// Returned by DQM_nullstr; nothing in this class assigns it, so it stays null until
		/// assigned.
		/// </summary>
		public static string local_DQM_nullstr;
		
		public static AnsiString local_Linework_layer;
		public static AnsiString linework_layer()
		{
			AnsiString result = local_Linework_layer;
			return result;
		}
		
		/// <summary>
		/// Screen records held by value; of the three, only scrn_sym gets __Initialize__ called in
		/// the static constructor.
		/// </summary>
		public static DQMtype.symrec scrn_sym;
		
		public static DQMtype.annotrec scrn_annot;
		
		public static DQMtype.linetyperec scrn_linetype;
		
		public static bool local_disable_contours;
		
		/// <summary>
		/// The current index pairs store any int without a range check.
		/// </summary>
		public static int local_dqm_current_sym_index;
		public static int dqm_current_sym_index()
		{
			int result = local_dqm_current_sym_index;
			return result;
		}
		public static void set_dqm_current_sym_index(int set_value)
		{
			local_dqm_current_sym_index = set_value;
		}
		
		public static int local_dqm_current_linetype_index;
		public static int dqm_current_linetype_index()
		{
			int result = local_dqm_current_linetype_index;
			return result;
		}
		public static void set_dqm_current_linetype_index(int set_value)
		{
			local_dqm_current_linetype_index = set_value;
		}
		
		public static int local_dqm_current_annot_index;
		public static int dqm_current_annot_index()
		{
			int result = local_dqm_current_annot_index;
			return result;
		}
		public static void set_dqm_current_annot_index(int set_value)
		{
			local_dqm_current_annot_index = set_value;
		}
		
		/// <summary>
		/// Has a getter but no setter here, unlike local_current_mouse_symbol below; being public,
		/// it can still be assigned directly.
		/// </summary>
		public static DQMtype.mouse_symbols local_current_mouse_ptr;
		public static DQMtype.mouse_symbols current_mouse_ptr()
		{
			DQMtype.mouse_symbols result = local_current_mouse_ptr;
			return result;
		}
		
		public static DQMtype.mouse_symbols local_current_mouse_symbol;
		public static DQMtype.mouse_symbols current_mouse_symbol()
		{
			DQMtype.mouse_symbols result = local_current_mouse_symbol;
			return result;
		}
		public static void set_current_mouse_symbol(DQMtype.mouse_symbols set_value)
		{
			local_current_mouse_symbol = set_value;
		}
		
		public static int local_dot_sym_index;
		public static int dot_sym_index()
		{
			int result = local_dot_sym_index;
			return result;
		}
		
		public static int local_standard_sym_index;
		public static int standard_sym_index()
		{
			int result = local_standard_sym_index;
			return result;
		}
		
		public static int local_standard_linetype;
		public static int standard_linetype()
		{
			int result = local_standard_linetype;
			return result;
		}
		
		public static int local_construction_linetype;
		public static int construction_linetype()
		{
			int result = local_construction_linetype;
			return result;
		}
		
		public static int local_no_lineann_index;
		public static int no_lineann_index()
		{
			int result = local_no_lineann_index;
			return result;
		}
		
		public static int local_no_arcann_index;
		public static int no_arcann_index()
		{
			int result = local_no_arcann_index;
			return result;
		}
		
		public static int local_no_annotation_index;
		public static int no_annotation_index()
		{
			int result = local_no_annotation_index;
			return result;
		}
		
		/// <summary>
		/// Field order is east, north, height, chain, offset; the static constructor replaces this
		/// array with a new one in the same order.
		/// </summary>
		public static DQMFFIDecl.field_types[] svdb_fld = {
			DQMFFIDecl.field_types.ed_east_fld, 
			DQMFFIDecl.field_types.ed_north_fld, 
			DQMFFIDecl.field_types.ed_height_fld, 
			DQMFFIDecl.field_types.ed_chain_fld, 
			DQMFFIDecl.field_types.ed_offset_fld
		};
		
		/// <summary>
		/// Same number as get_absolute_max_point_limit returns, but that method uses its own int
		/// literal, so changing one does not change the other.
		/// </summary>
		public const uint absolute_max_point_limit = 10000000;
		
		public static bool Display_annotations = true;
		public static void Set_Display_annotations(bool set_value)
		{
			Display_annotations = set_value;
		}
		
		/// <summary>
		/// Not assigned in this class, so it reads 0.0 until set.
		/// </summary>
		public static double default_charsize;
		
		/// <summary>
		/// These strings, like local_CANCEL_str and local_OK_str, get no value in this class and
		/// are null until assigned.
		/// </summary>
		public static string bool_yes_str;
		public static string get_Bool_yes_str()
		{
			string result = bool_yes_str; return result;
		}
		public static string Bool_no_str;
		public static string get_Bool_no_str()
		{
			string result = Bool_no_str; return result;
		}
		
		public static string bool_true_str;
		public static string Bool_false_str;
		
		public static string local_CANCEL_str;
		public static string CANCEL_str()
		{
			string result = local_CANCEL_str;
			return result;
		}
		
		public static string local_OK_str;
		public static string OK_str()
		{
			string result = local_OK_str;
			return result;
		}
		
		public static string DQM_nullstr()
		{
			string result = local_DQM_nullstr;
			return result;
		}
		
		public static void Set_Xscale(double set_value)
		{
			Borland.Vcl.Units.Dialogs.ShowMessage("Setting XScale");
		}
		
		public static void Set_Yscale(double set_value)
		{
			Borland.Vcl.Units.Dialogs.ShowMessage("Setting YXScale");
		}
		
		public static int get_absolute_max_point_limit()
		{
			int result = 10000000;
			return result;
		}
		
		// ***** Start of init local *****
		public static TFont DefaultFont = null;
		
		public static void Finalization()
		{
			// The check covers a call made before CreateDefaultFont has run, when DefaultFont is
			// still null.
			if (DefaultFont != null)
			{
				DefaultFont.Free();
			}
		}
		
		/// <summary>
		/// Builds a 10-point Times font in the window text colour and makes it the shared
		/// DefaultFont.
		/// </summary>
		public static void CreateDefaultFont()
		{
			DefaultFont = new TFont();
			DefaultFont.Name = "Times";
			DefaultFont.Color = TColor.clWindowText;
			DefaultFont.Size = 10;
		}
		// ***** End of init local *****
		
		static dqmdecl()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dqmdecl).TypeHandle);
			allow_nullreal_entry = true;
			scrn_sym.__Initialize__();
			svdb_fld = new DQMFFIDecl.field_types[] 
					{
						DQMFFIDecl.field_types.ed_east_fld,
						DQMFFIDecl.field_types.ed_north_fld,
						DQMFFIDecl.field_types.ed_height_fld,
						DQMFFIDecl.field_types.ed_chain_fld,
						DQMFFIDecl.field_types.ed_offset_fld
					};
			Display_annotations = true;
			// DefaultFont stays null until CreateDefaultFont runs at the end of this constructor,
			// after Finalization has been handed over.
			DefaultFont = null;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMtype.Units.DQMtype).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DQMFFIDecl.Units.DQMFFIDecl).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			
			Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
			CreateDefaultFont();
		}
		
	} // dqmdecl
} // dqmdecl.Units
