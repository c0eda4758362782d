/*
 * Binds SketchUp texture calls. A texture can be made from an image rep, from an image file with s
 * and t scales, or from raw pixel bytes. It can then be queried for its pixel data, pixel size,
 * image rep, dimensions with scales, and file name. Buffers are plain byte arrays pinned for the
 * call, so the buffer passed to GetTextureImageData must already hold the size given with it. The
 * file name comes back as a string handle, which the UtilAPI string functions read.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class TextureAPI
    {
        // Create
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureCreateFromImageRep", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out IntPtr tmp, IntPtr rep);
        // Create from file
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureCreateFromFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult CreateFromFile(out IntPtr tmp, byte[] filename, double s_scale, double t_scale);
        // create from Image Data
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureCreateFromImageData", CallingConvention = CallingConvention.Cdecl)]
        private static extern SkpResult CreateFromDataNative(out IntPtr tmp, uint width, uint height, uint stride, byte[] rgbData);
        /// <summary>
        /// Public entry point for raw pixel data. Width, height and stride pass through unchanged,
        /// and only the array reference in rgbData is forwarded, so the call never replaces the
        /// caller's array.
        /// </summary>
        public static SkpResult CreateFromData(out IntPtr tmp, uint width, uint height, uint stride, ref byte[] rgbData)
        {
            return CreateFromDataNative(out tmp, width, height, stride, rgbData);
        }
        // Get Image Data
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureGetImageData", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTextureImageData(IntPtr tmp, uint size, byte[] rgbData);
        // Get Image Data Size
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureGetImageDataSize", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTextureImageDataSize(IntPtr tmp, ref uint width, ref uint height);
        // Get Image Rep
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureGetImageRep", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetImageRepFromTexture(IntPtr tmp, out IntPtr rep);
        // Get Texture Dimensions
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureGetDimensions", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTextureDimensions(IntPtr tmp,
            out uint width, out uint height, out double s_scale, out double t_scale);
        // Get Texture Filename
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUTextureGetFileName", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetTextureFileName(IntPtr tmp, ref IntPtr name);
    }
}
