// Stand-in for Brimeto.Vce.Units.Station of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Units
{
    /// <summary>Stations along a line: formatted and parsed in the project's units.</summary>
    public class Station
    {
        /// <summary>A station as kilometres and metres, e.g. 1234.5 as "1+234.500".</summary>
        public string Format(double value)
        {
            var sign = value < 0 ? "-" : "";
            var abs = Math.Round(Math.Abs(value), 3);
            var km = Math.Floor(abs / 1000.0);
            return sign + km.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + "+" + (abs - km * 1000.0).ToString("000.000", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A station along the given alignment (the stand-in's alignments have no station equations).</summary>
        public string Format(double value, Brimeto.Vce.Alignment.ProfileView alignment) => Format(value);
    }
}
