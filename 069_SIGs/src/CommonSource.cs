/*
 * Declares shell32 and ole32 entry points for folder browsing, shell launching and
 * structured-storage files, and chains static initialization across a set of internal classes.
 * Each class's static constructor calls RuntimeHelpers.RunClassConstructor on the types it depends
 * on, in the listed order, and then calls its own empty Initialize or PrepareStatics hook, so
 * touching any of these classes first brings up its dependencies. The CLR runs each static
 * constructor at most once, so a type requested by several classes, such as OleNativeMethods, is
 * initialized by whichever request comes first, and later requests return at once.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;


internal static class ShellNativeMethods
{
	[DllImport("shell32.dll", SetLastError = true, CharSet = CharSet.Auto)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern IntPtr SHBrowseForFolder(ref _browseinfo lpbi);

	[DllImport("shell32.dll", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: HRESULT]
	internal static extern int SHGetDesktopFolder(ref IShellFolder ppshf);

	[DllImport("shell32.dll", SetLastError = true, CharSet = CharSet.Auto)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern LongBool SHGetPathFromIDList(IntPtr pidl, IntPtr pszPath);

	[DllImport("shell32.dll", SetLastError = true)]
	[SuppressUnmanagedCodeSecurity]
	[return: HRESULT]
	internal static extern int SHGetMalloc(ref IMalloc ppMalloc);

	internal static void Initialize()
	{
	}

	/// <summary>
	/// Forces the listed class constructors in this order before Initialize runs; a type dropped
	/// from the list would be initialized on its first use instead of here.
	/// </summary>
	static ShellNativeMethods()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(OleNativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(StartupInitializer).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ShellLaunchNativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ComponentInitializer).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(ApplicationInitializer).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		Initialize();
	}
}

internal static class ShellLaunchNativeMethods
{
	[DllImport("shell32.dll", SetLastError = true, CharSet = CharSet.Auto)]
	[SuppressUnmanagedCodeSecurity]
	[return: THandle]
	internal static extern IntPtr FindExecutable(string lpFile, string lpDirectory, StringBuilder lpResult);

	[DllImport("shell32.dll", SetLastError = true, CharSet = CharSet.Auto)]
	[SuppressUnmanagedCodeSecurity]
	[return: THandle]
	internal static extern IntPtr ShellExecute([THandle] IntPtr hWnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

	internal static void Initialize()
	{
	}

	static ShellLaunchNativeMethods()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		Initialize();
	}
}

internal static class ComponentInitializer
{

	internal static void Initialize()
	{
	}

	static ComponentInitializer()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		Initialize();
	}
}

internal static class ApplicationInitializer
{

	internal static void Initialize()
	{
	}

	static ApplicationInitializer()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(OleNativeMethods).TypeHandle);
		Initialize();
	}
}

internal static class OleNativeMethods
{
	[DllImport("ole32.dll", CharSet = CharSet.Unicode)]
	[return: HRESULT]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int CoInitializeEx(IntPtr pvReserved, int dwCoInit);

	[DllImport("ole32.dll", CharSet = CharSet.Unicode)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void CoUninitialize();

	[DllImport("ole32.dll", CharSet = CharSet.Unicode)]
	[SuppressUnmanagedCodeSecurity]
	[return: HRESULT]
	internal static extern int StgCreateDocfile([MarshalAs(UnmanagedType.LPWStr)]string pwcsName, int grfMode, int reserved, out IStorage ppstgOpen);

	[DllImport("ole32.dll", CharSet = CharSet.Unicode)]
	[SuppressUnmanagedCodeSecurity]
	[return: HRESULT]
	internal static extern int StgOpenStorage([MarshalAs(UnmanagedType.LPWStr)]string pwcsName, [In][MarshalAs(UnmanagedType.Interface)] IStorage pstgPriority, int grfMode, IntPtr snbExclude, int reserved, out IStorage ppstgOpen);


	/// <summary>
	/// Fills the role that Initialize has in the sibling classes: the static constructor calls it
	/// last, after the dependencies are ready.
	/// </summary>
	internal static void PrepareStatics()
	{
	}

	static OleNativeMethods()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		PrepareStatics();
	}
}

/// <summary>
/// Also pulls in WinUtils; when reached through ShellNativeMethods, the OleNativeMethods request
/// here is already satisfied because that class asks for it first.
/// </summary>
internal static class StartupInitializer
{
	internal static void Initialize()
	{
	}

	static StartupInitializer()
	{
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(OleNativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
		Initialize();
	}
}
