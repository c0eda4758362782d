/*
 * Converts text to a double without locale formatting and falls back to a supplied default when
 * the text cannot be converted; the static constructor runs an empty Initialize.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Pas_DECL.Units;
using Locale.Units;
using System.Runtime.InteropServices;

namespace MyIniFiles.Units
{
	#region MyIniFiles

	/// <summary>
	/// File(s): MyIniFiles.pas, MyIniFiles.cs
	/// Dependencies: System, Pas_DECL, IniFiles, SysUtils, Locale
	/// Classes: MyIniFiles
	/// </summary>
	public sealed class MyIniFiles
	{
		static MyIniFiles()
		{
			Initialize();
		}

		internal static double ParseFloatOrDefault([In] string S, double Default)
		{
			double Result;

			try
			{
				Result = Locale.Units.Locale.NoLocaleStrToFloat(S);
			}
			catch (EConvertError Ex)
			{
				// Only EConvertError maps to Default; other exceptions from the parse propagate to
				// the caller.
				Result = Default;
			}

			return Result;
		}

		public static void Initialize()
		{
		}
	}

	#endregion
}
