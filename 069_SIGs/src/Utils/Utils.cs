/*
 * Declares unit choices for angles, distances and grades, angle format modes and a string-message
 * callback. Each enum's first member, such as auRadians or duMetres, is its default.
 */
using Borland.Delphi;
namespace Utils
{
	[TUnitNameAttribute("Utils")]
	public enum TAngleFormats : byte
	{
		afDisplay,
		afEditing
	}

	[TUnitNameAttribute("Utils")]
	public enum TAngleUnit : byte
	{
		auRadians,
		auDMS,
		auDecimalDegrees,
		auGons,
		auMils
	}

	[TUnitNameAttribute("Utils")]
	public enum TDistanceUnit : byte
	{
		duMetres,
		duFeet,
		duUSFeet,
		duMillimetres
	}

	[TUnitNameAttribute("Utils")]
	public enum TGradeUnit : byte
	{
		guTanAngle,
		guPercent,
		guRatio
	}

	[TUnitNameAttribute("Utils")]
	public delegate void TStringEvent(string Msg);
}
