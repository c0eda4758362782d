/*
 * Wraps a 40-byte native plane block that can be built from three point wrappers, from four
 * coefficients and a flag, or with defaults. All three constructors allocate the block and pass it
 * to an overload of Module1.cex, freeing it again if that call throws, and keep the returned
 * pointer as owned. CoefficientA reads and writes the first double of the block directly. Owned
 * blocks are freed as plain memory on Dispose, and Native can swap in a borrowed pointer that is
 * never freed here.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public class CDMPlaneWrapper : System.IDisposable
    {
        /// <summary>
        /// Protected, so subclasses can reach the block directly; any that replace it must keep
        /// m_bSetNative in step, or ReleaseNative frees the wrong thing.
        /// </summary>
        protected unsafe GARTEBEX.CDM.Plane* m_pImpl;

        /// <summary>
        /// False means ReleaseNative frees m_pImpl as a 40-byte block; true means it is left alone.
        /// </summary>
        protected bool m_bSetNative;

        /// <summary>
        /// Only the points' Native pointers are passed; each point stays owned by its own wrapper
        /// and must still be live during the call.
        /// </summary>
        public unsafe CDMPlaneWrapper(CDMPointWrapper A, CDMPointWrapper B, CDMPointWrapper C)
        {
            m_pImpl = (GARTEBEX.CDM.Plane*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.Plane* ptr = null;
                    GARTEBEX.CDM.Plane* constructed;

                    // 40 bytes; every delete of this block uses the same size.
                    GARTEBEX.CDM.Plane* allocated = (GARTEBEX.CDM.Plane*)Module1.AllocateMemory((ulong)40);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.cex(allocated, (GARTEBEX.CDM.CDMPoint*)A.Native,
                                (GARTEBEX.CDM.CDMPoint*)B.Native, (GARTEBEX.CDM.CDMPoint*)C.Native);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.Plane*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        // initialized is false here only when cex threw, so the raw block is freed
                        // and the exception continues.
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

        /// <summary>
        /// A, B, C, D and the flag reach Module1.cex unchanged.
        /// </summary>
        public unsafe CDMPlaneWrapper(double A, double B, double C, double D,
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isSurveyorCoordinates)
        {
            m_pImpl = (GARTEBEX.CDM.Plane*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.Plane* ptr = null;
                    GARTEBEX.CDM.Plane* constructed;

                    GARTEBEX.CDM.Plane* allocated = (GARTEBEX.CDM.Plane*)Module1.AllocateMemory((ulong)40);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.cex(allocated, A, B, C, D, isSurveyorCoordinates);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.Plane*)null;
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

        /// <summary>
        /// Default form: cex receives only the block.
        /// </summary>
        public unsafe CDMPlaneWrapper()
        {
            m_pImpl = (GARTEBEX.CDM.Plane*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.Plane* ptr = null;
                    GARTEBEX.CDM.Plane* constructed;

                    GARTEBEX.CDM.Plane* allocated = (GARTEBEX.CDM.Plane*)Module1.AllocateMemory((ulong)40);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.cex(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.Plane*)null;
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
            GARTEBEX.CDM.Plane* native = m_pImpl;

            // A null or borrowed pointer is left untouched; an owned one is freed and cleared so a
            // repeat call does nothing.
            if ((native != null) && !m_bSetNative)
            {
                Module1.delete((void*)native, (ulong)40);
                m_pImpl = (GARTEBEX.CDM.Plane*)null;
            }
        }

        public unsafe double CoefficientA
        {
            get
            {
                // Offset 0 read as a double; the setter writes the same 8 bytes without going
                // through Module1.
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
                GARTEBEX.CDM.Plane* native = m_pImpl;

                // Frees the old block only when owned; the pointer is then overwritten rather than
                // cleared.
                if ((native != null) && !m_bSetNative)
                {
                    Module1.delete((void*)native, (ulong)40);
                }

                m_pImpl = (GARTEBEX.CDM.Plane*)value;
                // The assigned pointer is now borrowed and will not be freed by this wrapper.
                m_bSetNative = true;
            }
        }

        /// <summary>
        /// disposing is not consulted; both paths run ReleaseNative.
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
