/*
 * Formats and parses survey-style quantities (distances, chainages, areas, volumes, velocities and
 * bearings) for display, converting between internal values and the user's chosen units.
 * Conversions go through factor tables: DistToMetres, AreaToSquareMetres and VolumeToCubicMetres
 * give how many base units one display unit holds, and the *_conv_factor_by_units methods give the
 * reciprocal for turning base values into display units. Unit choices, the feet-to-metres factor
 * and some display options are read from shared Pas_Var settings and PAS_SYSD records on each
 * call, so results follow those settings at the moment of the call. Null values are carried as
 * Pas_DECL.nullreal and shown as Pas_DECL.NullString. The static constructor fills the shared
 * distance unit name table before any member of the class is used.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Pas_Var.Units;
using Pas_DECL.Units;
using angconv.Units;
using NumcompsDecls.Units;
using PAS_Str.Units;
using Pas_lang.Units;
using MathLib.Units;
using BaseType.Units;
using Locale.Units;
using PAS_SYSD.Units;

namespace miscconv.Units
{
	public sealed class miscconv
	{
		/// <summary>
		/// Keys passed to Pas_lang.DVMstr to fetch unit text; the three short keys serve
		/// DisplayUnitsStr and the three long ones serve DisplayUnitsStrLong.
		/// </summary>
		internal static int MetresUnitsKey = 20535;
		internal static int FeetUnitsKey = 20536;
		internal static int OtherUnitsKey = 20537;
		internal static int FeetLongUnitsKey = 1142;
		internal static int USFeetLongUnitsKey = 692;
		internal static int OtherLongUnitsKey = 1251;
		internal static int ReservedUnitsKeyG = 4848;
		internal static int ReservedUnitsKeyH = 3808;
		/// <summary>
		/// Keys for the eleven entries of the GeneralDistanceUnitsDeclarations name table, filled
		/// by InitializeDistanceUnitNames in index order 0 to 10.
		/// </summary>
		internal static int DistanceUnitKey0 = 20237;
		internal static int DistanceUnitKey1 = 20236;
		internal static int DistanceUnitKey2 = 23663;
		internal static int DistanceUnitKey3 = 23664;
		internal static int DistanceUnitKey4 = 23665;
		internal static int DistanceUnitKey5 = 24521;
		internal static int DistanceUnitKey6 = 23667;
		internal static int DistanceUnitKey7 = 20238;
		internal static int DistanceUnitKey8 = 26531;
		internal static int DistanceUnitKey9 = 26532;
		internal static int DistanceUnitKey10 = 26533;
		/// <summary>
		/// Starting decimal places for areas; GetScrAreaDP and the Store methods overwrite these
		/// with values reduced modulo 5, so later values lie in 0..4.
		/// </summary>
		internal static byte ScreenAreaDecimalPlaces = 1;
		internal static byte ReportAreaDecimalPlaces = 2;

		/// <summary>
		/// Picks the metres text, the feet text, or a shared text for any other display unit, US
		/// feet included.
		/// </summary>
		public static string DisplayUnitsStr()
		{
			string by = "";
			if (Pas_Var.Units.Pas_Var.display_distance_units() == Pas_DECL.distance_units_type.metres)
			{
				by = Pas_lang.Units.Pas_lang.DVMstr(MetresUnitsKey);
			}
			else if ((byte)Pas_Var.Units.Pas_Var.display_distance_units() == (byte)Pas_DECL.distance_units_type.feet)
			{
				by = Pas_lang.Units.Pas_lang.DVMstr(FeetUnitsKey);
			}
			else
			{
				by = Pas_lang.Units.Pas_lang.DVMstr(OtherUnitsKey);
			}
			return by;
		}

		/// <summary>
		/// Compares the enum by its byte value for feet, then checks US feet; every other unit gets
		/// the same fallback text.
		/// </summary>
		public static string DisplayUnitsStrLong(Pas_DECL.general_distance_units_type dist_units)
		{
			string by;
			if ((byte)dist_units == (byte)Pas_DECL.general_distance_units_type.feet)
			{
				by = Pas_lang.Units.Pas_lang.DVMstr(FeetLongUnitsKey);
			}
			else if (dist_units == Pas_DECL.general_distance_units_type.US_feet)
			{
				by = Pas_lang.Units.Pas_lang.DVMstr(USFeetLongUnitsKey);
			}
			else
			{
				by = Pas_lang.Units.Pas_lang.DVMstr(OtherLongUnitsKey);
			}
			return by;
		}

		public static string DisplayUnitsStrLong()
		{
			// The cast maps the display unit to the general unit enum by numeric value.
			string by = DisplayUnitsStrLong((Pas_DECL.general_distance_units_type)Pas_Var.Units.Pas_Var.display_distance_units());
			return by;
		}

		public static string DisplayAreaUnitsStr([In] Pas_DECL.area_units_type area_units)
		{
			string by = default;
			switch (area_units)
			{
				case Pas_DECL.area_units_type.acres:
					by = "acres";
					break;
				case Pas_DECL.area_units_type.hectares:
					by = "ha";
					break;
				case Pas_DECL.area_units_type.cuerdas:
					by = "cbas";
					break;
				case Pas_DECL.area_units_type.sq_metres:
					by = "sq m";
					break;
				// Square feet have two spellings depending on whether the display unit is feet or
				// US feet; with any other display unit the assertion throws, so callers must not
				// request square feet while metres are displayed.
				case Pas_DECL.area_units_type.sq_feet:
					switch (Pas_Var.Units.Pas_Var.display_distance_units())
					{
						case Pas_DECL.distance_units_type.feet:
							by = "sq ft";
							break;
						case Pas_DECL.distance_units_type.US_feet:
							by = "sq FT";
							break;
						default:
							AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\MISCCONV.PAS", 219);
							break;
					}
					break;
				// Unknown area units give an empty string instead of throwing.
				default:
					by = "";
					break;
			}
			return by;
		}

		public static string DisplayVolumeUnitsStr([In] Pas_DECL.volume_units_type volume_units)
		{
			string by;
			switch (volume_units)
			{
				case Pas_DECL.volume_units_type.cu_feet:
					by = "cu ft";
					break;
				case Pas_DECL.volume_units_type.cu_metres:
					by = "cu m";
					break;
				case Pas_DECL.volume_units_type.cu_yards:
					by = "cu yd";
					break;
				default:
					by = "";
					break;
			}
			return by;
		}

		/// <summary>
		/// A negative dp means "use the default ordinate decimal places"; the value itself is
		/// expected in metres and is converted to display units by DistanceFloatToStrF.
		/// </summary>
		public static string FormatDisplayDistanceUnitless(double Value, [DefaultParameterValue(-1)] int dp)
		{
			if (dp < 0)
			{
				dp = NumcompsDecls.Units.NumcompsDecls.DefaultOrdinateDecimalPlaces;
			}
			string by = DistanceFloatToStrF(Value, Borland.Vcl.TFloatFormat.ffFixed, 20, dp);
			return by;
		}

		/// <summary>
		/// The unit suffix follows the display distance unit: metres give km/h, any other unit
		/// gives mph.
		/// </summary>
		public static string FormatDisplayVelocity(double Value, [DefaultParameterValue(-1)] int dp)
		{
			string by = FormatDisplayVelocityUnitless(Value, dp);
			if (Pas_Var.Units.Pas_Var.display_distance_units() == Pas_DECL.distance_units_type.metres)
			{
				by = by + "km/h";
			}
			else
			{
				by = by + "mph";
			}
			return by;
		}

		/// <summary>
		/// Multiplying by 3600 turns a per-second rate into per-hour, and dividing by the metres in
		/// one kilometre or mile gives the display unit. Example: 10 becomes 10*3600/1000 = 36.0
		/// km/h; with miles and a feet factor of 0.3048, 10*3600/1609.344 ≈ 22.4 mph. Default dp is
		/// 1.
		/// </summary>
		public static string FormatDisplayVelocityUnitless(double Value, [DefaultParameterValue(-1)] int dp)
		{
			if (dp < 0)
			{
				dp = 1;
			}
			string by;
			if (Pas_Var.Units.Pas_Var.display_distance_units() == Pas_DECL.distance_units_type.metres)
			{
				by = Borland.Vcl.Units.SysUtils.FloatToStrF(Value * 3600d / DistToMetres(Pas_DECL.general_distance_units_type.kilometres), Borland.Vcl.TFloatFormat.ffFixed, 20, dp);
			}
			else
			{
				by = Borland.Vcl.Units.SysUtils.FloatToStrF(Value * 3600d / DistToMetres(Pas_DECL.general_distance_units_type.miles), Borland.Vcl.TFloatFormat.ffFixed, 20, dp);
			}
			return by;
		}

		/// <summary>
		/// Default dp is 1; dp is narrowed to a byte for area_string, which may also switch the
		/// units shown.
		/// </summary>
		public static string FormatDisplayArea(double Value, [DefaultParameterValue(-1)] int dp)
		{
			if (dp < 0)
			{
				dp = 1;
			}
			string by = area_string(Value, true, (byte)dp);
			return by;
		}

		public static string FormatDisplayAreaUnitless(double Value, [DefaultParameterValue(-1)] int dp)
		{
			if (dp < 0)
			{
				dp = 1;
			}
			string by = area_string(Value, false, (byte)dp);
			return by;
		}

		/// <summary>
		/// The volume decimal places come from volume_string_by_units, not from dp.
		/// </summary>
		public static string FormatDisplayVolume(double Value, [DefaultParameterValue(-1)] int dp)
		{
			string by = volume_string(Value, true);
			return by;
		}

		public static string FormatDisplayVolumeUnitless(double Value, [DefaultParameterValue(-1)] int dp)
		{
			string by = volume_string(Value, false);
			return by;
		}

		public static int GetDefaultOrdinateDecimalPlaces()
		{
			int by = NumcompsDecls.Units.NumcompsDecls.DefaultOrdinateDecimalPlaces;
			return by;
		}

		public static int GetDefaultGradeDecimalPlaces()
		{
			int by = NumcompsDecls.Units.NumcompsDecls.DefaultGradeDecimalPlaces;
			return by;
		}

		/// <summary>
		/// The unit text is appended only for non-null values, so a null shows as the null marker
		/// alone.
		/// </summary>
		public static string FormatDisplayDistance(double Value, [DefaultParameterValue(-1)] int dp)
		{
			string by = FormatDisplayDistanceUnitless(Value, dp);
			if (Value != Pas_DECL.Units.Pas_DECL.nullreal)
			{
				by += DisplayUnitsStr();
			}
			return by;
		}

		/// <summary>
		/// Default dp is the ordinate default, as for distances.
		/// </summary>
		public static string FormatDisplayChainage(double Value, [DefaultParameterValue(-1)] int dp)
		{
			if (dp < 0)
			{
				dp = NumcompsDecls.Units.NumcompsDecls.DefaultOrdinateDecimalPlaces;
			}
			string by = chainage_string(Value, (byte)dp);
			return by;
		}

		public static string FormatDisplayBearing(double Value)
		{
			string by = bearing_string(Value);
			return by;
		}

		/// <summary>
		/// Converts a metre value to the local display distance unit before formatting. Example:
		/// 30.48 with feet (0.3048 m per unit) gives 100.
		/// </summary>
		public static string DistanceFloatToStrF(double Value, Borland.Vcl.TFloatFormat Format, int Precision, int Digits)
		{
			string by;
			if (Value == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				by = Pas_DECL.Units.Pas_DECL.NullString;
			}
			else
			{
				by = Borland.Vcl.Units.SysUtils.FloatToStrF(Value / DistToMetres((Pas_DECL.general_distance_units_type)Pas_Var.Units.Pas_Var.local_display_distance_units), Format, Precision, Digits);
			}
			return by;
		}

		/// <summary>
		/// Inverse of DistanceFloatToStrF: the null marker maps back to nullreal, anything else is
		/// parsed in the current locale and scaled from display units to metres.
		/// </summary>
		public static double DistanceStrToFloat([In] string S)
		{
			double by;
			if (CompareStrings(S, Pas_DECL.Units.Pas_DECL.NullString) == 0)
			{
				by = Pas_DECL.Units.Pas_DECL.nullreal;
			}
			else
			{
				by = Locale.Units.Locale.LocaleStrToFloat(S) * DistToMetres((Pas_DECL.general_distance_units_type)Pas_Var.Units.Pas_Var.local_display_distance_units);
			}
			return by;
		}

		/// <summary>
		/// Returns metres per one unit of the given kind. Chains, links, yards, inches and miles
		/// are built from Pas_Var.FeetToMetres, so they follow whatever foot factor is active; feet
		/// and US feet use fixed constants. Any unit not listed throws through AssertionFailure.
		/// </summary>
		public static double DistToMetres(Pas_DECL.general_distance_units_type dist_units)
		{
			double by = 0d;
			switch (dist_units)
			{
				case Pas_DECL.general_distance_units_type.feet:
					by = 0.3048;
					break;
				case Pas_DECL.general_distance_units_type.US_feet:
					by = 0.304800609601;
					break;
				case Pas_DECL.general_distance_units_type.metres:
					by = 1d;
					break;
				case Pas_DECL.general_distance_units_type.chains:
					by = Pas_Var.Units.Pas_Var.FeetToMetres() * 66d;
					break;
				case Pas_DECL.general_distance_units_type.links:
					by = Pas_Var.Units.Pas_Var.FeetToMetres() * 66d / 100d;
					break;
				case Pas_DECL.general_distance_units_type.yards:
					by = Pas_Var.Units.Pas_Var.FeetToMetres() * 3d;
					break;
				case Pas_DECL.general_distance_units_type.millimetres:
					by = 0.001;
					break;
				case Pas_DECL.general_distance_units_type.inches:
					by = Pas_Var.Units.Pas_Var.FeetToMetres() / 12d;
					break;
				case Pas_DECL.general_distance_units_type.kilometres:
					by = 1000d;
					break;
				case Pas_DECL.general_distance_units_type.miles:
					by = Pas_Var.Units.Pas_Var.FeetToMetres() * 5280d;
					break;
				case Pas_DECL.general_distance_units_type.centimetres:
					by = 0.01;
					break;
				default:
					AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\MISCCONV.PAS", 389);
					break;
			}
			return by;
		}

		/// <summary>
		/// Returns square metres per one area unit; square feet and acres square the local foot
		/// factor (43560 square feet per acre). Unlisted units throw.
		/// </summary>
		public static double AreaToSquareMetres(Pas_DECL.area_units_type area_units)
		{
			double by = 0d;
			switch (area_units)
			{
				case Pas_DECL.area_units_type.sq_feet:
					by = Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres;
					break;
				case Pas_DECL.area_units_type.acres:
					by = 43560d * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres;
					break;
				case Pas_DECL.area_units_type.sq_metres:
					by = 1d;
					break;
				case Pas_DECL.area_units_type.hectares:
					by = 10000d;
					break;
				case Pas_DECL.area_units_type.cuerdas:
					by = 3930.3956;
					break;
				default:
					AssertionFailure("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\dlls\\baselib\\MISCCONV.PAS", 407);
					break;
			}
			return by;
		}

		/// <summary>
		/// Returns cubic metres per one volume unit; a cubic yard is 27 cubic feet. Unlisted units
		/// fall back to 1 instead of throwing.
		/// </summary>
		public static double VolumeToCubicMetres(Pas_DECL.volume_units_type vol_units)
		{
			double by;
			switch (vol_units)
			{
				case Pas_DECL.volume_units_type.cu_metres:
					by = 1d;
					break;
				case Pas_DECL.volume_units_type.cu_feet:
					by = Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres;
					break;
				case Pas_DECL.volume_units_type.cu_yards:
					by = 27d * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres;
					break;
				default:
					by = 1d;
					break;
			}
			return by;
		}

		/// <summary>
		/// Feet and US feet both map to 1.609344; every other unit maps to 1.
		/// </summary>
		public static double SpeedToKph(Pas_DECL.general_distance_units_type dist_units)
		{
			double by;
			switch (dist_units)
			{
				case Pas_DECL.general_distance_units_type.feet:
					by = 1.609344;
					break;
				case Pas_DECL.general_distance_units_type.metres:
					by = 1d;
					break;
				case Pas_DECL.general_distance_units_type.US_feet:
					by = 1.609344;
					break;
				default:
					by = 1d;
					break;
			}
			return by;
		}

		/// <summary>
		/// Returns display units per square metre, the reciprocal of AreaToSquareMetres for the
		/// same unit; for example cuerdas give 1/3930.3956. Unlisted units give 1.
		/// </summary>
		public static double area_unit_conv_factor_by_units(Pas_DECL.area_units_type area_units)
		{
			double by;
			switch (area_units)
			{
				case Pas_DECL.area_units_type.sq_feet:
					by = 1d / (Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres);
					break;
				case Pas_DECL.area_units_type.acres:
					by = 1d / (43560d * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres);
					break;
				case Pas_DECL.area_units_type.sq_metres:
					by = 1d;
					break;
				case Pas_DECL.area_units_type.hectares:
					by = 0.0001;
					break;
				case Pas_DECL.area_units_type.cuerdas:
					by = 0.0002544273151537214;
					break;
				default:
					by = 1d;
					break;
			}
			return by;
		}

		public static double area_unit_conv_factor()
		{
			double by = area_unit_conv_factor_by_units(Pas_Var.Units.Pas_Var.local_display_area_units);
			return by;
		}

		/// <summary>
		/// Scales a square-metre area into display units, then, when units are appended, moves to a
		/// larger or smaller unit so the number stays readable. Square feet and square metres use
		/// DP decimals; hectares and acres always use 4.
		/// </summary>
		public static string area_string_by_units(Pas_DECL.area_units_type area_units, double area, bool append_units, byte DP)
		{
			string by;
			// The scaling factor comes from the local display area units, while area_units decides
			// the unit text and the rescaling below.
			area *= area_unit_conv_factor();
			Pas_DECL.area_units_type local_area_units = area_units;
			if (append_units)
			{
				// Above 50000 square metres the value is shown in hectares: 60000 becomes 6 ha.
				if (local_area_units == Pas_DECL.area_units_type.sq_metres)
				{
					if (area > 50000f)
					{
						local_area_units = Pas_DECL.area_units_type.hectares;
						area = area / 10000d;
					}
				}
				// Above 217800 square feet (five acres) the value is shown in acres: 435600
				// becomes 10 acres.
				if ((byte)local_area_units == (byte)Pas_DECL.area_units_type.sq_feet)
				{
					if (area > 217800f)
					{
						local_area_units = Pas_DECL.area_units_type.acres;
						area = area / 43560d;
					}
				}
				// The small-value checks run after the large-value ones, so a hectare or acre
				// value below 1 drops back to square metres or square feet: 0.5 ha becomes 5000 sq
				// m.
				if (local_area_units == Pas_DECL.area_units_type.hectares)
				{
					if (area < 1f)
					{
						area = area * 10000d;
						local_area_units = Pas_DECL.area_units_type.sq_metres;
					}
				}
				if (local_area_units == Pas_DECL.area_units_type.acres)
				{
					if (area < 1f)
					{
						area = area * 43560d;
						local_area_units = Pas_DECL.area_units_type.sq_feet;
					}
				}
			}
			if (local_area_units == Pas_DECL.area_units_type.sq_feet || local_area_units == Pas_DECL.area_units_type.sq_metres)
			{
				by = Borland.Vcl.Units.SysUtils.FloatToStrF(area, Borland.Vcl.TFloatFormat.ffFixed, 20, DP);
			}
			else
			{
				by = Borland.Vcl.Units.SysUtils.FloatToStrF(area, Borland.Vcl.TFloatFormat.ffFixed, 20, 4);
			}
			if (append_units)
			{
				by = by + " " + DisplayAreaUnitsStr(local_area_units);
			}
			return by;
		}

		public static string area_string(double area, bool append_units, byte DP)
		{
			string by = area_string_by_units(Pas_Var.Units.Pas_Var.local_display_area_units, area, append_units, DP);
			return by;
		}

		/// <summary>
		/// Returns display volume units per cubic metre, the reciprocal of VolumeToCubicMetres;
		/// unlisted units give 1.
		/// </summary>
		public static double volume_unit_conv_factor_by_units(Pas_DECL.volume_units_type volume_units)
		{
			double by;
			switch (volume_units)
			{
				case Pas_DECL.volume_units_type.cu_metres:
					by = 1d;
					break;
				case Pas_DECL.volume_units_type.cu_feet:
					by = 1d / (Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres);
					break;
				case Pas_DECL.volume_units_type.cu_yards:
					by = 1d / (27d * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres * Pas_Var.Units.Pas_Var.local_FeetToMetres);
					break;
				default:
					by = 1d;
					break;
			}
			return by;
		}

		public static double volume_unit_conv_factor()
		{
			double by = volume_unit_conv_factor_by_units(Pas_Var.Units.Pas_Var.local_display_volume_units);
			return by;
		}

		/// <summary>
		/// Cubic feet get 2 decimals and every other unit 3; the value is formatted with the
		/// invariant culture, so the decimal mark is always a period.
		/// </summary>
		public static string volume_string_by_units(Pas_DECL.volume_units_type volume_units, double volume, bool append_units)
		{
			string by;
			volume *= volume_unit_conv_factor();
			Pas_DECL.volume_units_type local_volume_units = volume_units;
			if (local_volume_units == Pas_DECL.volume_units_type.cu_feet)
			{
				by = FormatFixedWidth(volume, 2, 2);
			}
			else
			{
				by = FormatFixedWidth(volume, 3, 3);
			}
			if (append_units)
			{
				by += " " + DisplayVolumeUnitsStr(local_volume_units);
			}
			return by;
		}

		public static string volume_string(double volume, bool append_units)
		{
			string by = volume_string_by_units(Pas_Var.Units.Pas_Var.local_display_volume_units, volume, append_units);
			return by;
		}

		public static string bearing_string(double bearing)
		{
			string by;
			// Passes 4 as the last argument to RealToBearingString when longsecs() is true and 0
			// otherwise, using the local bearing display, angle units and azimuth-from-south
			// settings.
			if (angconv.Units.angconv.longsecs())
			{
				by = angconv.Units.angconv.RealToBearingString(bearing, Pas_Var.Units.Pas_Var.local_bearing_display, Pas_Var.Units.Pas_Var.local_angle_units, Pas_Var.Units.Pas_Var.local_AzimuthFromSouth, 4);
			}
			else
			{
				by = angconv.Units.angconv.RealToBearingString(bearing, Pas_Var.Units.Pas_Var.local_bearing_display, Pas_Var.Units.Pas_Var.local_angle_units, Pas_Var.Units.Pas_Var.local_AzimuthFromSouth, 0);
			}
			return by;
		}

		/// <summary>
		/// Saturates a double to the int range and truncates toward zero otherwise: 2.5e9 gives
		/// int.MaxValue, -3.7 gives -3.
		/// </summary>
		internal static int ClampToInt(double by)
		{
			int cb;
			if (by > 2.147483647E+09)
			{
				cb = int.MaxValue;
				return cb;
			}
			else if (by < -2.147483647E+09)
			{
				cb = -2147483647;
				return cb;
			}
			else
			{
				cb = (int)System.Math.Truncate(by);
				return cb;
			}
		}

		/// <summary>
		/// Builds the unsigned chainage text in display units. Type 2 splits into hundreds and
		/// remainder ("12+34.56"), type 3 into thousands with "+", type 4 into thousands with "/";
		/// types 0 and 1 print the plain number at the given width. Types above 4 are treated as 1.
		/// </summary>
		public static string raw_chainage_string(double chainage, byte width, byte dec_places, byte display_type)
		{
			string by;
			double dist;
			string dend = "";
			string mend;
			string separator = "";
			int ch;

			if (display_type > 4)
			{
				display_type = (byte)1;
			}
			// The sign is dropped here; chainage_string adds it back in front.
			chainage = System.Math.Abs(chainage / DistToMetres((Pas_DECL.general_distance_units_type)Pas_Var.Units.Pas_Var.display_distance_units()));
			if (display_type > 1)
			{
				mend = "";
				switch (display_type)
				{
					case 2:
						// Adding 100 to the remainder forces a three-digit integer part so the
						// text can be cut after its first character. Example with 2 decimals:
						// 1234.56 gives ch 12, dist 134.56, text "134.56", result "12+34.56".
						ch = ClampToInt(chainage) / 100;
						dist = 100d + System.Math.Abs(chainage - ch * 100d);
						mend = FormatFixedWidth(dist, 0, dec_places);
						// Rounding can push the remainder to "200.00" (1299.999 gives 199.999);
						// the station number is then raised by one and the result becomes
						// "13+00.00".
						if (CopyString(mend, 1, 3).Equals("200"))
						{
							dend = (System.Math.Abs(ch) + 1).ToString(CultureInfo.InvariantCulture);
						}
						else
						{
							dend = System.Math.Abs(ch).ToString(CultureInfo.InvariantCulture);
						}
						separator = "+";
						break;
					case 3:
					case 4:
						// Same scheme with 1000: 12345.6 with 1 decimal gives dist 1345.6 and
						// "12+345.6"; a rounded "2000" prefix raises the station by one.
						ch = ClampToInt(chainage) / 1000;
						dist = 1000d + System.Math.Abs(chainage - ch * 1000d);
						mend = FormatFixedWidth(dist, 0, dec_places);
						if (CopyString(mend, 1, 4).Equals("2000"))
						{
							dend = (System.Math.Abs(ch) + 1).ToString(CultureInfo.InvariantCulture);
						}
						else
						{
							dend = System.Math.Abs(ch).ToString(CultureInfo.InvariantCulture);
						}
						if (display_type == 3)
						{
							separator = "+";
						}
						else
						{
							separator = "/";
						}
						break;
				}
				by = dend + separator + CopyString(mend, 2, mend.Length);
			}
			else
			{
				// Default
				by = FormatFixedWidth(chainage, width, dec_places);
			}

			return by;
		}

		/// <summary>
		/// Reads the chainage display type from PAS_SYSD record 6314 on each call, prefixes a space
		/// or minus, then swaps the first period for the locale decimal separator, since
		/// raw_chainage_string always formats with a period.
		/// </summary>
		public static string chainage_string(double chainage, byte dec_places)
		{
			byte display_type;
			int dot_pos;
			string str = "";
			if (chainage == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				str = Pas_DECL.Units.Pas_DECL.NullString;
			}
			else
			{
				display_type = (byte)PAS_SYSD.Units.PAS_SYSD.getrec_i(6314);

				// dec_places is passed as both width and decimals to raw_chainage_string.
				str = (MathLib.Units.MathLib.SGN(chainage) >= 0 ? " " : "-") + raw_chainage_string(chainage, dec_places, dec_places, display_type);

				dot_pos = Borland.Vcl.Units.SysUtils.AnsiPos(".", str);
				if (dot_pos > 0)
				{
					str = CopyString(str, 1, dot_pos - 1) + Borland.Vcl.Units.SysUtils.DecimalSeparator +
							CopyString(str, dot_pos + 1, int.MaxValue);
				}
			}

			return str;
		}

		/// <summary>
		/// Same as chainage_string but keeps the period as the decimal mark.
		/// </summary>
		public static string NoLocale_chainage_string(double chainage, byte dec_places)
		{
			string by;
			byte display_type;
			string str = "";
			if (chainage == Pas_DECL.Units.Pas_DECL.nullreal)
			{
				str = Pas_DECL.Units.Pas_DECL.NullString;
			}
			else
			{
				display_type = (byte)PAS_SYSD.Units.PAS_SYSD.getrec_i(6314);
				str = (MathLib.Units.MathLib.SGN(chainage) >= 0 ? " " : "-") + raw_chainage_string(chainage, dec_places, dec_places, display_type);
			}
			by = str;
			return by;
		}

		/// <summary>
		/// Parses chainage text into metres, accepting the "+" and "/" station forms. Empty input
		/// or input with no leading digits gives nullreal; the null marker also gives nullreal.
		/// </summary>
		public static double Chainage_String_To_Float([In] string cstr)
		{
			double by;
			bool cont;
			byte i;
			byte sep_pos, type1_pos;
			double rval = Pas_DECL.Units.Pas_DECL.nullreal;
			double chainage;
			string str = PAS_Str.Units.PAS_Str.strip_blanks(cstr);

			if (CompareStrings(str, "") != 0)
			{
				if (CompareStrings(str, Pas_DECL.Units.Pas_DECL.NullString) == 0)
				{
					rval = Pas_DECL.Units.Pas_DECL.nullreal;
				}
				else
				{
					sep_pos = (byte)Borland.Vcl.Units.SysUtils.AnsiPos(Borland.Vcl.Units.SysUtils.DecimalSeparator, str);
					type1_pos = (byte)Borland.Vcl.Units.SysUtils.AnsiPos("+", str);
					if (type1_pos == 0)
					{
						type1_pos = (byte)Borland.Vcl.Units.SysUtils.AnsiPos("/", str);
					}
					// The station marker is deleted only when it comes before the decimal
					// separator or there is none, so "12+34.56" becomes "1234.56"; a marker after
					// the separator is left and ends the scan below.
					if (sep_pos == 0 || type1_pos < sep_pos)
					{
						if (type1_pos != 0)
						{
							DeleteString(ref str, type1_pos, 1);
						}
					}

					cont = true;
					i = 1;
					// A leading sign is skipped, so the scan starts at the second character.
					if ("+-".IndexOf(str[0]) >= 0)
					{
						i = 2;
					}
					if (str.Length >= i)
					{
						// Walks forward over digits and decimal separators; at the first other
						// character it stops and steps back, leaving i at the end of the numeric
						// prefix. Example: "1234.56m" ends with i = 7, keeping "1234.56".
						while (cont)
						{
							if (CopyString(str, i, Borland.Vcl.Units.SysUtils.DecimalSeparator.Length).Equals(Borland.Vcl.Units.SysUtils.DecimalSeparator))
							{
								if (i == str.Length)
								{
									cont = false;
								}
								else
								{
									i += (byte)Borland.Vcl.Units.SysUtils.DecimalSeparator.Length;
								}
							}
							else if ("0123456789".IndexOf(str[i - 1]) >= 0)
							{
								if (i == str.Length)
								{
									cont = false;
								}
								else
								{
									i += 1;
								}
							}
							else
							{
								cont = false;
								i -= 1;
							}
						}
						// i of 0, or 1 with only a sign, means no digits were found, and the
						// result stays nullreal.
						if (!(i == 0 || (i == 1 && "+-".IndexOf(str[0]) >= 0)))
						{
							str = CopyString(str, 1, i);
							chainage = Locale.Units.Locale.LocaleStrToFloat(str) * DistToMetres((Pas_DECL.general_distance_units_type)Pas_Var.Units.Pas_Var.display_distance_units());
							rval = chainage;
						}
					}
				}
			}


			by = rval;
			return by;
		}

		/// <summary>
		/// Loads the screen area decimal places from PAS_SYSD record 5714, reduced modulo 5.
		/// </summary>
		public static void GetScrAreaDP()
		{
			ScreenAreaDecimalPlaces = (byte)(PAS_SYSD.Units.PAS_SYSD.getrec_i(5714) % 5);
		}

		/// <summary>
		/// Updates the field and persists the same value modulo 5; 7 is stored as 2.
		/// </summary>
		public static void StoreRptAreaDP(byte DP)
		{
			ReportAreaDecimalPlaces = (byte)(DP % 5);
			PAS_SYSD.Units.PAS_SYSD.putrec_i(5814,DP % 5);
		}

		/// <summary>
		/// Writes record 5714, the one GetScrAreaDP reads, so the two stay consistent.
		/// </summary>
		public static void StoreScrAreaDP(byte DP)
		{
			ScreenAreaDecimalPlaces = (byte)(DP % 5);
			PAS_SYSD.Units.PAS_SYSD.putrec_i(5714,DP % 5);
		}

		public static byte defaultScrAreaDP()
		{
			byte by = ScreenAreaDecimalPlaces;
			return by;
		}

		public static byte defaultRptAreaDP()
		{
			byte by = ReportAreaDecimalPlaces;
			return by;
		}

		/// <summary>
		/// Runs once before first use of the class, so the unit name table is filled before any
		/// method here is called.
		/// </summary>
		static miscconv()
		{
			InitializeDistanceUnitNames();
		}

		public static void InitializeDistanceUnitNames()
		{
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[0] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey0);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[1] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey1);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[2] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey2);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[3] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey3);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[4] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey4);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[5] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey5);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[6] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey6);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[7] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey7);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[8] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey8);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[9] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey9);
			Pas_DECL.Units.Pas_DECL.GeneralDistanceUnitsDeclarations[10] = Pas_lang.Units.Pas_lang.DVMstr(DistanceUnitKey10);
		}

		/// <summary>
		/// Throws InvalidOperationException whose message combines the text, the file name and the
		/// number given.
		/// </summary>
		private static void AssertionFailure(string message, string fileName, int lineNumber)
		{
			throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "{0} ({1}, line {2})", message, fileName, lineNumber));
		}

		/// <summary>
		/// Ordinal comparison with null treated as an empty string.
		/// </summary>
		private static int CompareStrings(string left, string right)
		{
			return string.CompareOrdinal(left ?? "", right ?? "");
		}

		/// <summary>
		/// One-based substring: index below 1 is raised to 1, a start past the end or a
		/// non-positive count gives "", and count is cut to the characters left.
		/// </summary>
		private static string CopyString(string value, int index, int count)
		{
			if (value == null)
			{
				return "";
			}
			if (index < 1)
			{
				index = 1;
			}
			if (index > value.Length || count <= 0)
			{
				return "";
			}
			if (count > value.Length - index + 1)
			{
				count = value.Length - index + 1;
			}
			return value.Substring(index - 1, count);
		}

		/// <summary>
		/// One-based removal; out-of-range positions or a non-positive count leave the string
		/// unchanged, and the count is cut to the characters left.
		/// </summary>
		private static void DeleteString(ref string value, int index, int count)
		{
			if (value == null || index < 1 || index > value.Length || count <= 0)
			{
				return;
			}
			if (count > value.Length - index + 1)
			{
				count = value.Length - index + 1;
			}
			value = value.Remove(index - 1, count);
		}

		/// <summary>
		/// Formats with a fixed number of decimals in the invariant culture and left-pads with
		/// spaces to width; a width of 0 adds no padding.
		/// </summary>
		private static string FormatFixedWidth(double value, int width, int decimals)
		{
			return value.ToString("F" + decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).PadLeft(width);
		}

	}

}
