/*
 * Binds the native component instance functions for releasing an instance, reading or setting its
 * placement matrix and name, and finding the definition it was made from. Instances come from
 * ComponentDefinitionAPI.CreateInstance and are put into a collection through
 * EntitiesAPI.AddInstance.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class ComponentInstanceAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentInstanceRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr componentInstancePtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentInstanceToDrawingElement", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr ToDrawingElement(IntPtr componentInstance);

        /// <summary>
        /// SetTransform and GetTransform both pass the matrix by ref; for GetTransform the caller's
        /// struct is the buffer the native side writes into.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentInstanceSetTransform", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetTransform(IntPtr componentInstance, ref SkpMatrix matrix);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentInstanceGetTransform", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTransform(IntPtr componentInstance, ref SkpMatrix matrix);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentInstanceGetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetName(IntPtr componentInstance, ref IntPtr name);

        /// <summary>
        /// Unlike GroupAPI.SetName, this name is marshalled as UTF-8 rather than in the ANSI code
        /// page.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentInstanceSetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetName(IntPtr componentInstance, [MarshalAs(UnmanagedType.LPUTF8Str)] string strPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUComponentInstanceGetDefinition", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetDefinition(IntPtr componentInstance, out IntPtr componentDefinition);
    }
}
