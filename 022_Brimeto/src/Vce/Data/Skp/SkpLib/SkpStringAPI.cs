using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// Apart from the two that create one, these take the string handle by value, so it must
    /// already exist; create it through UtilAPI.CreateString.
    /// </summary>
    internal static class SkpStringAPI
    {
        /// <summary>
        /// The new handle comes back through sstring.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out IntPtr sstring);

        /// <summary>
        /// The text must be null-terminated UTF-8 bytes.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringCreateFromUTF8", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateUTF8(out IntPtr sstring, byte[] sstr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringSetUTF8", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Set(IntPtr sstring, byte[] sstr);

        /// <summary>
        /// Size the buffer from GetLength plus one for the terminating zero; strLength reports
        /// bytes written.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringGetUTF8", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Get(IntPtr sstring, uint length, byte[] sstr, out uint strLength);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUStringGetUTF8Length", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetLength(IntPtr sstring, out uint length);
    }
}
