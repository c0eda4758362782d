/*
 * Binds the native guide point functions: create a guide point at a position, release it, read its
 * position back, and convert it to a drawing element. Created points are added to a collection
 * with EntitiesAPI.AddPoints.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class GuidePointAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGuidePointCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out System.IntPtr guidePointPtr, ref SkpPoint3D position);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGuidePointRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr guidePointPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGuidePointGetPosition", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetPosition(IntPtr guidePointPtr, out SkpPoint3D position);

        /// <summary>
        /// Returns the handle directly, with no status to check.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUGuidePointToDrawingElement", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr ToDrawingElement(IntPtr guidePointPtr);
    }
}
