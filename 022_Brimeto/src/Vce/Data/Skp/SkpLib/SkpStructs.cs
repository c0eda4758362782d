/*
 * Mirrors SketchUp C API value types for P/Invoke: sequential-layout structs whose field order and
 * sizes must match the native ones, plus the result and load-status codes the bindings return.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    /// <summary>
    /// Three doubles, 24 bytes. MeshAPI.GetVertices fills arrays of it contiguously, and
    /// UtilAPI.VertexGetPosition fills single values.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SkpPoint3D
    {
        public double X, Y, Z;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct SkpPoint2D
    {
        public double X, Y;
    }

    [StructLayout(LayoutKind.Sequential)]

    internal struct SkpVector3D
    {
        public double X, Y, Z;
    }

    [StructLayout(LayoutKind.Sequential)]

    internal struct SkpSize2D
    {
        public double cX, cY;
    }

    /// <summary>
    /// Two SkpPoint3D values in a row, 48 bytes: Min at offset 0 and Max at offset 24.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct SkpboundingBox3D
    {
        public SkpPoint3D Min;
        public SkpPoint3D Max;
    }


    // SkpResult enumeration.
    internal enum SkpResult
    {
        /// <summary>
        /// Zero means success, and the other members number upward from 1 in declaration order, so
        /// inserting or reordering a member shifts every later code.
        /// </summary>
        SU_ERROR_NONE = 0,
        ERROR_NULL_POINTER_INPUT,
        ERROR_INVALID_INPUT,
        ERROR_NULL_POINTER_OUTPUT,
        ERROR_INVALID_OUTPUT,
        ERROR_OVERWRITE_VALID,
        ERROR_GENERIC,
        ERROR_SERIALIZATION,
        ERROR_OUT_OF_MEMORY,
        ERROR_OUT_OF_RANGE,
        ERROR_NO_DATA,
        ERROR_INSUFFICIENT_SIZE,
        ERROR_UNKNOWN_EXCEPTION,
        SU_ERROR_MODEL_INVALID,
        SU_ERROR_MODEL_VERSION
    }

    // Skp color structure.
    [StructLayout(LayoutKind.Sequential)]
    internal struct SkpColor
    {
        /// <summary>
        /// Four bytes, one per channel, in red, green, blue, alpha order.
        /// </summary>
        public byte red;
        public byte green;
        public byte blue;
        public byte alpha;
    }

    // Skp location structure.
    [StructLayout(LayoutKind.Sequential)]
    internal struct SkpLocation
    {
        public IntPtr location;
        public double latitude;
        public double longitude;
    }

    // Skp load status enum
    internal enum SkpLoadStatus
    {
        SUModelLoadStatus_Success = 0,           // Successful load with no issues.
        SUModelLoadStatus_Success_MoreRecent,    // Model saved with a more recent version of Sketchup.  Loading may produce unexpected results.
        SUModelLoadStatus_Error                  // Model load failed.
    }
}
