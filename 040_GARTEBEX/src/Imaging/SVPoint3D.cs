/*
 * Holds a 24-byte native Point3D of three doubles, read and written directly at offsets 0, 8 and
 * 16. Constructors build the block in place from doubles, from ints widened to double, or with
 * ConstructPoint3D's defaults, and free the raw block if construction throws. m_bSetNative marks
 * pointers adopted through Native. ReleaseNative frees only owned blocks and calls no native
 * release routine.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public partial class SVPoint3D : IDisposable
    {
        /// <summary>
        /// Null if allocation returned null or after ReleaseNative has run.
        /// </summary>
        private unsafe Point3D* m_pImpl;

        private bool m_bSetNative;

        public unsafe SVPoint3D(double x, double y, double z)
        {
            m_pImpl = null;
            m_bSetNative = false;
            Point3D* ptr = (Point3D*)Module1.AllocateMemory(24uL);
            // value turns true only when ConstructPoint3D returns; otherwise the finally block
            // frees the 24 bytes and the exception propagates.
            bool value = false;
            Point3D* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructPoint3D(ptr, x, y, z) : ((Point3D*)0));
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

        /// <summary>
        /// Every int is exactly representable as a double, so SVPoint3D(3, -4, 7) stores 3.0, -4.0
        /// and 7.0 with no rounding.
        /// </summary>
        public unsafe SVPoint3D(int x, int y, int z)
        {
            m_pImpl = null;
            m_bSetNative = false;
            Point3D* ptr = (Point3D*)Module1.AllocateMemory(24uL);
            bool value = false;
            Point3D* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructPoint3D(ptr, (double)x, (double)y, (double)z) : ((Point3D*)0));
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

        public unsafe SVPoint3D()
        {
            m_pImpl = null;
            m_bSetNative = false;
            Point3D* ptr = (Point3D*)Module1.AllocateMemory(24uL);
            bool value = false;
            Point3D* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructPoint3D(ptr) : ((Point3D*)0));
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
            Point3D* ptr = m_pImpl;
            // Null and borrowed pointers are skipped; an owned block is freed and the field
            // cleared, so a second call does nothing.
            if (ptr != null && !m_bSetNative)
            {
                Module1.delete(ptr, 24uL);
                m_pImpl = null;
            }
        }

        public unsafe double X
        {
            get
            {
                // X is the double at offset 0; reading it needs a live pointer, and the pointer is
                // null after Dispose.
                return *(double*)m_pImpl;
            }
            set
            {
                *(double*)m_pImpl = value;
            }
        }

        public unsafe double Y
        {
            get
            {
                // Y is the second double, at offset 8.
                return *(double*)((byte*)m_pImpl + 8);
            }
            set
            {
                *(double*)((byte*)m_pImpl + 8) = value;
            }
        }

        public unsafe double Z
        {
            get
            {
                // Z is the third double, at offset 16.
                return *(double*)((byte*)m_pImpl + 16);
            }
            set
            {
                *(double*)((byte*)m_pImpl + 16) = value;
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
                // Frees the previous block only if owned, then stores value as borrowed, so
                // Dispose leaves it to whoever supplied it.
                Point3D* ptr = m_pImpl;
                if (ptr != null && !m_bSetNative)
                {
                    Module1.delete(ptr, 24uL);
                }
                m_pImpl = (Point3D*)value;
                m_bSetNative = true;
            }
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
