using System;

namespace GARTEBEX {
namespace Imaging {
    /// <summary>
    /// The empty location block the correction fills in, and its corners in surveyor coordinates.
    /// </summary>
    public partial class CDMOrthoCorrectedImageLocationWrapper
    {
        public unsafe CDMOrthoCorrectedImageLocationWrapper()
        {
            GARTEBEX.CDM.OrthoCorrectedImageLocation* native = (GARTEBEX.CDM.OrthoCorrectedImageLocation*)Module1.AllocateMemory((ulong)128);
            *native = default(GARTEBEX.CDM.OrthoCorrectedImageLocation);
            m_pImpl = native;
            m_bSetNative = false;
        }

        /// <summary>
        /// The point inside the native block, borrowed: it lives as long as this wrapper.
        /// </summary>
        public unsafe SVPoint3D UpperLeft_Surveyor
        {
            get
            {
                var point = new SVPoint3D();
                point.Native = Module1.OrthoCorrectedImageLocation_UpperLeft_Surveyor(m_pImpl);
                GC.KeepAlive(this);
                return point;
            }
        }

        /// <summary>
        /// The point inside the native block, borrowed: it lives as long as this wrapper.
        /// </summary>
        public unsafe SVPoint3D UpperRight_Surveyor
        {
            get
            {
                var point = new SVPoint3D();
                point.Native = Module1.OrthoCorrectedImageLocation_UpperRight_Surveyor(m_pImpl);
                GC.KeepAlive(this);
                return point;
            }
        }

        /// <summary>
        /// The point inside the native block, borrowed: it lives as long as this wrapper.
        /// </summary>
        public unsafe SVPoint3D LowerLeft_Surveyor
        {
            get
            {
                var point = new SVPoint3D();
                point.Native = Module1.OrthoCorrectedImageLocation_LowerLeft_Surveyor(m_pImpl);
                GC.KeepAlive(this);
                return point;
            }
        }

        /// <summary>
        /// The point inside the native block, borrowed: it lives as long as this wrapper.
        /// </summary>
        public unsafe SVPoint3D LowerRight_Surveyor
        {
            get
            {
                var point = new SVPoint3D();
                point.Native = Module1.OrthoCorrectedImageLocation_LowerRight_Surveyor(m_pImpl);
                GC.KeepAlive(this);
                return point;
            }
        }

    }
}
}
