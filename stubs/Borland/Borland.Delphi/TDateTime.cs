// Stand-in for the Delphi for .NET runtime (Borland.Delphi): a Pascal TDateTime, days since 30 Dec 1899 with the time as the fraction.
using System;

namespace Borland.Delphi
{
    public struct TDateTime
    {
        private static readonly DateTime Epoch = new DateTime(1899, 12, 30);

        public double Value;

        public TDateTime(double value) { Value = value; }

        public static implicit operator double(TDateTime d) { return d.Value; }
        public static implicit operator TDateTime(double d) { return new TDateTime(d); }

        public DateTime ToDateTime() { return DateTime.FromOADate(Value); }
        public static TDateTime FromDateTime(DateTime d) { return new TDateTime(d.ToOADate()); }

        public override string ToString() { return ToDateTime().ToString(); }
    }
}
