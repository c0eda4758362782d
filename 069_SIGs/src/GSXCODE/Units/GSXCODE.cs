/*
 * Keeps the plotting and output state that the drawing units share, as public static fields of
 * GSXCODE. This covers the sheet and autocad scales, the plot rotation with its sine and cosine,
 * the window and paper records, output-target flags, pen position and the text file handles. Most
 * methods are setter and getter pairs over one field each, so a value written by one unit is what
 * every later reader sees; no setter derives or checks anything. The outfile routines wrap Delphi
 * runtime calls on the outfile handle, and assign_outfile is the one that can replace the handle
 * itself.
 */
using BaseType;
using GarteRex;
using Pas_DECL;
using System.Runtime.CompilerServices;

namespace GSXCODE.Units
{
    public sealed class GSXCODE
    {
		/// <summary>
		/// Dbg, Plotting_contours_from_Dxfio and done_init_plotlib start false, and Arc_direction
		/// starts as small_arc. Every other field starts at its type's default (0, false or null)
		/// until a setter or another unit assigns it.
		/// </summary>
		public static bool Dbg = false;
		public static double local_sheet_scale;
		public static short current_line_type;
		public static double local_nonrotOE;
		public static double local_nonrotON;
		public static double local_mid_e;
		public static double local_mid_n;
		/// <summary>
		/// plotrot is treated as degrees: dqmutil.get_rot_radians multiplies it by π/180 before
		/// adding it to a world-referenced rotation. cosrot and sinrot are stored separately and
		/// set_plotrot does not update them, so a caller that changes plotrot must set both to
		/// match.
		/// </summary>
		public static double plotrot;
		public static double cosrot;
		public static double sinrot;
		public static PlotType.plot_window_rec plot_window;
		public static PlotType.paper_rec paper_dim;
		public static bool Plotting_contours_from_Dxfio = false;
		public static bool screenoutput;
		public static bool DiscOutput;
		public static bool PlotterOutput;
		public static bool AcadOutput;
		public static bool contfile_output;
		public static bool three_d_plot;
		public static bool polyline_reqd;
		public static bool acad_blocks_reqd;
		public static bool reopen_output;
		public static Borland.Delphi.Text ascii_autocad_file;
		public static System.IO.FileStream binary_autocad_file;
		public static bool exiting;
		/// <summary>
		/// wind is allocated as a 2×2 array up front, so its four elements exist as 0.0 before any
		/// unit fills them.
		/// </summary>
		public static double[,] wind = new double[2, 2];
		public static string penstr;
		public static string delimiter;
		public static string degreesymbol;
		public static Borland.Delphi.Text printerFile;
		public static Borland.Delphi.Text tempannotfile;
		public static Borland.Delphi.Text outfile;
		public static Borland.Delphi.Text contfile;
		public static double lastpenx;
		public static double lastpeny;
		public static double charsize;
		public static short current_contplot;
		public static short charpen;
		public static bool rotate_plot;
		public static PlotType.coordrec crec;
		public static byte hght_dec;
		public static bool firstplot;
		public static bool multiplots;
		public static The_arc_direction Arc_direction = The_arc_direction.small_arc;
		public static double easting_origin;
		public static double northing_origin;
		public static double autocad_scale;
		public static double rotation_x;
		public static double rotation_y;
		public static double rotation_angle;
		public static byte BA_polyline;
		public static short polyline_index;
		public static bool done_init_plotlib = false;
		public static bool non_trivial_shear;
		public static chainageFormatType chainageFormat;

		/// <summary>
		/// Stored without validation, so a zero or negative scale comes back unchanged from
		/// sheet_scale().
		/// </summary>
		public static void gsx_set_sheet_scale(double set_value)
		{
			local_sheet_scale = set_value;
			return;
		}

		public static double sheet_scale()
		{
			double sheet_scaleret = default(double);
			sheet_scaleret = local_sheet_scale;
			return sheet_scaleret;
		}

		public static void set_charpen(short set_value)
		{
			charpen = set_value;
			return;
		}

		public static void set_plot_window(PlotType.plot_window_rec set_value)
		{
			plot_window = set_value;
			return;
		}

		/// <summary>
		/// Returns the value through the ref parameter rather than as a result; whatever the caller
		/// passes in is overwritten with plot_window.
		/// </summary>
		public static void get_plot_window(ref PlotType.plot_window_rec get_value)
		{
			get_value = plot_window;
			return;
		}

		public static void set_paper_dim(PlotType.paper_rec set_value)
		{
			paper_dim = set_value;
			return;
		}

		public static void get_paper_dim(ref PlotType.paper_rec get_value)
		{
			get_value = paper_dim;
			return;
		}

		public static void set_acad_blocks_reqd(bool set_value)
		{
			acad_blocks_reqd = set_value;
			return;
		}

		public static void set_autocad_scale(double set_value)
		{
			autocad_scale = set_value;
			return;
		}

		public static double get_autocad_scale()
		{
			double get_autocad_scaleret = default(double);
			get_autocad_scaleret = autocad_scale;
			return get_autocad_scaleret;
		}

		public static void set_polyline_reqd(bool set_value)
		{
			polyline_reqd = set_value;
			return;
		}

		public static bool get_polyline_reqd()
		{
			bool get_polyline_reqdret = default(bool);
			get_polyline_reqdret = polyline_reqd;
			return get_polyline_reqdret;
		}

