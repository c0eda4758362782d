using System;

namespace GARTEBEX {
namespace Imaging {
    /// <summary>
    /// The camera values past the first double, read and written through the native library.
    /// </summary>
    public partial class CDMCameraParametersWrapper
    {
        /// <summary>
        /// Every accessor passes m_pImpl to the native library and then calls GC.KeepAlive(this).
        /// This keeps the wrapper reachable until the native call returns; otherwise it could be
        /// collected, along with whatever its cleanup releases, while the pointer is still in use.
        /// </summary>
        public unsafe double focalLength_base_meters
        {
            get { double result = Module1.CameraParameters_focalLength_base_meters(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_focalLength_base_meters(m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double Magnification_ratio
        {
            get { double result = Module1.CameraParameters_Magnification_ratio(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_Magnification_ratio(m_pImpl, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// Sensor sizes in pixels are ints, while the pixel offsets below are doubles and can hold
        /// fractions.
        /// </summary>
        public unsafe int SensorWidth_pixels
        {
            get { int result = Module1.CameraParameters_SensorWidth_pixels(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_SensorWidth_pixels(m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe int SensorHeight_pixels
        {
            get { int result = Module1.CameraParameters_SensorHeight_pixels(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_SensorHeight_pixels(m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double SensorOffset_x_pixels
        {
            get { double result = Module1.CameraParameters_SensorOffset_x_pixels(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_SensorOffset_x_pixels(m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double SensorOffset_y_pixels
        {
            get { double result = Module1.CameraParameters_SensorOffset_y_pixels(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_SensorOffset_y_pixels(m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double SensorWidth_meters
        {
            get { double result = Module1.CameraParameters_SensorWidth_meters(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_SensorWidth_meters(m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double SensorHeight_meters
        {
            get { double result = Module1.CameraParameters_SensorHeight_meters(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_SensorHeight_meters(m_pImpl, value); GC.KeepAlive(this); }
        }

        public unsafe double SensorRoll_degrees
        {
            get { double result = Module1.CameraParameters_SensorRoll_degrees(m_pImpl); GC.KeepAlive(this); return result; }
            set { Module1.CameraParameters_SensorRoll_degrees(m_pImpl, value); GC.KeepAlive(this); }
        }

    }
}
}
