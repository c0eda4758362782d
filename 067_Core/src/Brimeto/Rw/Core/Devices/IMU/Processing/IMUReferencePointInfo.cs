/*
 * Holds one reference point: its coordinate, the offset that goes with it and a timestamp in
 * milliseconds of the IMU data. All three are set once by the constructor and only read
 * afterwards, since every setter is private.
 */
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    public class IMUReferencePointInfo
    {
        #region Properties

        private CoordinateOffset3D _offset;
        private Point3D _coordinate;

        /// <summary>
        ///  Height offset to instrument
        /// </summary>
        public CoordinateOffset3D Offset
        {
            get { return _offset; }
            private set { _offset = value; }
        }

        public Point3D Coordinate
        {
            get { return _coordinate; }
            private set { _coordinate = value; }
        }

        private int _timeStampMs;

        /// <summary>
        ///  the id of the ref point moveto in ms of the imu data
        /// </summary>
        public int TimeStampMs
        {
            get { return _timeStampMs; }
            private set { _timeStampMs = value; }
        }

        #endregion

        /// <summary>
        /// Stores the three arguments exactly as given, without any validation.
        /// </summary>
        public IMUReferencePointInfo(CoordinateOffset3D offset, Point3D coordinate, int timeStampMs)
        {
            Offset = offset;
            Coordinate = coordinate;
            TimeStampMs = timeStampMs;
        }
    }
}
