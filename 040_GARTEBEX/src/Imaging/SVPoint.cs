/*
 * Holds an 8-byte native Point2D whose two floats are read and written directly at offsets 0 and
 * 4. The block is filled in one of three ways: from two floats through ConstructPoint2D, by
 * copying a Point2D value, or with ConstructPoint2D's defaults. m_bSetNative marks pointers
 * adopted through Native, which ReleaseNative and the Native setter never free. Owned blocks are
 * freed without calling any native release routine.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public class SVPoint : IDisposable
    {
        /// <summary>
        /// Null if allocation returned null or after ReleaseNative has run.
        /// </summary>
        private unsafe Point2D* m_pImpl;

        private bool m_bSetNative;

        public unsafe SVPoint(float x, float y)
        {
            m_pImpl = null;
            m_bSetNative = false;
            Point2D* ptr = (Point2D*)Module1.AllocateMemory(8uL);
            // value is set only after ConstructPoint2D returns; a throw leaves it false, and the
            // finally block frees the 8 bytes before the exception leaves.
            bool value = false;
            Point2D* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructPoint2D(ptr, x, y) : ((Point2D*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 8uL);
                }
            }
            m_pImpl = m_pImpl2;
            m_bSetNative = false;
        }

        /// <summary>
        /// Copies a native point into a block this wrapper owns.
        /// </summary>
        public unsafe SVPoint(Point2D value)
        {
            // No in-place constructor runs here; the 8 bytes are filled by plain struct
            // assignment, and the block starts out owned.
            Point2D* ptr = (Point2D*)Module1.AllocateMemory(8uL);
            *ptr = value;
            m_pImpl = ptr;
            m_bSetNative = false;
        }

        public unsafe SVPoint()
        {
            m_pImpl = null;
            m_bSetNative = false;
            Point2D* ptr = (Point2D*)Module1.AllocateMemory(8uL);
            bool value = false;
            Point2D* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructPoint2D(ptr) : ((Point2D*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 8uL);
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
            Point2D* ptr = m_pImpl;
            // Frees only the 8 bytes, with no native release call; null or borrowed pointers are
            // skipped, and the field is cleared afterward.
            if (ptr != null && !m_bSetNative)
            {
                Module1.delete(ptr, 8uL);
                m_pImpl = null;
            }
        }

        public unsafe float X
        {
            get
            {
                // X is the float at offset 0, so SVPoint(1.5f, -2f) reads 1.5 here and -2 through
                // Y; both accessors need a live, non-null pointer.
                return *(float*)m_pImpl;
            }
            set
            {
                *(float*)m_pImpl = value;
            }
        }

        public unsafe float Y
        {
            get
            {
                // Y is the second float of the native struct, at offset 4.
                return *(float*)((byte*)m_pImpl + 4);
            }
            set
            {
                *(float*)((byte*)m_pImpl + 4) = value;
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
                // The old block is freed only if owned; the new pointer is stored as borrowed, so
                // this wrapper will never free it.
                Point2D* ptr = m_pImpl;
                if (ptr != null && !m_bSetNative)
                {
                    Module1.delete(ptr, 8uL);
                }
                m_pImpl = (Point2D*)value;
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
