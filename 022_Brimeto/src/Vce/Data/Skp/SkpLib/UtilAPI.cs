/*
 * Binds SketchUp API lifetime and string calls: Initialize comes before any other API use and
 * Terminate after the last. A string is read by getting its length with StringGetUTF16Length,
 * filling a StringBuilder through StringGetUTF16, and then freeing the handle with ReleaseString.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class UtilAPI
    {
        // Initialize the API
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUInitialize", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Initialize();
        // Terminate the API
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTerminate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Terminate();
        // API string helpers
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateString(out IntPtr sstring);
        /// <summary>
        /// CharSet.Unicode hands the .NET string over as UTF-16 with no conversion.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringCreateFromUTF16", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateStringFromUTF16(out IntPtr sstring, string strUTF16);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringGetUTF16Length", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult StringGetUTF16Length(IntPtr sstring, out uint length);
        /// <summary>
        /// length is the buffer size in UTF-16 units that the native call may fill, and strLength
        /// receives the count written.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringGetUTF16", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult StringGetUTF16(IntPtr sstring, uint length, StringBuilder sstr, out uint strLength);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult ReleaseString(ref IntPtr ss);

        /// <summary>
        /// The position is copied into the caller's SkpPoint3D.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUVertexGetPosition", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult VertexGetPosition(IntPtr vertex, out SkpPoint3D position);
    }
}
