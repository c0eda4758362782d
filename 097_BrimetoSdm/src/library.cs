/*
 * Wraps the native SDM x64 library for version queries, process-wide setup and teardown, and
 * converting strings to native byte buffers. Init and UnInit call the native routine and throw the
 * exception built by SdeException.Get for any result other than SE_SUCCESS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Brimeto.Sde;

namespace Brimeto.Sdm
{
    public class Library
    {
        const string SDM_API_DLL = "SDM_API_x64.dll";

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_GetAPIVersion();

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern long sdm_GetLibraryVersion();

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern long sdm_GetAdvancedLibraryVersion(out IntPtr version);

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern long sdm_Init();

        [DllImport(SDM_API_DLL, CallingConvention = CallingConvention.Cdecl)]
        private static extern long sdm_UnInit();

        public static Version GetAPIVersion()
        {
            // The native value packs major and minor as major*100+minor, so 1203 gives version
            // 12.3.0.0.
            int version = (int)sdm_GetAPIVersion();
            return new Version((version / 100), (version % 100), 0, 0);
        }

        public static Version GetLibraryVersion()
        {
            IntPtr version;
            sdm_GetAdvancedLibraryVersion(out version);
            var numbers = Regex.Matches(Marshal.PtrToStringAnsi(version), "[0-9][0-9]*");
            return new Version(int.Parse(numbers[0].Value),
                               int.Parse(numbers[1].Value),
                               int.Parse(numbers[2].Value),
                               int.Parse(numbers[3].Value));
        }

        public static void Init()
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_Init();
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        public static void UnInit()
        {
            Sde.SdeResult result = (Sde.SdeResult)sdm_UnInit();
            if (result != Sde.SdeResult.SE_SUCCESS)
                throw SdeException.Get(result);
        }

        internal static byte[] ToUtf8(string aFilePath)
        {
            byte[] filebuffer = UTF8Encoding.UTF8.GetBytes(aFilePath);
            // One extra byte holds the terminating zero for the native side, so "ab" becomes the
            // three bytes 0x61 0x62 0x00.
            byte[] ret = new byte[filebuffer.Length + 1]; 
            filebuffer.CopyTo(ret, 0);
            ret[filebuffer.Length] = 0;
            return ret;
        }
    }
}
