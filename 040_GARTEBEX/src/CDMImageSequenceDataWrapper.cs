/*
 * Manages a 504-byte native image-sequence block and lets callers read or replace the location
 * stored at its start. The constructor allocates the block, passes it to
 * Module1.CloneImageSequenceData and keeps the result as owned. Location's getter copies the
 * struct at offset 0 into a new CDMOrthoCorrectedImageLocationWrapper, while its setter passes
 * that wrapper's native pointer and this block's pointer to Module1.azx. Owned blocks are released
 * with Module1.ReleaseImageSequenceData and then freed.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public class CDMImageSequenceDataWrapper : System.IDisposable
    {
        unsafe GARTEBEX.CDM.ImageSequenceData* m_pImpl;

        bool m_bSetNative;

        public unsafe CDMImageSequenceDataWrapper()
        {
            m_pImpl = (GARTEBEX.CDM.ImageSequenceData*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.ImageSequenceData* ptr = null;
                    GARTEBEX.CDM.ImageSequenceData* constructed;

                    // 504 bytes, matching every delete of this block.
                    GARTEBEX.CDM.ImageSequenceData* allocated = (GARTEBEX.CDM.ImageSequenceData*)Module1.AllocateMemory((ulong)504);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.CloneImageSequenceData(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.ImageSequenceData*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        // Frees the raw block when CloneImageSequenceData threw before initialized
                        // was set.
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)504);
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
            GARTEBEX.CDM.ImageSequenceData* native;
            GARTEBEX.CDM.ImageSequenceData* current = m_pImpl;

            if (current != null)
            {
                native = current;
                if (!m_bSetNative)
                {
                    // Release comes before the free; clearing m_pImpl afterwards makes repeated
                    // Dispose calls do nothing.
                    Module1.ReleaseImageSequenceData(native);
                    Module1.delete((void*)native, (ulong)504);
                    m_pImpl = (GARTEBEX.CDM.ImageSequenceData*)null;
                }
            }
        }

        public unsafe CDMOrthoCorrectedImageLocationWrapper Location
        {
            get
            {
                // Copies the struct at offset 0 into a new 128-byte block owned by the returned
                // wrapper; edits to that wrapper do not touch this block, and the caller should
                // Dispose it.
                return new CDMOrthoCorrectedImageLocationWrapper(*(CDM.OrthoCorrectedImageLocation*)m_pImpl);
            }

            set
            {
                // The value's pointer goes first and this block's second, both viewed as location
                // structs.
                Module1.azx((CDM.OrthoCorrectedImageLocation*)value.Native,
                    (CDM.OrthoCorrectedImageLocation*)m_pImpl);
                System.GC.KeepAlive(this);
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
                GARTEBEX.CDM.ImageSequenceData* native;
                GARTEBEX.CDM.ImageSequenceData* current = m_pImpl;

                if (current != null)
                {
                    native = current;
                    if (!m_bSetNative)
                    {
                        // An owned block is released and freed before the swap; a borrowed one is
                        // simply replaced.
                        Module1.ReleaseImageSequenceData(native);
                        Module1.delete((void*)native, (ulong)504);
                    }
                }

                m_pImpl = (GARTEBEX.CDM.ImageSequenceData*)value;
                // Borrowed from here on: ReleaseNative will not release or free it.
                m_bSetNative = true;
            }
        }

        /// <summary>
        /// disposing is not read; the release is the same either way.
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
