/*
 * Binds the native group functions: create a group, convert it to a drawing element, read or set
 * its transform and name, and reach its entities collection, which the EntitiesAPI calls fill. A
 * new group is placed into a parent collection with EntitiesAPI.AddGroup.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class GroupAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGroupCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out System.IntPtr groupPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGroupToDrawingElement", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr ToDrawingElement(IntPtr group);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGroupSetTransform", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetTransform(IntPtr group, ref SkpMatrix matrix);


        /// <summary>
        /// Unlike ComponentInstanceAPI.GetTransform, the matrix comes back through out, so no
        /// initialised struct has to be passed in.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGroupGetTransform", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTransform(IntPtr group, out SkpMatrix matrixPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGroupGetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetName(IntPtr group, ref IntPtr name);

        /// <summary>
        /// The name is marshalled as a null-terminated string in the system ANSI code page.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGroupSetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetName(IntPtr group, [MarshalAs(UnmanagedType.LPStr)]string ptr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGroupGetEntities", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetEntities(IntPtr group, out IntPtr entities);
    }
}
