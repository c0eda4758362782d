namespace Brimeto.Rw.Core.Devices.IMU.Merge.Connection
{
    using System;
    using System.Globalization;
    using Brimeto.Rw.Core.Projections;

    /// <summary>
    /// Represents the connection between two IMU data segments
    /// </summary>
    public class ImuDataConnection
    {
        private readonly string pointNumber1;
        private readonly string pointNumber2;
        
        private readonly bool line1IsReversed;
        private readonly bool line2IsReversed;

        private readonly bool isOverlap;

        private readonly CoordinateOffset3D offset;
        private readonly double directionDotProduct;

        private ImuDataConnectionQuality imuDataConnectionQuality;

        /// <summary>
        /// Prepares a data connection for two IMU data segments belonging to the same segment that need merging.
        /// </summary>
        /// <param name="pointNumber1">Point number of IMU trajectory #1.</param>
        /// <param name="line1IsReversed">Indicates whether the line of the IMU trajectory #1 is reversed or not. In case of a continuous IMU trajectory, this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.</param>
        /// <param name="pointNumber2">Point number of IMU trajectory #2.</param>
        /// <param name="line2IsReversed">Indicates whether the line of the IMU trajectory #2 is reversed or not. In case of a continuous IMU trajectory, this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.</param>
        /// <param name="directionAngle">Direction angle, must not be negative.</param>
        /// <param name="offset">Offset between the trajectories.</param>
        /// <param name="directionDotProduct">Dot product of the directions.</param>
        /// <param name="settings">Merge settings used to rate the connection.</param>
        /// <returns>The connection.</returns>
        internal static ImuDataConnection CreateOverlap(string pointNumber1, bool line1IsReversed, string pointNumber2, bool line2IsReversed, double directionAngle, CoordinateOffset3D offset, double directionDotProduct, ImuMergeSettings settings)
        {
            // The angle is stored negated in the offset, so it must arrive non-negative.
            if (directionAngle < 0.0)
            {
                throw new ArgumentOutOfRangeException(LocalizedStrings.GetString(11215), LocalizedStrings.GetString(11229) + directionAngle);
            }

            // An overlap must have practically no station offset; anything beyond 0.005 is
            // rejected rather than corrected.
            if (Math.Abs(offset.Station) > 0.005)
            {
                throw new ArgumentException(LocalizedStrings.GetString(10790) + offset.Station);
            }

            // correct the found station-offset
            CoordinateOffset3D intersectionOffset = new CoordinateOffset3D(
                offset.Lateral,
                -directionAngle,
                offset.Height);

            ImuDataConnection connection = new ImuDataConnection(
                pointNumber1,
                line1IsReversed,
                pointNumber2,
                line2IsReversed,
                intersectionOffset,
                directionDotProduct,
                true);

            // Estimate quality of connection
            connection.Quality = settings.RateConnection(connection);

            // return final connection
            return connection;
        }

        /// <summary>
        /// Prepares a data connection for two IMU data segments that do not not need merging (travels).
        /// </summary>
        /// <param name="pointNumber1">Point number of IMU trajectory #1.</param>
        /// <param name="line1IsReversed">Indicates whether the line of the IMU trajectory #1 is reversed or not. In case of a continuous IMU trajectory, this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.</param>
        /// <param name="pointNumber2">Point number of IMU trajectory #2.</param>
        /// <param name="line2IsReversed">Indicates whether the line of the IMU trajectory #2 is reversed or not. In case of a continuous IMU trajectory, this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.</param>
        /// <param name="offset">Offset between the trajectories.</param>
        /// <param name="directionDotProduct">Dot product of the directions.</param>
        /// <param name="settings">Merge settings used to rate the connection.</param>
        /// <returns>The connection.</returns>
        internal static ImuDataConnection CreateNonOverlap(string pointNumber1, bool line1IsReversed, string pointNumber2, bool line2IsReversed, CoordinateOffset3D offset, double directionDotProduct, ImuMergeSettings settings)
        {
            ImuDataConnection connection = new ImuDataConnection(
                pointNumber1,
                line1IsReversed,
                pointNumber2,
                line2IsReversed,
                offset,
                directionDotProduct,
                false);

            // Estimate quality of connection
            connection.Quality = settings.RateConnection(connection);

            return connection;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ImuDataConnection"/> class.
        /// </summary>
        /// <param name="pointNumber1">Point number of IMU trajectory #1.</param>
        /// <param name="line1IsReversed">Indicates whether the line of the IMU trajectory #1 is reversed or not. In case of a continuous IMU trajectory, this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.</param>
        /// <param name="pointNumber2">Point number of IMU trajectory #2.</param>
        /// <param name="line2IsReversed">Indicates whether the line of the IMU trajectory #2 is reversed or not. In case of a continuous IMU trajectory, this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.</param>
        /// <param name="offset">Offset between the trajectories.</param>
        /// <param name="directionDotProduct">Dot product of the directions.</param>
        /// <param name="isOverlap">Indicates whether the trajectories overlap.</param>
        private ImuDataConnection(string pointNumber1, bool line1IsReversed, string pointNumber2, bool line2IsReversed, CoordinateOffset3D offset, double directionDotProduct, bool isOverlap)
        {
            this.pointNumber1 = pointNumber1;
            this.line1IsReversed = line1IsReversed;
            this.pointNumber2 = pointNumber2;
            this.line2IsReversed = line2IsReversed;
            this.isOverlap = isOverlap;
            this.offset = offset;
            this.directionDotProduct = directionDotProduct;
        }

        /// <summary>
        /// Gets the point number of IMU trajectory #1.
        /// </summary>
        public string PointNumber1
        {
            get
            {
                return this.pointNumber1;
            }
        }

        public string PointNumber2
        {
            get
            {
                return this.pointNumber2;
            }
        }

        /// <summary>
        /// Indicates whether the line of the IMU trajectory #1 is reversed or not. In case of a continuous IMU trajectory, 
        /// this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.
        /// </summary>
        public bool Line1IsReversed
        {
            get
            {
                return this.line1IsReversed;
            }
        }

        /// <summary>
        /// Indicates whether the line of the IMU trajectory #2 is reversed or not. In case of a continuous IMU trajectory, 
        /// this connection always runs from the start station of IMU trajectory #2 to the end station of IMU trajectory #1, by definition.
        /// </summary>
        public bool Line2IsReversed
        {
            get
            {
                return this.line2IsReversed;
            }
        }

        public bool IsOverlap
        {
            get
            {
                return this.isOverlap;
            }
        }

        public CoordinateOffset3D Offset
        {
            get
            {
                return this.offset;
            }
        }

        public double DirectionDotProduct
        {
            get
            {
                return this.directionDotProduct;
            }
        }

        public double DirectionAngle
        {
            get
            {
                // Acos yields NaN when the stored dot product lies outside [-1, 1], for example
                // from rounding on unnormalized directions.
                return Math.Acos(this.DirectionDotProduct);
            }
        }

        public ImuDataConnectionQuality Quality
        {
            get
            {
                return this.imuDataConnectionQuality;
            }

            internal set
            {
                this.imuDataConnectionQuality = value;
            }
        }

        /// <summary>
        /// Only the Valid quality counts; every other rating is treated as invalid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.Quality == ImuDataConnectionQuality.Valid;
            }
        }

        public override string ToString()
        {
            // Converts radians to degrees for the formatted text only.
            double directionAngleInDegrees = this.DirectionAngle * 180.0 / Math.PI;

            if (this.IsOverlap)
            {
                return string.Format(
                    CultureInfo.InvariantCulture,
                    LocalizedStrings.GetString(10850),
                    this.Quality,
                    this.Offset,
                    directionAngleInDegrees,
                    this.PointNumber1,
                    this.PointNumber2);
            }

            // default:
            return string.Format(
                CultureInfo.InvariantCulture,
                LocalizedStrings.GetString(10937),
                this.Quality,
                this.Offset,
                directionAngleInDegrees,
                this.PointNumber1,
                this.PointNumber2);
        }
    }
}
