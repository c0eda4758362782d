/*
 * Binds SketchUp material calls and the material type codes they exchange. A material handle is
 * created, then given a name, a color, a type and, if needed, a texture handle from TextureAPI.
 * The matching getters read these back, and Release frees the handle. The name comes back as a
 * string handle, which the UtilAPI string functions read.
 */
using System;

using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// Marshalled as an int, so the members must stay at 0, 1 and 2 in this order to match what
    /// SetType sends and GetType reads.
    /// </summary>
    internal enum MaterialType
    {
        COLORED = 0,
        TEXTURED,
        COLORIZED_TEXTURE,
    }



    internal static class MaterialAPI
    {
        // Create
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out IntPtr tmp);

        // Release
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref IntPtr tmp);
        //set name
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialSetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetName(IntPtr tmp, string name);

        /// <summary>
        /// nameHandle is passed by ref, so the caller's current handle value goes in and may be
        /// replaced.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialGetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetName(IntPtr tmp, ref IntPtr nameHandle);

        /// <summary>
        /// SkpColor is sent by reference as four bytes in red, green, blue, alpha order.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialSetColor", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetColor(IntPtr tmp, ref SkpColor color);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialGetColor", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetColor(IntPtr tmp, out SkpColor color);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialSetType", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetType(IntPtr tmp, MaterialType type);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialGetType", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetType(IntPtr tmp, out MaterialType type);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialSetTexture", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetTexture(IntPtr tmp, IntPtr texture);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMaterialGetTexture", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTexture(IntPtr tmp, out IntPtr texture);
    }
}
