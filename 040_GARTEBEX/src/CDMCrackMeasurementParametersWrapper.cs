/*
 * Holds a 64-byte native crack-measurement settings block and forwards each setting to a Module1
 * accessor that takes the block pointer, keeping the wrapper reachable with GC.KeepAlive after
 * every call. The constructor allocates the block, hands it to Module1.cet and keeps the returned
 * pointer as owned. Releasing an owned block takes two steps, Module1.ReleaseCrackMeasurement and
 * then a 64-byte free, in both ReleaseNative and the Native setter. region is write-only and
 * copies an SVRoi's native struct by value into the block.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public class CDMCrackMeasurementParametersWrapper : System.IDisposable
    {
        /// <summary>
        /// Native block pointer; null after an owned release or if allocation returned null.
        /// </summary>
        unsafe GARTEBEX.CDM.CrackMeasurementParameters* m_pImpl;

        /// <summary>
        /// True once Native was assigned from outside; such a pointer is never released or freed
        /// here.
        /// </summary>
        bool m_bSetNative;

        public unsafe CDMCrackMeasurementParametersWrapper()
        {
            m_pImpl = (GARTEBEX.CDM.CrackMeasurementParameters*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CrackMeasurementParameters* ptr = null;
                    GARTEBEX.CDM.CrackMeasurementParameters* constructed;

                    // 64 bytes; the same size is used by every delete of this block.
                    GARTEBEX.CDM.CrackMeasurementParameters* allocated =
                        (GARTEBEX.CDM.CrackMeasurementParameters*)Module1.AllocateMemory((ulong)64);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.cet(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CrackMeasurementParameters*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        // Reached with initialized false only when cet throws; the raw block is
                        // freed and the exception continues.
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)64);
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
            GARTEBEX.CDM.CrackMeasurementParameters* native;
            GARTEBEX.CDM.CrackMeasurementParameters* current = m_pImpl;

            if (current != null)
            {
                native = current;
                if (!m_bSetNative)
                {
                    // The release call gets the pointer while its memory is still allocated;
                    // delete follows, and m_pImpl is cleared so a repeat call does nothing.
                    Module1.ReleaseCrackMeasurement(native);
                    Module1.delete((void*)native, (ulong)64);
                    m_pImpl = (GARTEBEX.CDM.CrackMeasurementParameters*)null;
                }
            }
        }

        /// <summary>
        /// A double passed through Module1.ces with no narrowing.
        /// </summary>
        public unsafe double crackSegmentDeviation
        {
            get
            {
                double returnValue = Module1.ces(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.ces(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An integer forwarded through Module1.cer; no bounds are checked here.
        /// </summary>
        public unsafe int crackSegmentPixelLength
        {
            get
            {
                int returnValue = Module1.cer(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cer(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Stays a double here, whereas the detection settings wrapper's property of the same name
        /// narrows to float.
        /// </summary>
        public unsafe double metersPerPixel
        {
            get
            {
                double returnValue = Module1.ceq(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.ceq(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A byte, so only 0 to 255 fit; an int 300 cast to byte in an unchecked context becomes 44
        /// before it gets here.
        /// </summary>
        public unsafe byte ID
        {
            get
            {
                byte returnValue = Module1.ceo(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.ceo(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwarded unchanged through Module1.cen; zero and negative values are not filtered.
        /// </summary>
        public unsafe int measurementProcessingTimeout
        {
            get
            {
                int returnValue = Module1.cen(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cen(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One-byte bool read and written through Module1.cem.
        /// </summary>
        public unsafe bool mergeSimilarCracksTogether
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cem(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cem(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Set-only: there is no getter, so the region cannot be read back through this wrapper.
        /// </summary>
        public unsafe SVRoi region
        {
            set
            {
                // Dereferences value.Native and passes the Roi struct by value, so a null value
                // throws and its native block must be live; later edits to that SVRoi do not reach
                // this call's copy.
                Module1.cel(m_pImpl, *(GARTEBEX.CDM.Roi*)value.Native);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One-byte bool through Module1.cek.
        /// </summary>
        public unsafe bool useJPEGStatisticsForNormalization
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cek(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cek(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One-byte bool through Module1.cej.
        /// </summary>
        public unsafe bool useLanczosForRobustMeasurement
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cej(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cej(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// One-byte bool through Module1.cei.
        /// </summary>
        public unsafe bool useRobustMeasurementAlgorithm
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cei(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cei(m_pImpl, value);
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
                GARTEBEX.CDM.CrackMeasurementParameters* native;
                GARTEBEX.CDM.CrackMeasurementParameters* current = m_pImpl;

                if (current != null)
                {
                    native = current;
                    if (!m_bSetNative)
                    {
                        // An owned block gets the same release-then-free sequence as
                        // ReleaseNative; a borrowed one is just replaced.
                        Module1.ReleaseCrackMeasurement(native);
                        Module1.delete((void*)native, (ulong)64);
                    }
                }

                m_pImpl = (GARTEBEX.CDM.CrackMeasurementParameters*)value;
                // Marks the assigned pointer as borrowed; this wrapper will not release or free
                // it.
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

            // Keeps the wrapper reachable until Dispose has finished.
            System.GC.KeepAlive(this);
        }
    }
}
}
