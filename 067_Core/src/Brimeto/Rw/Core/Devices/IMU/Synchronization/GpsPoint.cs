/*
 * Holds one rover fix as an immutable value, with Undefined standing for a missing fix.
 */
namespace Brimeto.Rw.Core.Devices.IMU.Synchronization
{
    using System;

    using Brimeto.Rw.Core.VectorMath;

    /// <summary>
    /// One GNSS position of the rover antenna with its time and its horizontal and vertical
    /// deviations.
    /// </summary>
    public struct GpsPoint
    {
        /// <summary>
        /// Undefined pairs the earliest DateTime with NaN deviations around an undefined position.
        /// </summary>
        public static readonly GpsPoint Undefined = new GpsPoint(DateTime.MinValue, Point3D.Undefined, double.NaN, double.NaN);

        public GpsPoint(DateTime time, Point3D position, double deviationHorizontal, double deviationVertical)
        {
            Time = time;
            Position = position;
            DeviationHorizontal = deviationHorizontal;
            DeviationVertical = deviationVertical;
        }

        public DateTime Time { get; }

        public Point3D Position { get; }

        public double DeviationHorizontal { get; }

        public double DeviationVertical { get; }

        /// <summary>
        /// Only the position is tested, so any point whose position is undefined counts as
        /// undefined, whatever its time or deviations.
        /// </summary>
        public bool IsUndefined()
        {
            return Position.IsUndefined;
        }
    }
}
