/*
 * Owns a 24-byte native Image built in place by one of three constructors: a copy of another
 * SVImage, one from width, height and depth, or an empty one. Pixel reads, writes and size queries
 * are forwarded to Module1 routines. m_bSetNative marks whether m_pImpl is owned: ReleaseNative
 * releases and frees owned images, while pointers handed in through Native are left to whoever
 * supplied them. op_Assign replaces the held image with a fresh copy. The getters call
 * GC.KeepAlive so the wrapper stays reachable while native code reads through its pointer.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Image = GARTEBEX.CDM.Image;

namespace GARTEBEX.Imaging
{
    public partial class SVImage : IDisposable
    {
        private unsafe Image* m_pImpl;

        private bool m_bSetNative;

        /// <summary>
        /// A null rhs throws inside the try below, so the freshly allocated block is freed before
        /// the exception leaves.
        /// </summary>
        public unsafe SVImage(SVImage rhs)
        {
            m_pImpl = null;
            m_bSetNative = false;
            Image* ptr = (Image*)Module1.AllocateMemory(24uL);
            // value turns true only once ConstructImage returns; if it throws, the finally block
            // frees the 24 raw bytes and the exception continues.
            bool value = false;
            Image* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructImage(ptr, rhs.m_pImpl) : ((Image*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 24uL);
                }
            }
            m_pImpl = m_pImpl2;
            m_bSetNative = false;
        }

        public unsafe SVImage(int width, int height, int depth)
        {
            m_pImpl = null;
            m_bSetNative = false;
            Image* ptr = (Image*)Module1.AllocateMemory(24uL);
            bool value = false;
            Image* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructImage(ptr, width, height, depth) : ((Image*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 24uL);
                }
            }
            m_pImpl = m_pImpl2;
            m_bSetNative = false;
        }

        public unsafe SVImage()
        {
            m_pImpl = null;
            m_bSetNative = false;
            Image* ptr = (Image*)Module1.AllocateMemory(24uL);
            bool value = false;
            Image* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructImage(ptr) : ((Image*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 24uL);
                }
            }
            m_pImpl = m_pImpl2;
            m_bSetNative = false;
        }

        private void Destroy()
        {
            ReleaseNative();
        }

        private unsafe void ReleaseNative()
        {
            Image* ptr = m_pImpl;
            // Only an owned, non-null image is released and freed; nulling the field makes
            // repeated calls do nothing.
            if (ptr != null && !m_bSetNative)
            {
                Image* ptr2 = ptr;
                Module1.ReleaseImage(ptr2);
                Module1.delete(ptr2, 24uL);
                m_pImpl = null;
            }
        }

        [SpecialName]
        public unsafe SVImage op_Assign(SVImage rhs)
        {
            // The copy is made before this image is released, so assigning an object to itself
            // still copies from live data.
            SVImage copy = new SVImage(rhs);
            // If this wrapper held a borrowed pointer, nothing is freed here and the old pointer
            // is simply replaced.
            ReleaseNative();
            // Ownership moves from the temporary to this wrapper; setting copy.m_pImpl to null
            // stops the temporary from ever freeing it.
            m_pImpl = copy.m_pImpl;
            m_bSetNative = false;
            copy.m_pImpl = null;
            return this;
        }

        public unsafe int Width
        {
            get
            {
                int result = Module1.GetImageChannels(m_pImpl);
                // Keeps the wrapper reachable until the native call has returned.
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int Height
        {
            get
            {
                int result = Module1.GetImageHeight(m_pImpl);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe int Depth
        {
            get
            {
                int result = Module1.GetImageWidth(m_pImpl);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Size Size
        {
            get
            {
                // Uses the same two routines the Width and Height getters call.
                Size size = new Size(Module1.GetImageChannels(m_pImpl), Module1.GetImageHeight(m_pImpl));

                Size result = size;
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe void* Native
        {
            get
            {
                return (void*)m_pImpl;
            }
            set
            {
                // Frees the previous image only if owned, then stores value as borrowed, so a
                // later Dispose will not free it.
                Image* ptr = m_pImpl;
                if (ptr != null && !m_bSetNative)
                {
                    Image* ptr2 = ptr;
                    Module1.ReleaseImage(ptr2);
                    Module1.delete(ptr2, 24uL);
                }
                m_pImpl = (Image*)value;
                m_bSetNative = true;
            }
        }

        public unsafe int GetPixel(int x, int y)
        {
            // x and y go straight to the native read; no bounds check is done here.
            int result = Module1.GetImageValue(m_pImpl, x, y);
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetPixel(int x, int y, int value)
        {
            // x, y and value are passed to the native routine unchecked.
            Module1.SetImageRegion(m_pImpl, x, y, value);
        }

        public unsafe void Clear(int value)
        {
            Module1.SetImageChannel(m_pImpl, value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
