/*
 * Owns a 16-byte native Roi built in place, either from four ints or with ConstructRoi's defaults,
 * and exposes the int at offset 0 as X0. Ownership follows m_bSetNative: ReleaseNative frees owned
 * blocks, while pointers passed in through Native are never freed here.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using GARTEBEX.CDM;

namespace GARTEBEX.Imaging
{
    public class SVRoi : IDisposable
    {
        private unsafe Roi* m_pImpl;

        private bool m_bSetNative;

        public unsafe SVRoi(int x0, int y0, int x1, int y1)
        {
            m_pImpl = null;
            m_bSetNative = false;
            Roi* ptr = (Roi*)Module1.AllocateMemory(16uL);
            // value becomes true only when ConstructRoi returns, so if construction throws, the
            // finally block frees the 16 raw bytes before the exception moves on.
            bool value = false;
            Roi* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructRoi(ptr, x0, y0, x1, y1) : ((Roi*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 16uL);
                }
            }
            m_pImpl = m_pImpl2;
            m_bSetNative = false;
        }

        public unsafe SVRoi()
        {
            m_pImpl = null;
            m_bSetNative = false;
            Roi* ptr = (Roi*)Module1.AllocateMemory(16uL);
            bool value = false;
            Roi* m_pImpl2;
            try
            {
                m_pImpl2 = ((ptr != null) ? Module1.ConstructRoi(ptr) : ((Roi*)0));
                value = true;
            }
            finally
            {
                if (!value)
                {
                    Module1.delete(ptr, 16uL);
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
            Roi* ptr = m_pImpl;
            // Skips null and borrowed pointers; owned blocks are freed without a native release
            // call, and the field is cleared.
            if (ptr != null && !m_bSetNative)
            {
                Module1.delete(ptr, 16uL);
                m_pImpl = null;
            }
        }

        public unsafe int X0
        {
            get
            {
                // Reads and writes the int at offset 0 directly; both need a live, non-null
                // pointer.
                return *(int*)m_pImpl;
            }
            set
            {
                *(int*)m_pImpl = value;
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
                // The old block is freed only if owned; the new pointer is kept as borrowed.
                Roi* ptr = m_pImpl;
                if (ptr != null && !m_bSetNative)
                {
                    Module1.delete(ptr, 16uL);
                }
                m_pImpl = (Roi*)value;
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
