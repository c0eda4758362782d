/*
 * Binds SketchUp scene calls: Create makes a scene handle, its camera, name and use-camera setting
 * can be read, its name can be set, and Release frees it.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class SceneAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUSceneCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out IntPtr tmp);
        /// <summary>
        /// The handle goes by ref so the native side can clear the caller's variable after freeing
        /// it.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUSceneRelease", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Release(ref IntPtr tmp);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUSceneGetCamera", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetCamera(IntPtr tmp, out IntPtr camera);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUSceneGetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetName(IntPtr tmp, out IntPtr name);
        /// <summary>
        /// Since no CharSet is given, the name is marshalled as a null-terminated ANSI string.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUSceneSetName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetName(IntPtr tmp, string name);
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUSceneGetUseCamera", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetUseCamera(IntPtr tmp, out IntPtr use_camera);




    }
}
