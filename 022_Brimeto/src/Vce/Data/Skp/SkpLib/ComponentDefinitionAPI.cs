/*
 * Binds the native component definition functions: create and release a definition, name it, reach
 * its entities collection, and make instances of it. The entities handle from GetEntities is what
 * the EntitiesAPI calls fill, and CreateInstance yields a handle used with ComponentInstanceAPI.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class ComponentDefinitionAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentDefinitionCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out System.IntPtr componentDefinitionPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentDefinitionRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr componentDefinitionPtr);

        /// <summary>
        /// Returns the drawing-element handle directly, with no status code, for use with
        /// DrawingElementAPI.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentDefinitionToDrawingElement", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr ToDrawingElement(IntPtr componentDefinition);

        /// <summary>
        /// Passed by ref rather than out, so the caller hands in a string handle for the native
        /// side to fill.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentDefinitionGetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetName(IntPtr componentDefinition, ref IntPtr name);

        /// <summary>
        /// The managed string is marshalled as UTF-8 text.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentDefinitionSetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetName(IntPtr componentDefinition, [MarshalAs(UnmanagedType.LPUTF8Str)] string strPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentDefinitionGetEntities", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetEntities(IntPtr componentDefinition, out IntPtr entities);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentDefinitionCreateInstance", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateInstance(IntPtr componentDefinition, out IntPtr componentInstancePtr);
    }
}
