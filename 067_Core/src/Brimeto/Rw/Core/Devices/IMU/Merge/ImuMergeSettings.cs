using System;
using Brimeto.Rw.Core.Devices.IMU.Merge.Connection;

namespace Brimeto.Rw.Core.Devices.IMU.Merge
{
    /// <summary>
    /// Limits for joining two IMU measurement lines and the point spacing of the joined track.
    /// </summary>
    public sealed class ImuMergeSettings
    {
        public ImuMergeSettings(double targetSplineResolution, double maxLateralOffset, double maxHeightOffset, double maxDirectionAngle)
        {
            TargetSplineResolution = targetSplineResolution;
            MaxLateralOffset = maxLateralOffset;
            MaxHeightOffset = maxHeightOffset;
            MaxDirectionAngle = maxDirectionAngle;
        }

        /// <summary>Spacing of the points the joined track is built from.</summary>
        public double TargetSplineResolution { get; }

        public double MaxLateralOffset { get; }

        public double MaxHeightOffset { get; }

        /// <summary>Radians.</summary>
        public double MaxDirectionAngle { get; }

        /// <summary>
        /// Rates a connection: valid where its lateral and height offsets and the angle between the
        /// two lines' directions stay within the limits.
        /// </summary>
        internal ImuDataConnectionQuality RateConnection(ImuDataConnection connection)
        {
            bool offsetsFit = Math.Abs(connection.Offset.Lateral) <= MaxLateralOffset && Math.Abs(connection.Offset.Height) <= MaxHeightOffset;
            bool directionFits = Math.Abs(connection.DirectionDotProduct) >= Math.Cos(MaxDirectionAngle);
            return offsetsFit && directionFits ? ImuDataConnectionQuality.Valid : ImuDataConnectionQuality.Invalid;
        }
    }
}
