/*
 * Wraps a 72-byte native camera-parameter block that is either built here or borrowed through
 * Native. Both constructors allocate the block and pass it to Module1.ceu, one with the nine
 * sensor and lens values, the other with none, and keep the returned pointer as owned. Releasing
 * an owned block only frees the 72 bytes, with no separate release call before it.
 * focalLength_actual_meters reads and writes the first double of the block directly in memory.
 */
using System;
namespace GARTEBEX {
namespace Imaging {
    public partial class CDMCameraParametersWrapper : System.IDisposable
    {
        /// <summary>
        /// Native block pointer; null after an owned block is freed or if allocation returned null.
        /// </summary>
        unsafe GARTEBEX.CDM.CameraParameters* m_pImpl;

        /// <summary>
        /// Set by the Native setter; when true, the pointer belongs to someone else and is never
        /// freed here.
        /// </summary>
        bool m_bSetNative;

        /// <summary>
        /// The nine values are forwarded unchanged and in the same order to Module1.ceu; nothing is
        /// checked or converted here.
        /// </summary>
        public unsafe CDMCameraParametersWrapper(double focalLength_base_meters,
            double individualPixel_height_meters, double individualPixel_width_meters, int sensorWidth_pixels,
            int sensorHeight_pixels, double sensorRotation_degrees, double sensorOffset_x_pixels,
            double sensorOffset_y_pixels, double magnification)
        {
            m_pImpl = (GARTEBEX.CDM.CameraParameters*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CameraParameters* ptr = null;
                    GARTEBEX.CDM.CameraParameters* constructed;

                    // 72 bytes; the same size is passed to every delete of this block.
                    GARTEBEX.CDM.CameraParameters* allocated = (GARTEBEX.CDM.CameraParameters*)Module1.AllocateMemory((ulong)72);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            constructed = Module1.ceu(allocated, focalLength_base_meters, individualPixel_height_meters,
                                individualPixel_width_meters, sensorWidth_pixels, sensorHeight_pixels,
                                sensorRotation_degrees, sensorOffset_x_pixels, sensorOffset_y_pixels, magnification);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CameraParameters*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        // If ceu throws, initialized is still false and the unconstructed block is
                        // freed before the exception leaves the constructor.
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)72);
                        }
                    }
                    ptr = constructed;
                    // A null allocation leaves m_pImpl null, since constructed is null in that
                    // branch.
                    m_pImpl = ptr;
                }
                m_bSetNative = false;
            }
        }

        public unsafe CDMCameraParametersWrapper()
        {
            m_pImpl = (GARTEBEX.CDM.CameraParameters*)null;
            {
                m_bSetNative = false;
                {
                    GARTEBEX.CDM.CameraParameters* ptr = null;
                    GARTEBEX.CDM.CameraParameters* constructed;

                    GARTEBEX.CDM.CameraParameters* allocated = (GARTEBEX.CDM.CameraParameters*)Module1.AllocateMemory((ulong)72);
                    bool initialized = false;
                    try
                    {
                        if (allocated != null)
                        {
                            // Same allocation and cleanup as the other constructor; only the call
                            // to ceu takes no values.
                            constructed = Module1.ceu(allocated);
                            initialized = true;
                        }
                        else
                        {
                            constructed = (GARTEBEX.CDM.CameraParameters*)null;
                            initialized = true;
                        }
                    }
                    finally
                    {
                        if (!initialized)
                        {
                            Module1.delete((void*)allocated, (ulong)72);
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
            GARTEBEX.CDM.CameraParameters* native = m_pImpl;

            // An owned block is freed and m_pImpl cleared, so repeat calls do nothing; a borrowed
            // pointer is kept as is.
            if ((native != null) && !m_bSetNative)
            {
                Module1.delete((void*)native, (ulong)72);
                m_pImpl = (GARTEBEX.CDM.CameraParameters*)null;
            }
        }

        public unsafe double focalLength_actual_meters
        {
            get
            {
                // Reads offset 0 of the block as a double; the setter writes the same 8 bytes, so
                // a set is seen by the next get.
                return*(double*)m_pImpl;
            }

            set
            {
                {
                    *(double*)m_pImpl = value;
                }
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
                // Frees the current block only when this wrapper owns it, before taking the new
                // pointer.
                GARTEBEX.CDM.CameraParameters* native = m_pImpl;

                if ((native != null) && !m_bSetNative)
                {
                    Module1.delete((void*)native, (ulong)72);
                }

                m_pImpl = (GARTEBEX.CDM.CameraParameters*)value;
                // Marks the new pointer as borrowed so ReleaseNative and later Native sets leave
                // it alone.
                m_bSetNative = true;
            }
        }

        /// <summary>
        /// disposing is ignored; the same release runs either way.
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

            // Keeps this object reachable until the release and SuppressFinalize are done.
            System.GC.KeepAlive(this);
        }
    }
}
}
