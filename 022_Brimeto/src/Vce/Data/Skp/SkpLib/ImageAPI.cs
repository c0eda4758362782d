/*
 * Binds the native image functions: create an image, load or save it by file path, and resize it.
 * It can also read or write the pixel data along with the image's width, height and row padding.
 * Reading pixels takes two steps: GetImageDataSize gives the byte count, the caller allocates a
 * byte array of that size, and GetImageData fills it.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.Skp.SkpLib
{
    internal static class ImageAPI
    {
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult Create(out System.IntPtr imagePtr);

        /// <summary>
        /// The path goes across as a raw byte array, so the caller picks its encoding; no string
        /// marshalling happens and the marshaller adds no terminator.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepLoadFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult LoadFile(IntPtr imagePtr, byte[] filename);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepSaveToFile", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SaveFile(IntPtr imagePtr, byte[] filename);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepGetDataSize", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetImageDataSize(IntPtr imagePtr, ref UInt32 dataSize, ref UInt32 rowPadding);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepResize", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetImageSize(ref IntPtr imagePtr, UInt32 width, UInt32 height);

        /// <summary>
        /// GetImageSize and GetPixelDimensions bind the same native entry point, so either name
        /// gives the same width and height.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepGetPixelDimensions", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetImageSize(IntPtr imagePtr, out uint width, out uint height);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepGetData", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetImageData(IntPtr imagePtr, ref UInt32 dataSize, byte[] data);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepGetRowPadding", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetRowPadding(IntPtr imagePtr, out uint rowPadding);

        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepGetPixelDimensions", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult GetPixelDimensions(IntPtr imagePtr, out uint width, out uint height);

        /// <summary>
        /// The byte array is passed as-is; its length must cover the rows described by width,
        /// height, depth and rowPadding.
        /// </summary>
        [DllImport("SketchUpAPI.dll", EntryPoint = "SUImageRepSetData", CallingConvention = CallingConvention.Cdecl)]
        public static extern SkpResult SetImageData(IntPtr image, UInt32 width, UInt32 height, UInt32 depth, UInt32 rowPadding, byte[] rgbData);
    }
}
