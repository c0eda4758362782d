/*
 * Turns a TDateTime into space-separated timestamp text for folder and backup names, and finds the
 * install folder of several companion programs. Each folder lookup opens its own TRegistry on the
 * local-machine hive and opens that program's App Paths key read-only. It reads the key's default
 * value, which holds the full executable path, and cuts it down to the folder. If the key is
 * missing, the result is an empty string.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using BaseType.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SVOUtils2.Units;

namespace SVOUtils2.Units
{

public sealed class SVOUtils2
{
	/// <summary>
	/// The value is larger than int.MaxValue, so it needs an unchecked cast to become the negative
	/// int that IntPtr takes. Every lookup below uses it as the registry root.
	/// </summary>
	private static readonly IntPtr HKEY_LOCAL_MACHINE = new IntPtr(unchecked((int)0x80000002));

	static SVOUtils2()
	{
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SVOUtils2).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Registry).TypeHandle);

		 InitializeSVOUtils();
	}

	// File naming conventions for time-stamped and backup files

	public static string FormatDateTimeToDirName(TDateTime when)
	{
		string Result;
		// Gives year, month, day, hour, minute and second, largest first and separated by spaces,
		// so names sort by time as plain text. In Delphi format strings nn means minutes and mm
		// here means month.
		Result = SysUtils.FormatDateTime("yyyy mm dd hh nn ss", when);
		return Result;
	}//end of FormatDateTimeToDirName

	public static string FormatDateTimeToDirNameComponent(TDateTime when)
	{
		string Result;
		// Same fields, wrapped in parentheses with a leading space, so the result can be appended
		// straight onto an existing name.
		Result = SysUtils.FormatDateTime(" (yyyy mm dd hh nn ss)", when);
		return Result;
	}//end of FormatDateTimeToDirNameComponent

				// Get registered directory names of selected products

	public static string GetCtoolBoxProgramDir()
	{
		string Result;
		TRegistry Registry;
		string ProductPath;

		Result = "";
		Registry = new TRegistry();
		try
		{
			Registry.RootKey = HKEY_LOCAL_MACHINE;
			// The leading backslash makes the path absolute from the root key. If the key is
			// absent this returns false and the empty default is returned.
			if (Registry.OpenKeyReadOnly("\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\CToolBox.exe"))
			{
				// An empty value name reads the key's default value.
				ProductPath = Registry.ReadString("");
				Registry.CloseKey();
				// ExtractFilePath keeps the trailing separator, so C:\Apps\CToolBox.exe becomes
				// C:\Apps\.
				Result = SysUtils.ExtractFilePath(ProductPath);
			}
		}
		finally
		{
			// Runs even if a read throws, so the registry object is always released.
			Registry.Free();
		} //finally
		return Result;
	}//end of GetCToolBoxProgramDir

	public static string GetDCEditorProgramDir()
	{
		string Result;
		TRegistry Registry;
		string ProductPath;

		Result = "";
		Registry = new TRegistry();
		try
		{
			Registry.RootKey = HKEY_LOCAL_MACHINE;
			if (Registry.OpenKeyReadOnly("\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\DCEditor.exe"))
			{
				ProductPath = Registry.ReadString("");
				Registry.CloseKey();
				Result = SysUtils.ExtractFilePath(ProductPath);
			}
		}
		finally
		{
			Registry.Free();
		} //finally
		return Result;
	}//end of GetDCEditorProgramDir

	/// <summary>
	/// The key read here is MSController.exe, not a name matching the method.
	/// </summary>
	public static string GetWinpanProgramDir()
	{
		string Result;
		TRegistry Registry;
		string ProductPath;

		Result = "";
		Registry = new TRegistry();
		try
		{
			Registry.RootKey = HKEY_LOCAL_MACHINE;
			if (Registry.OpenKeyReadOnly("\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\MSController.exe"))
			{
				ProductPath = Registry.ReadString("");
				Registry.CloseKey();
				Result = SysUtils.ExtractFilePath(ProductPath);
			}
		}
		finally
		{
			Registry.Free();
		} //finally
		return Result;
	}//end of GetWinpanProgramDir


	public static string GetWinFlashProgramDir()
	{
		string Result;
		TRegistry Registry;
		string ProductPath;

		Result = "";
		Registry = new TRegistry();
		try
		{
			Registry.RootKey = HKEY_LOCAL_MACHINE;
			if (Registry.OpenKeyReadOnly("\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\WinFlash.exe"))
			{
				ProductPath = Registry.ReadString("");
				Registry.CloseKey();
				Result = SysUtils.ExtractFilePath(ProductPath);
			}
		}
		finally
		{
			Registry.Free();
		} //finally
		return Result;
	}//end of GetWinFlashProgramDir

	public static string GetMCGFlashProgramDir()
	{
		string Result;
		TRegistry Registry;
		string ProductPath;

		Result = "";
		Registry = new TRegistry();
		try
		{
			Registry.RootKey = HKEY_LOCAL_MACHINE;
			if (Registry.OpenKeyReadOnly("\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\MCGFlash.exe"))
			{
				ProductPath = Registry.ReadString("");
				Registry.CloseKey();
				Result = SysUtils.ExtractFilePath(ProductPath);
			}
		}
		finally
		{
			Registry.Free();
		} //finally
		return Result;
	}//end of GetMCGFlashProgramDir

	/// <summary>
	/// The key read here is Planning.exe.
	/// </summary>
	public static string GetQuickPlanProgramDir()
	{
		string Result;
		TRegistry Registry;
		string ProductPath;

		Result = "";
		Registry = new TRegistry();
		try
		{
			Registry.RootKey = HKEY_LOCAL_MACHINE;
			if (Registry.OpenKeyReadOnly("\\Software\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Planning.exe"))
			{
				ProductPath = Registry.ReadString("");
				Registry.CloseKey();
				Result = SysUtils.ExtractFilePath(ProductPath);
			}
		}
		finally
		{
			Registry.Free();
		} //finally
		return Result;
	}//end of GetQuickPlanProgramDir

	public static void InitializeSVOUtils()
	{
	}

}//class SVOUtils2

}//namespace
