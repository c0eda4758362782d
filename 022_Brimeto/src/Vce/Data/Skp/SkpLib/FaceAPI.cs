/*
 * Binds the native face functions: build a face from an outline of points, release it, and convert
 * it to a drawing element. It can also walk the face's edges, read its normal, and get or set
 * separate front and back materials. Edges are read by calling GetNumEdges, sizing an IntPtr array
 * to that count, and then passing the array and its length to GetEdges, which reports how many
 * entries it filled.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class FaceAPI
    {
        /// <summary>
        /// The outline is an array of point structs, with arraySize giving how many to read; a
        /// triangle passes three points and arraySize 3.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceCreateSimple", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateSimple(out System.IntPtr facePtr, SkpPoint3D[] p, uint arraySize);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr facePtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceToDrawingElement", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr ToDrawingElement(IntPtr face);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceGetNumEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumEdges(IntPtr face, out UInt32 numEdges);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceGetEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetEdges(IntPtr face, uint arraySize, System.IntPtr[] edges, out UInt32 numEdges);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceGetNormal", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNormal(IntPtr face, out SkpVector3D normal);

        /// <summary>
        /// Front and back each have their own getter and setter pair, so each side's material is
        /// read and set on its own.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceGetFrontMaterial", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetFrontMaterial(IntPtr face, out IntPtr materialPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceSetFrontMaterial", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetFrontMaterial(IntPtr face, System.IntPtr materialPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceGetBackMaterial", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetBackMaterial(IntPtr face, out IntPtr materialPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUFaceSetBackMaterial", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetBackMaterial(IntPtr face, System.IntPtr materialPtr);

    }
}
