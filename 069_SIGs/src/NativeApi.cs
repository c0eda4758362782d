/*
 * Declares Win32 functions from advapi32, kernel32, mpr, version, gdi32, msimg32 and user32 as
 * static extern methods, and adds small helpers for packing colors, testing HRESULTs and
 * converting points. Every import sets SetLastError so the thread's error code is captured right
 * after the call, and every import skips the runtime's per-call unmanaged-code permission check.
 * Imports that pass text use CharSet.Auto so the runtime picks the string encoding and export,
 * while ones that pass only numbers and handles are bound as Ansi. Most success flags come back as
 * Delphi LongBool, and handles carry the THandle attribute. The static constructor runs the Delphi
 * System and Types unit initializers before any member here is used.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

internal sealed class NativeApi
{
    /// <summary>
    /// The StringBuilder's capacity must be at least size characters. On return, size holds the
    /// number of characters written, including the terminator. If the buffer is too small, the call
    /// returns false and size holds the length needed, so callers can grow the buffer and call
    /// again.
    /// </summary>
    [DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetUserName"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetUserName(StringBuilder buffer, ref uint size);
    [DllImport("advapi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="RegCloseKey"), SuppressUnmanagedCodeSecurity]
    internal static extern int RegCloseKey([THandle] IntPtr hKey);
    /// <summary>
    /// This returns a Win32 error code (zero on success), not a LongBool. A key opened here must
    /// later be passed to RegCloseKey.
    /// </summary>
    [DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="RegOpenKeyEx"), SuppressUnmanagedCodeSecurity]
    internal static extern int RegOpenKeyEx([THandle] IntPtr hKey, string lpSubKey, uint ulOptions, uint samDesired, [THandle] out IntPtr phkResult);
    /// <summary>
    /// lpcbData is both the byte size of lpValue going in and the number of bytes stored coming
    /// out. Passing a null array with a zero size asks only for the size and type. lpReserved is
    /// passed as IntPtr so callers can hand in IntPtr.Zero.
    /// </summary>
    [DllImport("advapi32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="RegQueryValueEx"), SuppressUnmanagedCodeSecurity]
    internal static extern int RegQueryValueEx([THandle] IntPtr hKey, string lpValueName, IntPtr lpReserved, out uint lpType, [In, Out] byte[] lpValue, ref uint lpcbData);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="CloseHandle"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool CloseHandle([THandle] IntPtr hObject);
    /// <summary>
    /// This returns 1, 2 or 3 for less, equal or greater, and 0 on failure, so callers subtract 2
    /// to get a usual sign. A count of -1 means the string is measured up to its terminator.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="CompareString"), SuppressUnmanagedCodeSecurity]
    internal static extern int CompareString(uint Locale, uint dwCmpFlags, string lpString1, int cchCount1, string lpString2, int cchCount2);
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="CopyFile"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool CopyFile(string lpExistingFileName, string lpNewFileName, LongBool bFailIfExists);
    /// <summary>
    /// Both pipe ends come back as separate handles, and each needs its own CloseHandle. The
    /// security attributes decide whether the ends can be inherited by a child started with
    /// bInheritHandles set.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="CreatePipe"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool CreatePipe([THandle] out IntPtr hReadPipe, [THandle] out IntPtr hWritePipe, [In] ref _SECURITY_ATTRIBUTES lpPipeAttributes, uint nSize);
    /// <summary>
    /// The command line is a StringBuilder because the Unicode export may write into that buffer.
    /// The process and thread handles returned in lpProcessInformation stay open until each is
    /// passed to CloseHandle.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="CreateProcess"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool CreateProcess(string lpApplicationName, StringBuilder lpCommandLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, LongBool bInheritHandles, uint dwCreationFlags, string lpEnvironment, string lpCurrentDirectory, [In] ref _STARTUPINFO lpStartupInfo, out _PROCESS_INFORMATION lpProcessInformation);
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="DeleteFile"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool DeleteFile(string lpFileName);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="FreeLibrary"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool FreeLibrary([THandle] IntPtr hLibModule);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetACP"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetACP();
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetComputerName"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetComputerName(StringBuilder lpBuffer, ref uint nSize);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetCurrentThreadId"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetCurrentThreadId();
    /// <summary>
    /// The third output is typed as IntPtr rather than out long, so callers can pass IntPtr.Zero to
    /// skip total free bytes.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetDiskFreeSpaceEx"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetDiskFreeSpaceEx(string lpDirectoryName, out long lpFreeBytesAvailableToCaller, out long lpTotalNumberOfBytes, IntPtr lpTotalNumberOfFreeBytes);
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetDriveType"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetDriveType(string lpRootPathName);
    /// <summary>
    /// While the process is still running, this reports the special STILL_ACTIVE code. Callers
    /// usually wait on the handle with WaitForSingleObject first.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetExitCodeProcess"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetExitCodeProcess([THandle] IntPtr hProcess, out uint lpExitCode);
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetLocaleInfo"), SuppressUnmanagedCodeSecurity]
    internal static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetLogicalDrives"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetLogicalDrives();
    /// <summary>
    /// The result is the number of characters copied. A result equal to nSize means the path was
    /// cut short to fit the buffer.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetModuleFileName"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetModuleFileName([THandle] IntPtr hModule, StringBuilder lpFilename, uint nSize);
    /// <summary>
    /// lpTempFileName must have room for a full path. With uUnique zero, the function makes up a
    /// name and also creates the empty file, which the caller then owns and may remove with
    /// DeleteFile.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetTempFileName"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTempFileName(string lpPathName, string lpPrefixString, uint uUnique, StringBuilder lpTempFileName);
    /// <summary>
    /// If the result is larger than nBufferLength, nothing usable was written and the result is the
    /// size needed. Zero means failure.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetTempPath"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTempPath(uint nBufferLength, StringBuilder lpBuffer);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetTimeZoneInformation"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetTimeZoneInformation(out _TIME_ZONE_INFORMATION lpTimeZoneInformation);
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetVersionEx"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);
    /// <summary>
    /// The serial number output is an IntPtr so callers can pass IntPtr.Zero when they don't need
    /// it. Both name buffers need capacities that match the sizes passed.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetVolumeInformation"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetVolumeInformation(string lpRootPathName, StringBuilder lpVolumeNameBuffer, uint nVolumeNameSize, IntPtr lpVolumeSerialNumber, out uint lpMaximumComponentLength, out uint lpFileSystemFlags, StringBuilder lpFileSystemNameBuffer, uint nFileSystemNameSize);
    /// <summary>
    /// Whether a byte leads a two-byte character depends on the ANSI code page the system is using,
    /// which GetACP reports.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="IsDBCSLeadByte"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool IsDBCSLeadByte(byte TestChar);
    /// <summary>
    /// A module loaded here stays loaded until it is passed to FreeLibrary as many times as it was
    /// loaded.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="LoadLibraryEx"), SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr LoadLibraryEx(string lpLibFileName, [THandle] IntPtr hFile, uint dwFlags);
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="MoveFile"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool MoveFile(string lpExistingFileName, string lpNewFileName);
    /// <summary>
    /// The product is formed in 64 bits before dividing, and the result is rounded. For example,
    /// MulDiv(10, 96, 72) computes 960 / 72 = 13.33 and returns 13. It returns -1 when the
    /// denominator is zero or the result does not fit in an int.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="MulDiv"), SuppressUnmanagedCodeSecurity]
    internal static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);
    [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="OutputDebugString"), SuppressUnmanagedCodeSecurity]
    internal static extern void OutputDebugString(string lpOutputString);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="ReadFile"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool ReadFile([THandle] IntPtr hFile, [Out] byte[] lpBuffer, uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead, IntPtr lpOverlapped);
    /// <summary>
    /// The previous mode is returned so callers can put it back after a risky call.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SetErrorMode"), SuppressUnmanagedCodeSecurity]
    internal static extern uint SetErrorMode(uint uMode);
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="TerminateProcess"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool TerminateProcess([THandle] IntPtr hProcess, uint uExitCode);
    /// <summary>
    /// The result tells whether the object was signaled, the wait was abandoned, or the time ran
    /// out. dwMilliseconds bounds the wait.
    /// </summary>
    [DllImport("kernel32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="WaitForSingleObject"), SuppressUnmanagedCodeSecurity]
    internal static extern uint WaitForSingleObject([THandle] IntPtr hHandle, uint dwMilliseconds);
    /// <summary>
    /// This returns an error code rather than a LongBool. lpnLength is the buffer capacity in
    /// characters going in, and the required length when the buffer is too small.
    /// </summary>
    [DllImport("mpr.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="WNetGetConnection"), SuppressUnmanagedCodeSecurity]
    internal static extern uint WNetGetConnection(string lpLocalName, StringBuilder lpRemoteName, ref uint lpnLength);
    /// <summary>
    /// Version data is read in three steps: GetFileVersionInfoSize gives the byte count, the caller
    /// allocates a byte array of that size, and this function fills it. VerQueryValue then looks up
    /// entries inside that array.
    /// </summary>
    [DllImport("version.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetFileVersionInfo"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetFileVersionInfo(string lpFileName, uint dwHandle, uint dwLen, [Out] byte[] lpData);
    [DllImport("version.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetFileVersionInfoSize"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetFileVersionInfoSize(string lpFileName, out uint lpdwHandle);
    /// <summary>
    /// lplpBuffer comes back pointing at the requested entry, and puLen gives its length. The
    /// lookup path in lpSubBlock selects either the fixed block or a string table entry.
    /// </summary>
    [DllImport("version.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="VerQueryValue"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool VerQueryValue([In] byte[] pBlock, string lpSubBlock, out IntPtr lplpBuffer, out uint puLen);
    /// <summary>
    /// BeginPath, the drawing calls, CloseFigure and EndPath must run in that order on one DC. Only
    /// then can SelectClipPath turn the finished path into the clip region.
    /// </summary>
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="BeginPath"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool BeginPath([THandle] IntPtr DC);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="CloseFigure"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool CloseFigure([THandle] IntPtr DC);
    /// <summary>
    /// The returned font must be selected out of any DC before it is passed to DeleteObject.
    /// </summary>
    [DllImport("gdi32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="CreateFontIndirect"), SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr CreateFontIndirect([In] ref tagLOGFONT LogFont);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="CreateSolidBrush"), SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr CreateSolidBrush(uint Color);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="DeleteObject"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool DeleteObject([THandle] IntPtr ho);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="EndPath"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool EndPath([THandle] IntPtr DC);
    /// <summary>
    /// The callback delegate is called only during this call, so it has to stay referenced until
    /// the call returns. lParam is handed to each callback unchanged.
    /// </summary>
    [DllImport("gdi32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="EnumFontFamiliesEx"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool EnumFontFamiliesEx([THandle] IntPtr DC, [In] ref tagLOGFONT lpLogfont, TFNFontEnumExProc lpProc, [THandle] IntPtr lParam, uint dwFlags);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetDeviceCaps"), SuppressUnmanagedCodeSecurity]
    internal static extern int GetDeviceCaps([THandle] IntPtr DC, int Index);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetMapMode"), SuppressUnmanagedCodeSecurity]
    internal static extern int GetMapMode([THandle] IntPtr DC);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetNearestColor"), SuppressUnmanagedCodeSecurity]
    internal static extern uint GetNearestColor([THandle] IntPtr DC, uint Color);
    /// <summary>
    /// This overload is typed only for font objects. cbBuffer should be the marshaled size of
    /// tagLOGFONT.
    /// </summary>
    [DllImport("gdi32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetObject"), SuppressUnmanagedCodeSecurity]
    internal static extern int GetObject([THandle] IntPtr hgdiobj, int cbBuffer, out tagLOGFONT lpvObject);
    [DllImport("gdi32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="GetTextMetrics"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetTextMetrics([THandle] IntPtr DC, out tagTEXTMETRIC lptm);
    /// <summary>
    /// pMesh is a single triangle passed by ref, so only one triangle is marshaled and dwNumMesh
    /// must be 1. dwNumVertex must not exceed the array's length.
    /// </summary>
    [DllImport("msimg32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GradientFill"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GradientFill([THandle] IntPtr hdc, [In] _TRIVERTEX[] pVertex, uint dwNumVertex, [In] ref _GRADIENT_TRIANGLE pMesh, uint dwNumMesh, uint dwMode);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="LineTo"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool LineTo([THandle] IntPtr DC, int X, int Y);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="MoveToEx"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool MoveToEx([THandle] IntPtr DC, int X, int Y, IntPtr lpp);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SelectClipPath"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool SelectClipPath([THandle] IntPtr DC, int Mode);
    /// <summary>
    /// The object that was selected before is returned. Callers select it back before deleting the
    /// one they put in.
    /// </summary>
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SelectObject"), SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr SelectObject([THandle] IntPtr DC, [THandle] IntPtr h);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SetBkColor"), SuppressUnmanagedCodeSecurity]
    internal static extern uint SetBkColor([THandle] IntPtr DC, uint Color);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SetBkMode"), SuppressUnmanagedCodeSecurity]
    internal static extern int SetBkMode([THandle] IntPtr DC, int BkMode);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SetPixel"), SuppressUnmanagedCodeSecurity]
    internal static extern uint SetPixel([THandle] IntPtr DC, int X, int Y, uint Color);
    [DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SetStretchBltMode"), SuppressUnmanagedCodeSecurity]
    internal static extern int SetStretchBltMode([THandle] IntPtr DC, int StretchMode);
    /// <summary>
    /// nCount of -1 draws up to the string's terminator. The rectangle is passed by ref because
    /// measuring flags write the computed bounds back into it.
    /// </summary>
    [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="DrawText"), SuppressUnmanagedCodeSecurity]
    internal static extern int DrawText([THandle] IntPtr DC, string lpString, int nCount, ref TRect lpRect, uint uFormat);
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="FillRect"), SuppressUnmanagedCodeSecurity]
    internal static extern int FillRect([THandle] IntPtr hDC, [In] ref TRect lpRect, [THandle] IntPtr hBrush);
    [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="FindWindow"), SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetCursorPos"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetCursorPos(out TPoint lpPoint);
    /// <summary>
    /// A DC obtained here must be returned with ReleaseDC, using the same window handle.
    /// </summary>
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetDC"), SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr GetDC([THandle] IntPtr hWnd);
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="GetWindowRect"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool GetWindowRect([THandle] IntPtr hWnd, out TRect lpRect);
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="IsRectEmpty"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool IsRectEmpty([In] ref TRect lprc);
    [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="LoadBitmap"), SuppressUnmanagedCodeSecurity]
    [return: THandle]
    internal static extern IntPtr LoadBitmap([THandle] IntPtr hInstance, string lpBitmapName);
    [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="LoadString"), SuppressUnmanagedCodeSecurity]
    internal static extern int LoadString([THandle] IntPtr hInstance, uint uID, StringBuilder lpBuffer, int nBufferMax);
    /// <summary>
    /// The message is queued and the call returns at once, without waiting for it to be handled.
    /// </summary>
    [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true, EntryPoint="PostMessage"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool PostMessage([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam);
    /// <summary>
    /// The window handle must be the same one passed to GetDC for this DC.
    /// </summary>
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="ReleaseDC"), SuppressUnmanagedCodeSecurity]
    internal static extern int ReleaseDC([THandle] IntPtr hWnd, [THandle] IntPtr hDC);
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SetForegroundWindow"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool SetForegroundWindow([THandle] IntPtr hWnd);
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="SetWindowPos"), SuppressUnmanagedCodeSecurity]
    internal static extern LongBool SetWindowPos([THandle] IntPtr hWnd, [THandle] IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
    /// <summary>
    /// This blocks until the new process is waiting for input or the timeout passes. It is declared
    /// in user32 even though it takes a process handle.
    /// </summary>
    [DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true, EntryPoint="WaitForInputIdle"), SuppressUnmanagedCodeSecurity]
    internal static extern uint WaitForInputIdle([THandle] IntPtr hProcess, uint dwMilliseconds);
    
    /// <summary>
    /// This forces the Delphi System and Types unit initializers to run before any import or helper
    /// here is used, because these signatures rely on their types, such as LongBool, TRect and
    /// TPoint.
    /// </summary>
    static NativeApi()
    {
        RuntimeHelpers.RunClassConstructor(typeof(NativeApi).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
        DoNothing();
    }
    
    /// <summary>
    /// Only the sign bit of the HRESULT is tested, so any success code counts as true, not just
    /// zero. For example, 0 and 1 both give -1 (the LongBool true value), while 0x80004005 has the
    /// top bit set and gives 0.
    /// </summary>
    internal static LongBool HresultToBool([HRESULT] int hr)
    {
        LongBool retval = (LongBool) ((hr & int.MinValue) == 0 ? -1 : 0);
        return retval;
    }
    
    /// <summary>
    /// Red goes in the lowest byte, then green, then blue, with the top byte left zero. For
    /// example, r=0x12, g=0x34 and b=0x56 pack to 0x00563412.
    /// </summary>
    internal static uint PackRgb(byte r, byte g, byte b)
    {
        return ((uint) r) | (((uint) g) << 8) | (((uint) b) << 16);
    }
    
    /// <summary>
    /// Casting to byte keeps only the lowest eight bits, which hold red in the layout PackRgb
    /// builds.
    /// </summary>
    internal static byte GetRedComponent(uint cr)
    {
        return (byte) cr;
    }
    
    internal static byte GetGreenComponent(uint cr)
    {
        // The mask keeps the second byte, and the shift moves it down. For example, 0x00563412
        // masks to 0x3400, which shifts to 0x34.
        return (byte) (((uint) (cr & 65280L)) >> 8);
    }
    
    internal static byte GetBlueComponent(uint cr)
    {
        // The mask keeps the third byte, and a 16-bit shift moves it down. For example, 0x00563412
        // gives 0x56.
        return (byte) (((uint) (cr & 16711680L)) >> 16);
    }
    
    /// <summary>
    /// A new point is built from the X and Y of sp, and the argument itself is left unchanged.
    /// </summary>
    internal static TPoint SmallPointToPoint([In] TSmallPoint sp)
    {
        TPoint retval = new TPoint();
        retval.X = sp.X;
        retval.Y = sp.Y;
        return retval;
    }
    
    internal static uint GetLastErrorCode()
    {
        // The value is converted to uint to match the Win32 error-code type. It is only meaningful
        // straight after a failed import, before any other call can overwrite it.
        uint retval = (uint) Borland.Delphi.Units.System.GetLastError();
        return retval;
    }

    internal static void DoNothing()
    {
    }
}
