/*
 * Holds shared constants and statics for unit conversion, geodesy, fixed string lengths and
 * control characters; the static constructor sets the mutable defaults first, then forces System's
 * initializer and calls Initialize.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;


namespace Pas_DECL.Units
{
public /* unit */ sealed class Pas_DECL
{
	/// <summary>
	/// The two feet factors differ from the seventh decimal place on, so use the one that matches
	/// the source data's foot definition.
	/// </summary>
	public const System.Double USFeetToMetres = 0.304800609601;
	public const System.Double ImperialFeetToMetres = 0.3048;
	/// <summary>
	/// The value is the WGS84 inverse flattening, so the flattening itself is 1 divided by it,
	/// about 0.00335.
	/// </summary>
	public const System.Double WGS84Flattening = 298.257223563;
	public const System.Double WGS84earthRadius = 6.378137e+06;
	public const System.Byte real = 0;
	public const System.Byte code_string_len = 16;
	public const System.Byte desc_string_len = 32;
	public const System.Byte PointNameLength = 14;
	public const System.Byte DQMPointNameLength = 20;
	public const System.Char TabKey = '\t';
	public const System.Char CRkey = '\r';
	public const System.Char Tick = '\u0002';
	public const System.Char bell = '\u0007';
	public const System.Char LF_char = '\n';
	public const System.Char FF_char = '\u000C';
	public const System.Char CR_char = '\r';
	public static System.Double nullreal;
	public static System.String NullString;
	public static System.String[] GeneralDistanceUnitsDeclarations;
	public static System.Boolean Developmental_User;
	/// <summary>
	/// Equals Int16.MaxValue, although it is typed as UInt16.
	/// </summary>
	public const System.UInt16 MaxSmallInt = 32767;
	public static TSVOErrorType SVOErrorType;
	public const System.Byte kFormDesignTimePPI = 96;
	public const System.Byte faNormal = 128;

	static Pas_DECL()
	{
		// These defaults are assigned before System's class constructor is forced, so they are
		// already set when that runs.
		nullreal = 1e+308;
		NullString = "?";
		// All 11 slots start as null until other code fills them.
		GeneralDistanceUnitsDeclarations = new System.String[11];
		Developmental_User = false;
		SVOErrorType = TSVOErrorType.etNil;
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		Initialize();
	}

	public static void Initialize()
	{
	}
}
}
