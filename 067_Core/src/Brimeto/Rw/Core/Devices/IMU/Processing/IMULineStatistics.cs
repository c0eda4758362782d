/*
 * Derives, for one measured line, a horizontal and a vertical rotation that relate a given IMU
 * rotation matrix to the straight line between the left-rail inner edges of its start and end
 * points. It also records the odometer distance between those points. Both constructors end in the
 * list-based one, which stores the first and last points, computes the angles from them and then
 * takes absolute odometer differences. ProcessingResult pairs a vector with a list of these
 * statistics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Devices.IMU;
using Brimeto.Rw.Core.Devices.IMU.Processing;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Devices.IMU.Processing
{
    /// <summary>
    /// Stores and processes measurement statistics calculated from a line
    /// </summary>
    public class IMULineStatistics
    {
        private double refPointHorizontalRotation;
        private double refPointVerticalRotation;
        private double refPointOdometerScale;
        private MeasuredImuPoint startPoint;
        private MeasuredImuPoint endPoint;
        private double odometerUnmodifiedLength;
        private double fixedSideOdometerLength;

        /// <summary>
        /// IMU orientation supplied by the caller. CalculateRefPointRotation combines it with the
        /// reference line's rotation, so it must be assigned before that call.
        /// </summary>
        internal readonly Matrix3D rotation;

        /// <summary>
        /// Final Horizontal rotation
        /// </summary>
        public double RefPointHorizontalRotation { get => refPointHorizontalRotation;
            private set => refPointHorizontalRotation = value;
        }
        /// <summary>
        /// Final Vertical rotation
        /// </summary>
        public double RefPointVerticalRotation { get => refPointVerticalRotation;
            private set => refPointVerticalRotation = value;
        }
        /// <summary>
        /// Odometer Scale Factor
        /// </summary>
        public double RefPointOdometerScale { get => refPointOdometerScale;
            private set => refPointOdometerScale = value;
        }
        /// <summary>
        /// The first <see cref="MeasuredImuPoint"/> for this line.
        /// </summary>
        public MeasuredImuPoint StartPoint { get => startPoint;
            private set => startPoint = value;
        }
        /// <summary>
        /// The last <see cref="MeasuredImuPoint"/> for this line.
        /// </summary>
        public MeasuredImuPoint EndPoint { get => endPoint;
            private set => endPoint = value;
        }
        /// <summary>
        /// Sum of odometer increments before transformation and scaling of odometer values.
        /// </summary>
        public double OdometerUnmodifiedLength { get => odometerUnmodifiedLength;
            private set => odometerUnmodifiedLength = value;
        }
        /// <summary>
        /// Sum of odometer increments after the transformation and scaling of odometer.
        /// </summary>
        public double FixedSideOdometerLength { get => fixedSideOdometerLength;
            private set => fixedSideOdometerLength = value;
        }

        /// <summary>
        /// Wraps the first and last distant reference points as ControlStart and ControlEnd points,
        /// with TimeStamp scaled by 1000 and truncated (12.3456 becomes 12345). An empty array
        /// makes First() throw, and a single element gives identical start and end points.
        /// </summary>
        public IMULineStatistics(Matrix3D rotation, double odometerScale, DistantReferencePoint[] referencePoints) : this(rotation, odometerScale, CreateReferencePoints(referencePoints))
        {
        }

        private static List<MeasuredImuPoint> CreateReferencePoints(DistantReferencePoint[] referencePoints)
        {
            return new List<MeasuredImuPoint>()
            {
                new MeasuredImuPoint(MeasurementPointType.ControlStart, referencePoints.First().Id,
                    (int) (referencePoints.First().IMUData.TimeStamp * 1000), 0, referencePoints.First().IMUData),
                new MeasuredImuPoint(MeasurementPointType.ControlEnd, referencePoints.Last().Id,
                    (int) (referencePoints.Last().IMUData.TimeStamp * 1000), 0, referencePoints.Last().IMUData),
            };
        }

        public IMULineStatistics(Matrix3D rotation, double odometerScale, IList<MeasuredImuPoint> referencePoints)
        {
            this.rotation = rotation;
            RefPointOdometerScale = odometerScale;
            // Only the first and last entries are used; any points between them take no part in
            // the calculations here.
            StartPoint = referencePoints.FirstOrDefault();
            EndPoint = referencePoints.LastOrDefault();

            // Must follow the assignments above, since it reads StartPoint, EndPoint and rotation.
            CalculateRefPointRotation(out var vRot, out var hRot);

            RefPointVerticalRotation = vRot;
            RefPointHorizontalRotation = hRot;

            // The absolute difference makes the length independent of travel direction: a first
            // value of 12.5 and a last value of 2.5 both give 10.0.
            OdometerUnmodifiedLength = Math.Abs(referencePoints.First().IMUData.UnmodifiedOdometer - referencePoints.Last().IMUData.UnmodifiedOdometer);
            FixedSideOdometerLength = Math.Abs(referencePoints.First().IMUData.ModifiedOdometer - referencePoints.Last().IMUData.ModifiedOdometer);
        }

        /// <summary>
        /// Calculates the rotation points and return the vertical and horizontal angle
        /// </summary>
        private void CalculateRefPointRotation(out double verticalRotation, out double horizontalRotation)
        {
            // Line between the two end points' left-rail inner edges. Its angles give the
            // direction of the reference line.
            Vector3D spaceLine = new Vector3D(StartPoint.LeftRailInnerEdge, EndPoint.LeftRailInnerEdge);

            var verticalRef = spaceLine.VerticalAngle();
            var horizontalRef = -spaceLine.HorizontalAngle();

            // Rotation of the reference line, composed of the vertical angle about X and the
            // negated horizontal angle about Z.
            Matrix3D distIMU = Matrix3D.Rotate(VectorMath.Vector3D.XAxis, verticalRef) * Matrix3D.Rotate(VectorMath.Vector3D.ZAxis, horizontalRef);
            // Because (AB)ᵀ = BᵀAᵀ, this equals distIMU multiplied by the transpose of rotation,
            // i.e. the relative rotation between the line frame and the IMU orientation.
            Matrix3D refPointToIMU = (rotation * distIMU.Transpose()).Transpose();

            var angles = refPointToIMU.EulerAnglesFromRotationZyx();

            // horizontalRef was negated above, so subtracting it adds the line's horizontal angle
            // back onto the Euler angle.
            horizontalRotation = angles[2] - horizontalRef; //angular diff + horizontal angle of control line

            verticalRotation = -(verticalRef + angles[0]);
            horizontalRotation = Norm(horizontalRotation);
            verticalRotation = Norm(verticalRotation);
        }
        /// <summary>
        /// Wraps an angle into [-π, π] by whole turns of 2π. For example, 4.0 becomes -2.2832 and
        /// -7.0 becomes -0.7168, while ±π comes back unchanged.
        /// </summary>
        private static double Norm(double angle)
        {
            while (angle < -Math.PI)
            {
                angle += 2.0 * Math.PI;
            }
            while (angle > Math.PI)
            {
                angle -= 2.0 * Math.PI;
            }
            return angle;
        }
    }
}

/// <summary>
/// Output of TrajectoryProcessor.Process. Trajectory receives the processor's offset, which keeps
/// its default when no fixpoints are needed, and LineStatistics may then be empty.
/// </summary>
internal struct ProcessingResult
{
    internal readonly Vector3D Trajectory;
    internal readonly List<IMULineStatistics> LineStatistics;
    internal ProcessingResult(Vector3D trajectory, List<IMULineStatistics> lineStatistics)
    {
        LineStatistics = lineStatistics;
        Trajectory = trajectory;
    }
}
