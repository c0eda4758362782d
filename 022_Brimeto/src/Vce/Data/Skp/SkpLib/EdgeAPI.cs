/*
 * Binds the native edge functions: create an edge between two points, release it, convert it to a
 * drawing element, and read or set its color and its soft and smooth flags. It also exposes the
 * edge's start and end vertices and the faces that share it. Faces are read in two steps:
 * GetNumFaces gives the count, the caller allocates an IntPtr array of that size, and GetFaces
 * fills it and reports how many entries it wrote.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class EdgeAPI
    {
        /// <summary>
        /// Both end points are passed by ref, so the native code reads the caller's structs through
        /// pointers.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out System.IntPtr edgePtr, ref SkpPoint3D p1, ref SkpPoint3D p2);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr edgePtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeToDrawingElement", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr ToDrawingElement(IntPtr edge);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeGetColor", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetColor(IntPtr edge, out SkpColor color);

        /// <summary>
        /// Color goes in by ref on set and comes back through out on get.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeSetColor", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetColor(IntPtr edge, ref SkpColor color);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeGetStartVertex", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetStart(IntPtr edge, out IntPtr vertex);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeGetEndVertex", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetEnd(IntPtr edge, out IntPtr vertex);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeSetSoft", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetSoft(IntPtr edge, bool soft);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeGetSoft", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetSoft(IntPtr edge, out bool soft);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeSetSmooth", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetSmooth(IntPtr edge, bool smooth);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeGetSmooth", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetSmooth(IntPtr edge, out bool smooth);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeGetNumFaces", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumFaces(IntPtr edge, out UInt32 numFaces);

        /// <summary>
        /// arraySize tells the native side how many slots the faces array has; for an edge shared
        /// by two faces, pass an array of length 2 with arraySize 2 and expect numFaces to come
        /// back as 2.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEdgeGetFaces", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetFaces(IntPtr edge, UInt32 arraySize, System.IntPtr[] faces, out UInt32 numFaces);
    }
}
