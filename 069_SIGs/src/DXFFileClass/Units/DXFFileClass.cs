/*
 * Writes DXF-style group pairs to a Delphi text file. Each pair is a three-character group code
 * line followed by a value line, and WriteIntAndText writes both lines. The float and coordinate
 * writers format numbers locale-independently before handing them to it, and WriteCoordinates also
 * divides each value by a unit factor. SanitizeIdentifier separately upper-cases a name and turns
 * characters it does not allow into underscores.
 */
namespace DXFFileClass.Units

{
public sealed class DXFFileClass
{
	/// <summary>
	/// Runs each listed unit's class constructor so their static state is ready before these
	/// helpers call into them; the runtime runs a class constructor at most once.
	/// </summary>
	static DXFFileClass()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DXFFileClass).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_DECL.Units.Pas_DECL).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EnhancedObjectList.Units.EnhancedObjectList).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ArcUtil.Units.ArcUtil).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Locale.Units.Locale).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(pas_misc.Units.pas_misc).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_MATH.Units.PAS_MATH).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MathLib.Units.MathLib).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(miscconv.Units.miscconv).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Pas_Var.Units.Pas_Var).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PAS_Str.Units.PAS_Str).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TEXTUTIL.Units.TEXTUTIL).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PlotType.Units.PlotType).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MbcsUtils.Units.MbcsUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FontUtil.Units.FontUtil).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		EnsureLoaded();
	}
	internal static int CopyInt(int value)
	{
		int result = value;
		return result;
	}
	/// <summary>
	/// A space inside the name, for example, comes back as '_'; an empty or null text skips the
	/// loop and is returned unchanged.
	/// </summary>
	internal static System.String SanitizeIdentifier(System.String name)
	{
		int index;
		int limit;
		System.String text = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(PAS_Str.Units.PAS_Str.ANSITrim(name), 1, 31));
		int first = 1;
		// Positions are 1-based, so each character access subtracts one; a null text counts as
		// length 0.
		limit = text == null ? 0 : text.Length;
		index = first;
		if (limit >= index)
		{
			// Moved one past the last position because the do-while stops when index equals limit,
			// so the final character is still checked.
			limit += 1;
			do
			{
				// Trail bytes match neither branch and are left alone.
				if (Borland.Vcl.Units.SysUtils.ByteType(text, index) == Borland.Vcl.TMbcsByteType.mbSingleByte)
				{
					if ("ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_-$".IndexOf(text[index - 1]) < 0)
					{
						Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref text, index - 1, '_');
					}
				}
				else if (Borland.Vcl.Units.SysUtils.ByteType(text, index) == Borland.Vcl.TMbcsByteType.mbLeadByte)
				{
					{
						// The lead byte and the byte after it are both overwritten, so a
						// double-byte character becomes two underscores.
						Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref text, index - 1, '_');
						// Skips the second write when the lead byte is the last character.
						if (index + 1 <= (text == null ? 0 : text.Length))
						{
							Borland.Delphi.Units.System.__ncafe2d68e7e29d260da0ace1(ref text, index + 1 - 1, '_');
						}
					}
				}
				index++;
			} while (index != limit);
		}
		return text;
	}
	/// <summary>
	/// A zero factor from DistToMetres gives an infinite or NaN quotient, which becomes an
	/// OverflowException instead of being written to the file.
	/// </summary>
	internal static double ConvertToMetres(double distance, Pas_DECL.distance_units_type units)
	{
		double result;
		double quotient = default(double);
		quotient = distance / miscconv.Units.miscconv.DistToMetres(((Pas_DECL.general_distance_units_type)units));
		result = !double.IsInfinity(quotient) && !double.IsNaN(quotient) ? quotient : throw new System.OverflowException();
		return result;
	}
	/// <summary>
	/// %3d right-aligns the integer in three characters, so 10 gives " 10" and 5 gives "  5"; wider
	/// values are not cut.
	/// </summary>
	internal static System.String FormatIntPadded(int value)
	{
		System.String pattern = "%3d";
		System.String result;
		object[] args = new object[1];
		args[0] = value;
		result = Borland.Vcl.Units.SysUtils.Format(pattern, args);
		return result;
	}
	internal static void WriteIntAndText(ref Borland.Delphi.Text file, int code, System.String value)
	{
		file.WriteWideString(FormatIntPadded(code), 0).WriteLn();
		Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
		file.WriteWideString(value, 0).WriteLn();
		Borland.Delphi.Units.System.__n59b97438b7f5db8dad1b3afd();
	}
	internal static void WriteFloatLine(ref Borland.Delphi.Text file, int code, double value)
	{
		WriteIntAndText(ref file, code, Locale.Units.Locale.NoLocaleFloatToStrF(value, 9));
	}
	/// <summary>
	/// Code is added to 10, 20 and 30, so code 1 writes groups 11, 21 and 31.
	/// </summary>
	internal static void WriteCoordinates(ref Borland.Delphi.Text file, int code, double x, double y, double z, Pas_DECL.distance_units_type units)
	{
		WriteIntAndText(ref file, 10 + code, Locale.Units.Locale.NoLocaleFloatToStrF(ConvertToMetres(x, units), 6));
		WriteIntAndText(ref file, 20 + code, Locale.Units.Locale.NoLocaleFloatToStrF(ConvertToMetres(y, units), 6));
		// When z equals the nullreal value, only the x and y groups are written.
		if (z != Pas_DECL.Units.Pas_DECL.nullreal)
		{
			WriteIntAndText(ref file, 30 + code, Locale.Units.Locale.NoLocaleFloatToStrF(ConvertToMetres(z, units), 6));
		}
	}
	/// <summary>
	/// Has no body; calling it makes the runtime run the static constructor first.
	/// </summary>
	public static void EnsureLoaded()
	{
	}
}
}
