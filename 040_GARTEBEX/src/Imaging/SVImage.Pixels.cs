using System;
using System.Runtime.InteropServices;

namespace GARTEBEX.Imaging
{
    public partial class SVImage
    {
        /// <summary>
        /// Copies 8-bit pixels, row after row, into the native image.
        /// </summary>
        public unsafe void CopyFrom(byte[] pixels)
        {
            Marshal.Copy(pixels, 0, (IntPtr)Module1.GetImageData(m_pImpl), pixels.Length);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Copies the given number of 8-bit pixels, row after row, out of the native image.
        /// </summary>
        public unsafe byte[] ToArray(int length)
        {
            var pixels = new byte[length];
            Marshal.Copy((IntPtr)Module1.GetImageData(m_pImpl), pixels, 0, length);
            GC.KeepAlive(this);
            return pixels;
        }
    }
}
