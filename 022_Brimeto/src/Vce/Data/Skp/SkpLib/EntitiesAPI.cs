/*
 * Binds the native functions for an entities collection, the container reached through a group's
 * or component definition's GetEntities. Add calls put created guide points, edges, curves, faces,
 * instances and groups into the collection, and get calls read them back. Every kind is read with
 * the same two-call pattern. A GetNum call gives the count, the caller allocates an IntPtr array
 * of that length, and the matching Get call fills it, taking the length as arraySize and returning
 * the number written. GetBoundingBox gives the extent of the whole collection.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class EntitiesAPI
    {
        /// <summary>
        /// Despite its shorter managed name, this adds guide points; the array holds guide point
        /// handles from GuidePointAPI.Create.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesAddGuidePoints", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddPoints(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] points);

        /// <summary>
        /// In the array-taking Add calls, arraySize is the number of handles the native side reads
        /// from the array, so it must not exceed the array's length.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesAddEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddEdges(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] edges);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesAddCurves", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddCurves(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] curves);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesAddFaces", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddFaces(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] faces);

        /// <summary>
        /// Takes the instance itself and, by ref, a string handle for its name.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesAddInstance", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddInstance(IntPtr entitiesPtr, IntPtr instancePtr, ref IntPtr namePtr);


        /// <summary>
        /// Takes a single group handle from GroupAPI.Create, with no name or count argument.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesAddGroup", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult AddGroup(IntPtr entitiesPtr, IntPtr groupPtr);


        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetNumFaces", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumFaces(IntPtr entitiesPtr, out uint numFaces);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetFaces", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetFaces(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] faces, out uint numFaces);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetNumCurves", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumCurves(IntPtr entitiesPtr, out uint numCurves);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetCurves", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetCurves(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] curves, out uint numCurves);

        /// <summary>
        /// Pass the same includeCurves value to GetEdges as to GetNumEdges, or the count used to
        /// size the array may not match what GetEdges returns.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetNumEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumEdges(IntPtr entitiesPtr, bool includeCurves, out uint numEdges);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetEdges", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetEdges(IntPtr entitiesPtr, bool includeCurves, uint arraySize, System.IntPtr[] edges, out uint numEdges);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetNumGuidePoints", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumGuidePoints(IntPtr entitiesPtr, out uint numGuidePoints);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetGuidePoints", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetGuidePoints(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] guidePoints, out uint numGuidePoints);

        /// <summary>
        /// Instances and groups have separate count and fetch calls, so reading both kinds of
        /// nested content takes two passes.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetNumInstances", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumInstances(IntPtr entitiesPtr, out uint instanceCount);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetInstances", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetInstances(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] instances, out uint instanceCount);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetNumGroups", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetNumGroups(IntPtr entitiesPtr, out uint groupCount);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetGroups", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetGroups(IntPtr entitiesPtr, uint arraySize, System.IntPtr[] groups, out uint groupCount);

        /// <summary>
        /// The box comes back by value in the out struct, so there is no handle to release
        /// afterwards.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUEntitiesGetBoundingBox", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetBoundingBox(IntPtr entitiesPtr, out SkpboundingBox3D bounding_box);
    }
}
