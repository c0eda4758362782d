/*
 * Keeps two overridable folder paths, expanding a %USERNAME% token when each is set, and resolves
 * the folder for writable config files from the config override or, failing that, the running
 * assembly's folder.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using PAS_Str.Units;
using System.Reflection;

namespace RestrictedUsers.Units
{
	#region RestrictedUsers

	/// <summary>
	/// File(s): RestrictedUsers.pas, RestrictedUsers.cs
	/// Dependencies: System, SysUtils, Pas_Str, StrUtils
	/// Classes: RestrictedUsers
	/// </summary>
	public sealed class RestrictedUsers
	{
		internal static string userDataLocation = "";
		internal static string userConfigLocation = "";

		static RestrictedUsers()
		{
			Initialize();
		}

		/// <remarks>
		/// File(s):
		///     RestrictedUsers.pas
		/// </remarks>
		[return: TFileName]
		public static string SystemWritableConfigFilesLocation()
		{
			string Result;

			// A null or empty override means none was set, so the assembly's own folder is used;
			// either way the result ends in a backslash.
			if (!string.IsNullOrEmpty(userConfigLocation))
			{
				Result = PAS_Str.Units.PAS_Str.AddBackSlash(userConfigLocation);
			}
			else
			{
				Result = PAS_Str.Units.PAS_Str.AddBackSlash(SysUtils.ExtractFileDir(Assembly.GetExecutingAssembly().Location));
			}

			return Result;
		}

		public static void ProcessEnvironmentVarsInLocation([TFileName] ref string Location)
		{
			// The token test is case-insensitive because Location is upper-cased first; e.g.
			// C:\Users\%username%\Data with USERNAME=ops becomes C:\Users\ops\Data.
			if (SysUtils.AnsiPos("%USERNAME%", SysUtils.AnsiUpperCase(Location)) > 0)
			{
				string UserName = SysUtils.GetEnvironmentVariable("USERNAME");

				// When USERNAME is unset or empty, Location keeps the token unchanged.
				if (!string.IsNullOrEmpty(UserName))
				{
					Location = StrUtils.AnsiReplaceText(Location, "%USERNAME%", UserName);
				}
			}
		}

		public static void SetRestrictedUserDataLocation([TFileName] string Value)
		{
			// Stored first and then expanded in place, so the getters return the expanded path.
			userDataLocation = Value;
			ProcessEnvironmentVarsInLocation(ref userDataLocation);
		}

		public static void SetRestrictedUserConfigLocation([TFileName] string Value)
		{
			userConfigLocation = Value;
			ProcessEnvironmentVarsInLocation(ref userConfigLocation);
		}

		[return: TFileName]
		public static string GetRestrictedUserDataLocation()
		{
			string Result;
			Result = userDataLocation;
			return Result;
		}

		[return: TFileName]
		public static string GetRestrictedUserConfigLocation()
		{
			string Result;
			Result = userConfigLocation;
			return Result;
		}

		public static void Initialize()
		{
		}
	}

	#endregion
}
