/*
 * Wraps a 32-byte native point block that can be built from X, Y, Z and a flag, from two angles
 * and a distance, or with defaults, each through an overload of Module1.cfb. The angle and
 * distance setters go through Module1 functions, while SlopeDistance_Meters and X both read the
 * same first double of the block and X writes it directly. Owned blocks are freed as plain 32-byte
 * memory; Native can substitute a borrowed pointer that the wrapper then never frees.
 * CDMPlaneWrapper passes these blocks' pointers when building a plane from three points.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public class CDMPointWrapper : System.IDisposable
    {
        unsafe GARTEBEX.CDM.CDMPoint* m_pImpl;

        bool m_bSetNative;

        /// <summary>
        /// All four values go unchanged to the five-argument Module1.cfb overload.
        /// </summary>
        public unsafe CDMPointWrapper(double X, double Y, double Z, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isBellerioBrimetoCoordinates)
        {
            m_pImpl = (GARTEBEX.CDM.CDMPoint*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CDMPoint* ptr = null;
                    GARTEBEX.CDM.CDMPoint* constructed;

                    // 32 bytes; every delete of this block uses the same size.
                    GARTEBEX.CDM.CDMPoint* allocated = (GARTEBEX.CDM.CDMPoint*)Module1.AllocateMemory((ulong)32);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.cfb(allocated, X, Y, Z, isBellerioBrimetoCoordinates);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CDMPoint*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        // Reached with initialized false only when cfb threw; the raw block is
                        // freed before the exception leaves.
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)32);
                        }
                    }
                    ptr = constructed;
                    m_pImpl = ptr;
                }
                m_bSetNative = false;
            }
        }

        /// <summary>
        /// Three doubles select a different cfb overload; no conversion between angles and
        /// coordinates happens in this class.
        /// </summary>
        public unsafe CDMPointWrapper(double horizontalAngle, double verticalAngle, double slopeDistance)
        {
            m_pImpl = (GARTEBEX.CDM.CDMPoint*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CDMPoint* ptr = null;
                    GARTEBEX.CDM.CDMPoint* constructed;

                    GARTEBEX.CDM.CDMPoint* allocated = (GARTEBEX.CDM.CDMPoint*)Module1.AllocateMemory((ulong)32);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.cfb(allocated, horizontalAngle, verticalAngle, slopeDistance);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CDMPoint*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)32);
                        }
                    }
                    ptr = constructed;
                    m_pImpl = ptr;
                }
                m_bSetNative = false;
            }
        }

        /// <summary>
        /// cfb gets only the block here.
        /// </summary>
        public unsafe CDMPointWrapper()
        {
            m_pImpl = (GARTEBEX.CDM.CDMPoint*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CDMPoint* ptr = null;
                    GARTEBEX.CDM.CDMPoint* constructed;

                    GARTEBEX.CDM.CDMPoint* allocated = (GARTEBEX.CDM.CDMPoint*)Module1.AllocateMemory((ulong)32);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.cfb(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CDMPoint*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)32);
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
            GARTEBEX.CDM.CDMPoint* native = m_pImpl;

            // Frees and clears only an owned block, so a second call does nothing.
            if ((native != null) && !m_bSetNative)
            {
                Module1.delete((void*)native, (ulong)32);
                m_pImpl = (GARTEBEX.CDM.CDMPoint*)null;
            }
        }

        /// <summary>
        /// Set-only; the value goes to Module1.SetCdmPointWeight and cannot be read back through
        /// this wrapper.
        /// </summary>
        public unsafe double HorizontalAngle_Degrees
        {
            set
            {
                Module1.SetCdmPointWeight(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Set-only, through Module1.SetCdmPointValue.
        /// </summary>
        public unsafe double VerticalAngle_Degrees
        {
            set
            {
                Module1.SetCdmPointValue(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe double SlopeDistance_Meters
        {
            get
            {
                // Reads offset 0 directly, the same 8 bytes the X getter returns, while the setter
                // goes through Module1.SetCdmPointCoordinate instead.
                return*(double*)m_pImpl;
            }

            set
            {
                Module1.SetCdmPointCoordinate(m_pImpl, value);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe double X
        {
            get
            {
                // Shares offset 0 with SlopeDistance_Meters; setting X to 2.5 writes those bytes
                // directly, so a following SlopeDistance_Meters get returns 2.5.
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
                GARTEBEX.CDM.CDMPoint* native = m_pImpl;

                // Frees the old block only when owned; the caller keeps ownership of the assigned
                // pointer.
                if ((native != null) && !m_bSetNative)
                {
                    Module1.delete((void*)native, (ulong)32);
                }

                m_pImpl = (GARTEBEX.CDM.CDMPoint*)value;
                // Marks the pointer as borrowed so ReleaseNative leaves it alone.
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
