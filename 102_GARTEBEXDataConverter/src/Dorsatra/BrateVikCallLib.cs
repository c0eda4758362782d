using System;
using System.Runtime.InteropServices;
using System.Text;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    /// <summary>
    /// Calls into the native link library of the document-management application (BrateVikCall):
    /// one declaration for each function BrateVikCallApi calls, typed from its calls. The library
    /// is not on this machine, so a call ends in DllNotFoundException.
    /// </summary>
    public static class BrateVikCallLib
    {
        /// <summary>
        /// With no extension or path, the loader adds ".dll" and searches the usual DLL locations.
        /// </summary>
        private const string LibraryName = "BrateVikCall";

        public enum Versions : uint
        {
            /// <summary>
            /// Zero means no version was reported.
            /// </summary>
            NotFount = 0,
            V_1_0_0_5 = 5,
        }

        /// <summary>
        /// No members are declared; any value is passed as its raw uint.
        /// </summary>
        public enum InitialDialogModes : uint
        {
        }

        /// <summary>
        /// A class is passed to AccessStart as a pointer to this layout. Field order must match the
        /// native structure, and strings go as wide-string pointers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class AccessInitInfo
        {
            public string AppName;
            public string WndclsName;
            public string TempPath;
            public string WaitEventName;
            public string IniFilePath;
            public string FileSelConfigFilePath;
            public uint CopyDataId;

            /// <summary>Gives every text not set an empty value, as the library expects.</summary>
            public void Initialize()
            {
                // A null string would reach the library as a null pointer; ?? keeps any value
                // already set.
                AppName = AppName ?? string.Empty;
                WndclsName = WndclsName ?? string.Empty;
                TempPath = TempPath ?? string.Empty;
                WaitEventName = WaitEventName ?? string.Empty;
                IniFilePath = IniFilePath ?? string.Empty;
                FileSelConfigFilePath = FileSelConfigFilePath ?? string.Empty;
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct FilterInfo
        {
            public string FilterText;
            public string FilterMask;
            public string DefaultExt;

            public void Initialize()
            {
                // Unlike AccessInitInfo.Initialize, this overwrites every field, including values
                // already set.
                FilterText = string.Empty;
                FilterMask = string.Empty;
                DefaultExt = string.Empty;
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class BinderInfo
        {
            /// <summary>The library fills the binder in; nothing is set beforehand.</summary>
            public void Initialize()
            {
            }
        }

        /// <summary>
        /// Fields of a new struct are null, so call Initialize before passing it by ref to
        /// GetSelectedOpenFileInfo.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct DocumentInfo
        {
            public string FilePath;
            public string FileName;
            public string FileType;
            public string FileTitle;

            public void Initialize()
            {
                FilePath = string.Empty;
                FileName = string.Empty;
                FileType = string.Empty;
                FileTitle = string.Empty;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NtfToDwgOption
        {
        }

        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool IsAvailable(out uint lastError);

        /// <summary>
        /// The buffer's capacity should cover bufferLength.
        /// </summary>
        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        public static extern uint GetErrorMessage(uint errorCode, StringBuilder buffer, uint bufferLength);

        /// <summary>
        /// Pass the returned handle to the other calls, and to AccessEnd once when done.
        /// </summary>
        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        public static extern IntPtr AccessStart(AccessInitInfo accessInitInfo);

        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        public static extern void AccessEnd(IntPtr handle);

        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetConnectVersion(IntPtr handle, IntPtr parentWnd, out Versions version, out uint lastError);

        /// <summary>
        /// filterCount should equal filterInfos.Length. Read the selectedDocInfosCount documents
        /// one by one with GetSelectedOpenFileInfo.
        /// </summary>
        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SelectOpenFiles(IntPtr handle, IntPtr parentWnd,
            [MarshalAs(UnmanagedType.Bool)] bool allowMultiSelect, uint filterCount, FilterInfo[] filterInfos,
            InitialDialogModes initialDialogMode, string initialCommonPath,
            [MarshalAs(UnmanagedType.Bool)] out bool openFromBinder, [In, Out] BinderInfo selectedBinderInfo,
            out uint selectedDocInfosCount, out uint lastError);

        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetSelectedOpenFileInfo(IntPtr handle, IntPtr parentWnd, uint index, ref DocumentInfo selectedDocInfo, out uint lastError);

        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ConvertFromNtfFile(IntPtr handle, IntPtr parentWnd,
            [MarshalAs(UnmanagedType.Bool)] bool convertFromBinder, string srcPath, string dstPath, out uint lastError);

        [DllImport(LibraryName, CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetNtfToDwgOption(IntPtr handle, IntPtr parentWnd, NtfToDwgOption option, out uint lastError);
    }
}
