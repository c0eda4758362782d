/*
 * Pairs a measured point's type, number, timestamp and raw odometer with the IMU sample taken
 * there. It exposes that sample's position, direction vectors, angles and odometer through
 * read-only properties. All fields are readonly, so a point never changes after construction.
 * Equality and hashing use only type, point number, timestamp and raw odometer, so two points with
 * different IMU samples or codes still compare equal.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    public sealed class MeasuredImuPoint : IEquatable<MeasuredImuPoint>
    {
        #region Properties

        private readonly MeasurementPointType _type;
        private readonly string _pointNo;
        private readonly int _timestampMs;
        private readonly int _odometerRaw;
        private readonly TrolleyIMUDataPoint _imuData;
        private readonly string _code;
        private readonly Side _heightReference;
        private readonly Side _positionReference;

        #endregion

        public string Code => _code;
        public MeasurementPointType Type => _type;
        public string PointNo => _pointNo;
        public int TimestampMs => _timestampMs;
        public int OdometerRaw => _odometerRaw;

        /// <summary>
        /// meters since moveto
        /// </summary>
        public double Odometer => _imuData.UnmodifiedOdometer;
        public Point3D LeftRailInnerEdge => _imuData.Position;
        public Vector3D DirectionForward => _imuData.Forward;
        public Vector3D DirectionRight => _imuData.Right;
        public Vector3D DirectionUp => _imuData.Up;
        public TrolleyIMUDataPoint IMUData => _imuData;
        public double Roll => _imuData.Roll;
        public double Pitch => _imuData.Pitch;
        public double Yaw => _imuData.Yaw;

        /// <summary>
        /// Set only by the longer constructor; the shorter one leaves both at the default Side
        /// value.
        /// </summary>
        internal Side HeightReference => _heightReference;
        internal Side PositionReference => _positionReference;

        #region Constructors

        public MeasuredImuPoint(MeasurementPointType type, string pointNo, int timestampMs, int odometerRaw, TrolleyIMUDataPoint imuData)
        {
            // Both constructors reject a null or empty point number and a null IMU sample before
            // storing anything.
            if (string.IsNullOrEmpty(pointNo)) throw new ArgumentException("Expected a non-empty point no.");
            if (imuData == null) throw new ArgumentNullException("IMUDataPoint is null.");

            _type = type;
            _pointNo = pointNo;
            _timestampMs = timestampMs;
            _odometerRaw = odometerRaw;
            _imuData = imuData;
            _code = null;
        }

        public MeasuredImuPoint(MeasurementPointType type, string pointNo, int timestampMs, int odometerRaw, TrolleyIMUDataPoint imuData, string code, Side heightReference, Side positionReference)
        {
            if (string.IsNullOrEmpty(pointNo)) throw new ArgumentException("Expected a non-empty point no.");
            if (imuData == null) throw new ArgumentNullException("IMUDataPoint is null.");

            _type = type;
            _pointNo = pointNo;
            _timestampMs = timestampMs;
            _odometerRaw = odometerRaw;
            _imuData = imuData;
            _code = code;
            _heightReference = heightReference;
            _positionReference = positionReference;
        }

        #endregion

        #region Equality and Printing

        /// <summary>
        /// == null here is a reference check, since the class defines no operator; string.Equals
        /// compares ordinally and accepts null point numbers.
        /// </summary>
        public bool Equals(MeasuredImuPoint other)
        {
            if (other == null) return false;
            return _type == other._type && string.Equals(_pointNo, other._pointNo) && _timestampMs == other._timestampMs && _odometerRaw == other._odometerRaw;
        }

        public override bool Equals(object obj)
        {
            // The as cast yields null for any other type, so such objects compare unequal.
            return Equals(obj as MeasuredImuPoint);
        }

        public override int GetHashCode()
        {
            // Unchecked lets the multiplications wrap on overflow; the hash uses the same four
            // fields that Equals compares, so equal points always hash alike.
            unchecked
            {
                int hashCode = (int) _type;
                hashCode = (hashCode * 397) ^ (_pointNo != null ? _pointNo.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _timestampMs;
                hashCode = (hashCode * 397) ^ _odometerRaw;
                return hashCode;
            }
        }

        public override string ToString()
        {
            // Seconds between the IMU sample time and the point timestamp: a sample at 12.5 s and
            // a point at 12300 ms give 0.2.
            var dTime = _imuData.TimeStamp - (TimestampMs / 1000.0);
            // The invariant format keeps the decimal separator independent of the current culture.
            return string.Format(NumberFormatInfo.InvariantInfo, "TypeID {0}, OD1 = {1}, OD2 = {2}; dTime = {3}", "0x" + PointNo + "0x", Type, Odometer, _imuData.ModifiedOdometer, dTime);
        }

        #endregion
    }
}
