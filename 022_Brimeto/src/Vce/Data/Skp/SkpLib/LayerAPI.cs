/*
 * Binds the native layer functions: create and release a layer, set or read its name, and get or
 * set its visibility. A layer handle is what DrawingElementAPI.SetLayer assigns to an element.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class LayerAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SULayerCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out System.IntPtr layerPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SULayerRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr layerPtr);

        /// <summary>
        /// The name is marshalled as an ANSI string, unlike the UTF-8 names of component
        /// definitions and instances.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SULayerSetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetName(IntPtr layerPtr, [MarshalAs(UnmanagedType.LPStr)]string ptr);

        /// <summary>
        /// Passed by ref, so the caller hands in a string handle for the native side to fill.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SULayerGetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetName(IntPtr layerPtr, ref IntPtr name);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SULayerGetVisibility", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetVisibility(IntPtr layer, out bool visibility);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SULayerSetVisibility", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetVisibility(IntPtr layer, bool visibility);
    }
}
