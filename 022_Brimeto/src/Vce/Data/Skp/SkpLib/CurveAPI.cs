/*
 * Binds the native curve functions and the curve kind enum: a curve is built from an array of edge
 * handles, and its edges and kind can be read back.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// Values cross the call as plain integers, so they must keep matching the native numbering.
    /// </summary>
    internal enum CurveType
    {
        SIMPLE = 0,
        ARC = 1
    };

    internal static class CurveAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCurveCreateWithEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateWithEdges(out System.IntPtr curvePtr, System.IntPtr[] g_Edges, UInt32 numEdges);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCurveRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr curvePtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCurveGetNumEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumEdges(IntPtr curvePtr, out UInt32 numEdges);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCurveGetEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetEdges(IntPtr curvePtr, UInt32 arraySize, System.IntPtr[] g_Edges, out UInt32 numEdges);

        /// <summary>
        /// A static overload taking a curve handle, separate from the inherited object.GetType
        /// instance method.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCurveGetType", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetType(IntPtr curvePtr, out CurveType curveType);
    }
}
