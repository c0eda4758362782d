/*
 * Describes one station equation as a global station interval plus the internal station where it
 * applies. An overlength equation is one whose start lies after its end. The constructor always
 * stores the lower value as left and the higher as right, and the overlength flag keeps the
 * original direction for Delta, the internal start and end, and formatting.
 */
using System;
using System.Globalization;

namespace Brimeto.Rw.Core.Track.Chainage
{
    public sealed class StationEquation
    {
        private readonly double internalStation;
        private readonly bool isOverLength;
        private readonly double leftStation;
        private readonly double rightStation;
        public StationEquation(double rawStartStation, double rawEndStation, double internalStation)
        {
            this.internalStation = internalStation;
            // With raw start 1050 and end 1000, the equation is overlength: left is 1000, right is
            // 1050 and Delta is −50.
            if (rawStartStation > rawEndStation)
            {
                this.isOverLength = true;
                this.leftStation = rawEndStation;
                this.rightStation = rawStartStation;
            }
            else
            {
                this.isOverLength = false;
                this.leftStation = rawStartStation;
                this.rightStation = rawEndStation;
            }
        }

        public bool IsOverLength
        {
            get
            {
                return this.isOverLength;
            }
        }

        public double InternalStartStation
        {
            get
            {
                // For an overlength equation, the internal start lies |Delta| before the equation
                // station. For a gap, both internal start and end equal the equation station.
                return this.isOverLength ? this.internalStation - Math.Abs(this.Delta) : this.internalStation;
            }
        }

        public double InternalEquationStation
        {
            get
            {
                return this.internalStation;
            }
        }

        public double InternalEndStation
        {
            get
            {
                return this.isOverLength ? this.internalStation + Math.Abs(this.Delta) : this.internalStation;
            }
        }

        public double Delta
        {
            get
            {
                // Positive for a gap (right − left) and negative for an overlength equation (left
                // − right).
                return !this.isOverLength ? this.rightStation - this.leftStation : this.leftStation - this.rightStation;
            }
        }

        public Station StartStation
        {
            get
            {
                return !this.isOverLength ? new Station(this.leftStation) : new Station(this.leftStation).ToOverlengthNotation();
            }
        }

        public Station EquationStation
        {
            get
            {
                return new Station(this.leftStation);
            }
        }

        public Station EndStation
        {
            get
            {
                return new Station(this.rightStation);
            }
        }

        public double PlainStartStation
        {
            get
            {
                return this.leftStation;
            }
        }

        public double PlainEndStation
        {
            get
            {
                return this.rightStation;
            }
        }

        public bool Contains(double globalStation)
        {
            // The interval is half-open, so the left station belongs to it and the right station
            // does not.
            return this.leftStation <= globalStation && globalStation < this.rightStation;
        }

        public bool Contains(Station globalStation)
        {
            return this.Contains(globalStation.GetSumInMeters());
        }

        public override string ToString()
        {
            var format = NumberFormatInfo.InvariantInfo;
            return this.isOverLength
                ? string.Format(format, LocalizedStrings.GetString(28659), this.rightStation, this.Delta, this.leftStation)
                : string.Format(format, LocalizedStrings.GetString(28549), this.leftStation, this.Delta, this.rightStation);
        }
    }
}
