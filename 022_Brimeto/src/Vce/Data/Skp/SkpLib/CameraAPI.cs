/*
 * Binds the native camera functions so managed code can create and release a camera handle. It can
 * also read or write the camera's aspect ratio, orientation, projection mode and the frustum size
 * for each mode. Every call returns an SkpResult status and hands values back through out
 * parameters rather than return values, so callers check the status before trusting an out value.
 * The handle from Create is the first argument to every other method.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class CameraAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out System.IntPtr cameraPtr);

        /// <summary>
        /// The handle is passed by ref so the native call can write back to the caller's handle
        /// variable.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref System.IntPtr cameraPtr);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraGetAspectRatio", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetAspectRatio(IntPtr camera, out double aspectRatio);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraGetOrientation", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetOrientation(IntPtr camera, out SkpPoint3D eye, out SkpPoint3D target, out SkpVector3D up);

        /// <summary>
        /// The three vectors go by ref, so each is sent as a pointer to the caller's struct rather
        /// than as a copy of its fields.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraSetOrientation", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetOrientation(IntPtr camera, ref SkpPoint3D eye, ref SkpPoint3D target, ref SkpVector3D up);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraGetOrthographicFrustumHeight", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetOrthographicFrustumHeight(IntPtr camera, out double height);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraSetOrthographicFrustumHeight", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetOrthographicFrustumHeight(IntPtr camera, double height);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraGetPerspectiveFrustumFOV", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetPerspectiveFrustumFOV(IntPtr camera, out double FOV);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraSetPerspectiveFrustumFOV", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetPerspectiveFrustumFOV(IntPtr camera, double FOV);

        /// <summary>
        /// Switches between the two projection modes whose frustum values are set above: field of
        /// view for perspective, frustum height for orthographic.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraSetPerspective", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetPerspective(IntPtr camera, bool perspective);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUCameraGetPerspective", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetPerspective(IntPtr camera, out bool perspective);
    }
}
