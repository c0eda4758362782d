// Stand-in for Brimeto.Properties.NumberRangeAttribute of the host application's SDK: the range a grid property's number must lie in.
using System;

namespace Brimeto.Properties
{
    public class NumberRangeAttribute : Attribute
    {
        public NumberRangeAttribute(double minimum, double maximum, bool inclusive)
        {
            Minimum = minimum;
            Maximum = maximum;
            Inclusive = inclusive;
        }

        public double Minimum { get; }
        public double Maximum { get; }
        public bool Inclusive { get; }

        public bool IsInRange(double value) => Inclusive ? value >= Minimum && value <= Maximum : value > Minimum && value < Maximum;
    }
}
