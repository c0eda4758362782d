/*
 * Binds the setters and getters for properties that drawable entities share: layer, hidden flag
 * and material. The first argument is a drawing-element handle, obtained from the ToDrawingElement
 * function of the edge, face, group, component or guide point bindings rather than from the entity
 * handle itself.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class DrawingElementAPI
    {
        /// <summary>
        /// The layer handle comes from LayerAPI; GetLayer returns the element's current layer
        /// through its out parameter.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUDrawingElementSetLayer", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetLayer(IntPtr drawingElement, IntPtr layer);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUDrawingElementGetLayer", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetLayer(IntPtr drawingElement, out IntPtr layer);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUDrawingElementSetHidden", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetHidden(IntPtr drawingElement, bool hide);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUDrawingElementGetHidden", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetHidden(IntPtr drawingElement, out bool hidden);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUDrawingElementSetMaterial", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetMaterial(IntPtr drawingElement, IntPtr material);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUDrawingElementGetMaterial", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetMaterial(IntPtr drawingElement, out IntPtr material);
    }
}