		/// <summary>
		/// Reads the flag that set_gsxcode_exiting writes; it stays false until some caller sets
		/// it.
		/// </summary>
		public static bool gsxcode_exiting()
		{
			bool gsxcode_exitingret = default(bool);
			gsxcode_exitingret = exiting;
			return gsxcode_exitingret;
		}

		public static void set_gsxcode_exiting(bool set_value)
		{
			exiting = set_value;
			return;
		}

		/// <summary>
		/// Writes msg and then a line end through the chained WriteWideString and WriteLn calls on
		/// outfile. It then makes the same System runtime call that append, rewrite and close also
		/// make after their own operation.
		/// </summary>
		public static void writeln_outfile(string msg)
		{
			outfile.WriteWideString(msg, 0).WriteLn();
			Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
			return;
		}

		/// <summary>
		/// The only outfile routine that passes the field by reference, so it is the one that can
		/// set or replace outfile. The append, rewrite, write and close routines act on whatever
		/// handle the field holds at the time, so they depend on this having run.
		/// </summary>
		public static void assign_outfile(string fname)
		{
			Borland.Delphi.Units.System.__na044272106ae1f054dd32890(ref outfile, fname);
			return;
		}

		public static void append_outfile()
		{
			Borland.Delphi.Units.System.__ncc5d4a011bd1f27e1864c81e(outfile);
			Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
			return;
		}

		public static void rewrite_outfile()
		{
			Borland.Delphi.Units.System.__n7dd30df0ee08fa2fa5829c2f(outfile);
			Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
			return;
		}

		public static void close_outfile()
		{
			Borland.Delphi.Units.System.__nd73bff9837e11f3bfecdee3e(outfile);
			Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
			return;
		}

		/// <summary>
		/// No method of GSXCODE writes lastpenx, lastpeny or charsize, so these getters report
		/// values that only other units assign.
		/// </summary>
		public static double gsxcode_lastpenx()
		{
			double gsxcode_lastpenxret = default(double);
			gsxcode_lastpenxret = lastpenx;
			return gsxcode_lastpenxret;
		}

		public static double gsxcode_lastpeny()
		{
			double gsxcode_lastpenyret = default(double);
			gsxcode_lastpenyret = lastpeny;
			return gsxcode_lastpenyret;
		}

		public static double gsxcode_charsize()
		{
			double gsxcode_charsizeret = default(double);
			gsxcode_charsizeret = charsize;
			return gsxcode_charsizeret;
		}

		public static void set_plotrot(double val)
		{
			plotrot = val;
			return;
		}

		public static double get_plotrot()
		{
			double get_plotrotret = default(double);
			get_plotrotret = plotrot;
			return get_plotrotret;
		}

		/// <summary>
		/// Stored as given, with no check that it equals the cosine of plotrot or that cosrot² +
		/// sinrot² is 1.
		/// </summary>
		public static void set_cosrot(double val)
		{
			cosrot = val;
			return;
		}

		public static void set_sinrot(double val)
		{
			sinrot = val;
			return;
		}

		public static void set_rotate_plot(bool val)
		{
			rotate_plot = val;
			return;
		}

		/// <summary>
		/// nonrotOE, nonrotON, mid_E and mid_N are plain stored values; none is recomputed when the
		/// rotation fields change.
		/// </summary>
		public static double nonrotOE()
		{
			double nonrotOEret = default(double);
			nonrotOEret = local_nonrotOE;
			return nonrotOEret;
		}

		public static void set_nonrotOE(double val)
		{
			local_nonrotOE = val;
			return;
		}

		public static double nonrotON()
		{
			double nonrotONret = default(double);
			nonrotONret = local_nonrotON;
			return nonrotONret;
		}

		public static void set_nonrotON(double val)
		{
			local_nonrotON = val;
			return;
		}

		public static double mid_E()
		{
			double mid_Eret = default(double);
			mid_Eret = local_mid_e;
			return mid_Eret;
		}

		public static void set_mid_E(double val)
		{
			local_mid_e = val;
			return;
		}

		public static double mid_N()
		{
			double mid_Nret = default(double);
			mid_Nret = local_mid_n;
			return mid_Nret;
		}

		public static void set_mid_N(double val)
		{
			local_mid_n = val;
			return;
		}

		public static void set_easting_origin(double val)
		{
			easting_origin = val;
			return;
		}

		public static void set_northing_origin(double val)
		{
			northing_origin = val;
			return;
		}

		public static void set_rotation_x(double val)
		{
			rotation_x = val;
			return;
		}

		public static void set_rotation_y(double val)
		{
			rotation_y = val;
			return;
		}

		public static void set_rotation_angle(double val)
		{
			rotation_angle = val;
			return;
		}

		public static void set_firstplot(bool val)
		{
			firstplot = val;
			return;
		}

		public static void set_three_d_plot(bool val)
		{
			three_d_plot = val;
			return;
		}

		public static void set_reopen_output(bool val)
		{
			reopen_output = val;
			return;
		}

		public static bool get_reopen_output()
		{
			bool get_reopen_outputret = default(bool);
			get_reopen_outputret = reopen_output;
			return get_reopen_outputret;
		}

				/// <summary>
				/// Field initializers above have already run when this body starts. It then forces
				/// the runtime, GarteRex, Pas_DECL and PlotType units to initialize, in that order,
				/// before InitializeStatics.
				/// </summary>
				static GSXCODE()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GSXCODE).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GarteRex.Units.GarteRex).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle);
			InitializeStatics();
		}

        public static void InitializeStatics()
        {
        }
    }

}
