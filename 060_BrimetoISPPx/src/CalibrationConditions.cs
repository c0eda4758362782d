using System.Runtime.Serialization;
using System;


namespace Brimeto.IS.PPx
{
    /// <summary>
    /// Provides information about the "qualified" conditions required to use a station '
    /// calibration. 
    /// </summary>
    [DataContract]
    public class CalibrationConditions
    {
        /// <summary>
        /// Whole hours only. This value feeds GetMinNumberOfEpochs.
        /// </summary>
        [DataMember]
        public int MinDurationHours { get; set; }


        /// <summary>
        /// Seconds between epochs. It is used as a divisor, so zero makes the epoch count infinite.
        /// </summary>
        [DataMember]
        public double MinDataInterval { get; set; }


        /// <summary>
        /// A fraction from 0 to 1 of the epochs expected in the session.
        /// </summary>
        [DataMember]
        public double MinEpochAvailability { get; set; }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Gets the minimum number of epochs for the conditions of this instance.
        /// </summary>
        /// <returns>Minimum number of epochs used to determine station calibration.</returns>
        public double GetMinNumberOfEpochs()
        {
            return GetMinNumberOfEpochs(this.MinDurationHours, this.MinDataInterval, this.MinEpochAvailability);
        }


        // -------------------------------------------------------------------------------------------
        /// <summary>
        /// Calculates the minimum number of epochs to be used to determine station calibration.
        /// </summary>
        /// <param name="minDurationHours">Minimum session hours used to determine station calibration.</param>
        /// <param name="minDataInterval">Minimum data interval used to determin station calibration.</param>
        /// <param name="minEpochAvailability">Minimum epoch availability used to determine station calibration.</param>
        /// <returns>Minimum number of epochs used to determine station calibration.</returns>
        public static double GetMinNumberOfEpochs(int minDurationHours, double minDataInterval, double minEpochAvailability)
        {
            // Epochs = ceil(availability × hours × 3600 / interval). Example: 0.9 × 24 h at 1 s
            // gives 0.9 × 86400 = 77760. At 30 s the same inputs give ceil(2592) = 2592. Rounding
            // up means a fractional epoch still counts as one required epoch.
            return Math.Ceiling(minEpochAvailability * (1 / minDataInterval) * (3600d * minDurationHours));
        }
    }
}
