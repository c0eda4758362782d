/*
 * Owns or borrows one 128-byte native acquisition block and exposes its first double as a
 * property. The constructor allocates the block, passes it to Module1.CloneAcquisition and keeps
 * the returned pointer as owned. Assigning Native swaps in an outside pointer and marks it
 * borrowed. Dispose runs ReleaseNative, which for an owned block calls Module1.ReleaseAcquisition
 * and then frees the 128 bytes; the Native setter uses the same release-then-free order.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public class CDMAquisitionWrapper : System.IDisposable
    {
        /// <summary>
        /// Native block pointer; null after an owned block is released, or when AllocateMemory
        /// returned null.
        /// </summary>
        unsafe GARTEBEX.CDM.Acquisition* m_pImpl;

        /// <summary>
        /// True once Native was assigned from outside; the wrapper then neither releases nor frees
        /// the pointer.
        /// </summary>
        bool m_bSetNative;

        public unsafe CDMAquisitionWrapper()
        {
            m_pImpl = (GARTEBEX.CDM.Acquisition*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.Acquisition* ptr = null;
                    GARTEBEX.CDM.Acquisition* constructed;

                    // The 128 here must match the size passed to every delete of this block.
                    GARTEBEX.CDM.Acquisition* allocated = (GARTEBEX.CDM.Acquisition*)Module1.AllocateMemory((ulong)128);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.CloneAcquisition(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.Acquisition*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        // initialized stays false only if CloneAcquisition throws; the raw block
                        // is then freed here and the exception carries on, so no half-built block
                        // is left behind.
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)128);
                        }
                    }
                    ptr = constructed;
                    m_pImpl = ptr;
                }
                m_bSetNative = false;
            }
        }

        unsafe void ReleaseNative()
        {
            GARTEBEX.CDM.Acquisition* native;
            GARTEBEX.CDM.Acquisition* current = m_pImpl;

            if (current != null)
            {
                native = current;
                // A borrowed pointer is left untouched; m_pImpl is cleared only after an owned
                // block is freed, so a second call does nothing.
                if (!m_bSetNative)
                {
                    Module1.ReleaseAcquisition(native);
                    Module1.delete((void*)native, (ulong)128);
                    m_pImpl = (GARTEBEX.CDM.Acquisition*)null;
                }
            }
        }

        public unsafe double HorizontalAngle_Degrees
        {
            get
            {
                // Reads the first 8 bytes of the block as a double, so m_pImpl must point at a
                // live block.
                return*(double*)m_pImpl;
            }

            set
            {
                *(double*)m_pImpl = value;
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
                GARTEBEX.CDM.Acquisition* native;
                GARTEBEX.CDM.Acquisition* current = m_pImpl;

                if (current != null)
                {
                    native = current;
                    // The old block is released and freed only if owned; a borrowed old pointer is
                    // simply dropped.
                    if (!m_bSetNative)
                    {
                        Module1.ReleaseAcquisition(native);
                        Module1.delete((void*)native, (ulong)128);
                    }
                }

                // From here on, the new pointer is never released or freed by this wrapper.
                m_pImpl = (GARTEBEX.CDM.Acquisition*)value;
                m_bSetNative = true;
            }
        }

        /// <summary>
        /// disposing is not read; both paths do the same release.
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

            // Keeps this object reachable until Dispose has finished.
            System.GC.KeepAlive(this);
        }
    }
}
}
