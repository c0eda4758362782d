/*
 * Holds a 128-byte native location struct, either copied in by the constructor or borrowed through
 * Native, and exposes the point at its start as a new SVPoint. An owned block is freed as plain
 * memory on Dispose or when Native is reassigned.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public partial class CDMOrthoCorrectedImageLocationWrapper : System.IDisposable
    {
        unsafe GARTEBEX.CDM.OrthoCorrectedImageLocation* m_pImpl;

        bool m_bSetNative;

        /// <summary>
        /// Copies a native location into a 128-byte block this wrapper owns.
        /// </summary>
        public unsafe CDMOrthoCorrectedImageLocationWrapper(GARTEBEX.CDM.OrthoCorrectedImageLocation value)
        {
            // No native constructor runs: the struct assignment below is the only initialization,
            // and the block is owned from the start.
            GARTEBEX.CDM.OrthoCorrectedImageLocation* native = (GARTEBEX.CDM.OrthoCorrectedImageLocation*)Module1.AllocateMemory((ulong)128);
            *native = value;
            m_pImpl = native;
            m_bSetNative = false;
        }

        unsafe void ReleaseNative()
        {
            GARTEBEX.CDM.OrthoCorrectedImageLocation* native = m_pImpl;

            // Freed as plain memory with no release call, then cleared so a second call does
            // nothing.
            if ((native != null) && !m_bSetNative)
            {
                Module1.delete((void*)native, (ulong)128);
                m_pImpl = (GARTEBEX.CDM.OrthoCorrectedImageLocation*)null;
            }
        }

        public unsafe SVPoint UpperLeft_Pixel
        {
            get
            {
                // Reads the Point2D at offset 0 and wraps a copy in a new SVPoint on each call.
                return new SVPoint(*(CDM.Point2D*)m_pImpl);
            }
        }

        public unsafe void* Native
        {
            get
            {
                return m_pImpl;
            }

            set
            {
                GARTEBEX.CDM.OrthoCorrectedImageLocation* native = m_pImpl;

                // Frees the current block only if this wrapper owns it, then adopts the new
                // pointer as borrowed.
                if ((native != null) && !m_bSetNative)
                {
                    Module1.delete((void*)native, (ulong)128);
                }

                m_pImpl = (GARTEBEX.CDM.OrthoCorrectedImageLocation*)value;
                m_bSetNative = true;
            }
        }

        /// <summary>
        /// disposing is ignored; both paths run ReleaseNative.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            ReleaseNative();
        }

        public void Dispose()
        {
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
            }

            System.GC.KeepAlive(this);
        }
    }
}
}
