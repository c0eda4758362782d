/*
 * Binds the SketchUp C API mesh helper so managed code can read a mesh as counts, index lists and
 * point arrays. A helper handle comes from CreateMesh and is queried for counts, which size the
 * caller's arrays. GetVertices and GetVertexIndices then fill those arrays, and ReleaseMesh frees
 * the handle. Each call reports failure as an SkpResult value rather than an exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
   internal static class MeshAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMeshHelperCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateMesh(out IntPtr mesh, IntPtr fill);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMeshHelperRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult ReleaseMesh(ref IntPtr mesh);

        // Triangle methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMeshHelperGetNumTriangles", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult NumTriangles(IntPtr mesh, out uint tmp_count);

        // Vertex methods
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMeshHelperGetNumVertices", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult NumVertices(IntPtr mesh, out uint tmp_num_verts);

        /// <summary>
        /// tmp_indices must hold at least tmp_ix entries, and tmp_size receives how many were
        /// written.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMeshHelperGetVertexIndices", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetVertexIndices(IntPtr mesh, uint tmp_ix, uint[] tmp_indices, out uint tmp_size);

        /// <summary>
        /// The SkpPoint3D array is passed as one contiguous block of three-double structs, so size
        /// it with the count from NumVertices.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUMeshHelperGetVertices", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetVertices(IntPtr mesh, uint tmp_count, SkpPoint3D[] tmp_point, out uint tmp_size);
    }
}
