/*
 * Supplies localised version-support labels arranged in a 3 by 3 table and resolves two folder
 * paths from registry values under a Share key, caching each path in a static field after the
 * first non-empty read. The static constructor calls Initialize, so the labels and table are
 * filled before any member is used. The geo data path falls back to a GeoData subfolder of the
 * shared path, and its folder is created when absent.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using GarteRex.Units;
using Pas_lang.Units;
using PAS_Str.Units;
using MyIniFiles.Units;
using RestrictedUsers.Units;

namespace SVOCoordinateSystemOptions.Units
{
	#region SVOCoordinateSystemOptions

	/// <summary>
	/// File(s): SVOCoordinateSystemOptions.pas, SVOCoordinateSystemOptions.cs
	/// Dependencies: System, SysUtils, XMLUtils, GarteRex, SIGs, SVOSIGs, Windows, Dialogs, Pas_Lang, Pas_Str, MyIniFiles, Registry, RestrictedUsers, IniFiles
	/// Classes: SVOCoordinateSystemOptions
	/// </summary>
	public sealed class SVOCoordinateSystemOptions
	{
		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string[] CSIBVersions =
		{
			"v1.0",
			"v10.50",
		};

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string[] GPSReceivers =
		{
			"MS860",
			"MS980",
			"MS990",
		};

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string kAllVersionsSupported = "";

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string kNoVersionsSupported = "";

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string kV1p5OrLaterSupported = "";

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string kV1p6OrLaterSupported = "";

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string kV3p9OrLaterSupported = "";

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string kV4p1OrLaterSupported = "";

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static string[,] CSIBVersionVariations = new string[3, 3];

		/// <summary>
		/// Empty means not yet resolved; the getters read the registry again on every call while
		/// these stay empty.
		/// </summary>
		internal static string sharedFilesLocation = "";
		internal static string geoDataLocation = "";

		static SVOCoordinateSystemOptions()
		{
			Initialize();
		}

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// Class: SVOCoordinateSystemOptions
		/// Method: GetSharedFilesLocation
		/// </summary>
		internal static string GetSharedFilesLocation()
		{
			string Result;

			if (string.IsNullOrEmpty(sharedFilesLocation))
			{
				TRegistry RegIniFile = new TRegistry();

				try
				{
					RegIniFile.RootKey = THandleHelper.op_Implicit(2147483650u);

					if (RegIniFile.OpenKeyReadOnly("\\Software\\Brimeto\\Share"))
					{
						sharedFilesLocation = RegIniFile.ReadString("SharedFilesLocation");
						// The trailing backslash is removed so callers can append a subfolder;
						// e.g. a stored C:\Share\ becomes C:\Share.
						sharedFilesLocation = SysUtils.ExcludeTrailingBackslash(sharedFilesLocation);
					}

					// CloseKey runs whether or not the open succeeded, and Free sits in finally so
					// the registry object is released even if a read throws.
					RegIniFile.CloseKey();
				}
				finally
				{
					RegIniFile.Free();
				}
			}

			Result = sharedFilesLocation;

			return Result;
		}

		/// <summary>
		/// Last used GeoData directory.
		/// </summary>
		/// <remarks>
		/// File(s):
		///     SVOCoordinateSystemOptions.pas
		/// </remarks>
		public static string GetGeoDataFilesLocation()
		{
			string Result;

			if (string.IsNullOrEmpty(geoDataLocation))
			{
				TRegistry RegIniFile = new TRegistry();

				try
				{
					RegIniFile.RootKey = THandleHelper.op_Implicit(2147483650u);

					if (RegIniFile.OpenKeyReadOnly("\\Software\\Brimeto\\Share"))
					{
						geoDataLocation = RegIniFile.ReadString("CurrentGeoDataDirectory");

						// The fallback applies only when the key opened but the value was empty;
						// e.g. a shared path C:\Share gives C:\Share\GeoData. The second
						// GetSharedFilesLocation call returns the value cached by the first.
						if (string.IsNullOrEmpty(geoDataLocation) && !string.IsNullOrEmpty(GetSharedFilesLocation()))
						{
							geoDataLocation = GetSharedFilesLocation() + "\\GeoData";
						}

						geoDataLocation = SysUtils.ExcludeTrailingBackslash(geoDataLocation);
					}

					RegIniFile.CloseKey();
				}
				finally
				{
					RegIniFile.Free();
				}

				// Runs only on calls that find the cache empty, so a folder deleted later is not
				// recreated by this getter; ForceDirectories also creates missing parent folders.
				if (!string.IsNullOrEmpty(geoDataLocation) && !SysUtils.DirectoryExists(geoDataLocation))
				{
					SysUtils.ForceDirectories(geoDataLocation);
				}
			}

			Result = geoDataLocation;

			return Result;
		}

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// Class: SVOCoordinateSystemOptions
		/// Method: Finalization
		/// </summary>
		public static void Finalization()
		{
		}

		/// <summary>
		/// File(s): SVOCoordinateSystemOptions.pas
		/// </summary>
		public static void Initialize()
		{
			// Labels come from the language string table by numeric id, so they stay empty until
			// this runs.
			kAllVersionsSupported = Pas_lang.Units.Pas_lang.DVMstr(28597);
			kNoVersionsSupported = Pas_lang.Units.Pas_lang.DVMstr(28598);
			kV1p5OrLaterSupported = Pas_lang.Units.Pas_lang.DVMstr(28599);
			kV1p6OrLaterSupported = Pas_lang.Units.Pas_lang.DVMstr(28600);
			kV3p9OrLaterSupported = Pas_lang.Units.Pas_lang.DVMstr(28601);
			kV4p1OrLaterSupported = Pas_lang.Units.Pas_lang.DVMstr(28602);

			// Each cell copies a label, so the table must be filled after the labels; column 0
			// holds the all-versions label in every row, row 0 holds the no-versions label in
			// columns 1 and 2, and rows 1 and 2 hold the or-later labels.
			CSIBVersionVariations[0, 0] = kAllVersionsSupported;
			CSIBVersionVariations[0, 1] = kNoVersionsSupported;
			CSIBVersionVariations[0, 2] = kNoVersionsSupported;
			CSIBVersionVariations[1, 0] = kAllVersionsSupported;
			CSIBVersionVariations[1, 1] = kV1p5OrLaterSupported;
			CSIBVersionVariations[1, 2] = kV1p6OrLaterSupported;
			CSIBVersionVariations[2, 0] = kAllVersionsSupported;
			CSIBVersionVariations[2, 1] = kV3p9OrLaterSupported;
			CSIBVersionVariations[2, 2] = kV4p1OrLaterSupported;
		}
	}

	#endregion
}
