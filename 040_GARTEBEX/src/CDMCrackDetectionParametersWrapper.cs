/*
 * Exposes a 40-byte native crack-detection settings block through typed properties, each
 * forwarding to a Module1 accessor pair that takes the block pointer. Both constructors allocate
 * the block and pass it to Module1.CloneCrackDetectionParameters; the two-argument one then writes
 * metersPerPixel and detectionSensitivity through the same cfo and cfn setters the properties use.
 * Each accessor call is followed by GC.KeepAlive(this) so the wrapper stays reachable until the
 * native call returns. Owned blocks are freed as plain 40-byte memory, while Native swaps in a
 * borrowed pointer that the wrapper never frees.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public class CDMCrackDetectionParametersWrapper : System.IDisposable
    {
        /// <summary>
        /// Native settings block; null after an owned block is freed or if allocation returned
        /// null.
        /// </summary>
        unsafe GARTEBEX.CDM.CrackDetectionParameters* m_pImpl;

        /// <summary>
        /// True after Native was assigned; the pointer is then borrowed and never freed here.
        /// </summary>
        bool m_bSetNative;

        /// <summary>
        /// metersPerPixel is narrowed to float before it reaches the block, for example 0.1 is
        /// passed on as 0.100000001490116.
        /// </summary>
        public unsafe CDMCrackDetectionParametersWrapper(double metersPerPixel, int detectionSensitivity)
        {
            m_pImpl = (GARTEBEX.CDM.CrackDetectionParameters*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CrackDetectionParameters* ptr = null;
                    GARTEBEX.CDM.CrackDetectionParameters* constructed;

                    // 40 bytes, matching every delete of this block.
                    GARTEBEX.CDM.CrackDetectionParameters* allocated = (GARTEBEX.CDM.CrackDetectionParameters*)Module1.AllocateMemory((ulong)40);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.CloneCrackDetectionParameters(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CrackDetectionParameters*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        // Frees the raw block only when CloneCrackDetectionParameters threw, which
                        // leaves initialized false.
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)40);
                        }
                    }

                    ptr = constructed;
                    m_pImpl = ptr;
                }
                m_bSetNative = false;
                // These writes run only after m_pImpl holds the built block, and use the same
                // float narrowing as the metersPerPixel setter.
                Module1.cfo(m_pImpl, (float)metersPerPixel);
                System.GC.KeepAlive(this);
                Module1.cfn(m_pImpl, detectionSensitivity);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Leaves every setting as CloneCrackDetectionParameters produced it.
        /// </summary>
        public unsafe CDMCrackDetectionParametersWrapper()
        {
            m_pImpl = (GARTEBEX.CDM.CrackDetectionParameters*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CrackDetectionParameters* ptr = null;
                    GARTEBEX.CDM.CrackDetectionParameters* constructed;

                    GARTEBEX.CDM.CrackDetectionParameters* allocated = (GARTEBEX.CDM.CrackDetectionParameters*)Module1.AllocateMemory((ulong)40);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.CloneCrackDetectionParameters(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CrackDetectionParameters*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)40);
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
            GARTEBEX.CDM.CrackDetectionParameters* native = m_pImpl;

            // Only an owned block is freed; m_pImpl is cleared afterwards so calling again does
            // nothing.
            if ((native != null) && !m_bSetNative)
            {
                Module1.delete((void*)native, (ulong)40);
                m_pImpl = (GARTEBEX.CDM.CrackDetectionParameters*)null;
            }
        }

        public unsafe double metersPerPixel
        {
            get
            {
                // Reads through Module1.cfo; KeepAlive holds the wrapper until the native read has
                // returned.
                double returnValue = Module1.cfo(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                // The setter passes a float, so precision beyond float is lost before the native
                // side sees the value: 1.23456789012 arrives as about 1.2345679.
                Module1.cfo(m_pImpl, (float)value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Passed to and read from Module1.cfn unchanged; no range is enforced here.
        /// </summary>
        public unsafe int detectionSensitivity
        {
            get
            {
                int returnValue = Module1.cfn(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cfn(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwarded unchanged through Module1.cfm; neither its range nor any link to
        /// useLowLightMode is checked here.
        /// </summary>
        public unsafe int lowLightMode_averageFilterSize
        {
            get
            {
                int returnValue = Module1.cfm(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cfm(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Forwarded unchanged through Module1.cfl, with no range check.
        /// </summary>
        public unsafe int lowLightMode_dilationFilterSize
        {
            get
            {
                int returnValue = Module1.cfl(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cfl(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe bool useLowLightMode
        {
            // MarshalAs U1 makes the bool cross as a single byte in both directions.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cfk(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cfk(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read and written through Module1.cfj, one byte each way.
        /// </summary>
        public unsafe bool reuseGaborFilters
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cfj(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cfj(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read and written through Module1.cfi, one byte each way.
        /// </summary>
        public unsafe bool disableTracing
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cfi(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cfi(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read and written through Module1.cfh, one byte each way.
        /// </summary>
        public unsafe bool ApplyGaborFiltersTwice
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cfh(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cfh(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read and written through Module1.cfg, one byte each way.
        /// </summary>
        public unsafe bool UseHessianDetection
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cfg(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cfg(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An integer passed straight through Module1.cff; values such as 0 or negatives are not
        /// filtered here.
        /// </summary>
        public unsafe int UserDefinedDownsampling
        {
            get
            {
                int returnValue = Module1.cff(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cff(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Read and written through Module1.cfe, one byte each way.
        /// </summary>
        public unsafe bool UseLengthFiltering
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                bool returnValue = Module1.cfe(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                Module1.cfe(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Already a float, so unlike metersPerPixel no narrowing happens on set.
        /// </summary>
        public unsafe float LengthFilteringThreshold
        {
            get
            {
                float returnValue = Module1.cfd(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cfd(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// An int threshold, unlike the float LengthFilteringThreshold; forwarded unchanged through
        /// Module1.cfc.
        /// </summary>
        public unsafe int AreaFilteringThreshold
        {
            get
            {
                int returnValue = Module1.cfc(m_pImpl);
                System.GC.KeepAlive(this);
                return returnValue;
            }

            set
            {
                Module1.cfc(m_pImpl, value);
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
                // An owned block is freed first; its pointer is overwritten right after, so it is
                // not cleared.
                GARTEBEX.CDM.CrackDetectionParameters* native = m_pImpl;

                if ((native != null) && !m_bSetNative)
                {
                    Module1.delete((void*)native, (ulong)40);
                }

                m_pImpl = (GARTEBEX.CDM.CrackDetectionParameters*)value;
                // From now on ReleaseNative leaves the pointer alone; the caller keeps ownership
                // of what it assigned.
                m_bSetNative = true;
            }
        }

        /// <summary>
        /// disposing is not consulted; both paths call ReleaseNative.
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

            // Keeps the wrapper reachable until Dispose has completed.
            System.GC.KeepAlive(this);
        }
    }
}
}
