/*
 * Holds the logging settings for one feature code. The constructor stores the code and sets
 * defaults: empty labels, zero offsets, zero direction and accuracy, interval units 0 with an
 * interval of 2.0, and a minimum of 4 positions.
 */
using System;

namespace Brimeto.Vce.Data.SSF
{
    internal class FeatureSettings
    {
        public string IdCode;
        public double HorizontalOffsetMeters;
        public double VerticalOffsetMeters;
        public double LoggingInterval;
        public byte IntervalUnits;
        public byte RequiredAccuracy;
        public Int16 OffsetAzimuthType;
        public double OffsetDirectionRadians;
        public UInt16 MinimalNumberOfPositions;
        public double QuickmarkHorizontalOffsetMeters;
        public double QuickmarkVerticalOffsetMeters;
        public String FirstLabel;
        public String SecondLabel;
        public String ImageNameBasis;

        internal FeatureSettings(String id)
        {
            IdCode = id;
            // The chained assignment sets all three strings to empty, so none of them starts out
            // null.
            ImageNameBasis = SecondLabel = FirstLabel = String.Empty;
            OffsetAzimuthType = 0;
            MinimalNumberOfPositions = 4;
            QuickmarkVerticalOffsetMeters = QuickmarkHorizontalOffsetMeters = 0;
            IntervalUnits = 0;
            RequiredAccuracy = 0;
            OffsetDirectionRadians = 0;
            LoggingInterval = 2.0;
            VerticalOffsetMeters = HorizontalOffsetMeters = 0;
        }
    }
}
