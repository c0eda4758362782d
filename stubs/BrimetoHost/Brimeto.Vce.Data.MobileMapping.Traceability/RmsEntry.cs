// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.RmsEntry of the host application's SDK: one RMS value of a
// trajectory check at a time: its orthogonal, tangential and vertical RMS (metres).
using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class RmsEntry
    {
        public RmsEntry(DateTime timestamp, double orthogonal, double tangential, double vertical)
        {
            Timestamp = timestamp;
            Orthogonal = orthogonal;
            Tangential = tangential;
            Vertical = vertical;
        }

        public DateTime Timestamp { get; }

        /// <summary>A second time the value is also known at (another run's), if any.</summary>
        public DateTime? SecondaryTimestamp { get; set; }

        public double Orthogonal { get; }
        public double Tangential { get; }
        public double Vertical { get; }

        public string GetFormattedTimestamp() => Timestamp.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.CurrentCulture);

        /// <summary>The row of a list of RMS values: orthogonal, time, tangential and vertical (then the second time when asked),
        /// lengths in the project's unit.</summary>
        public string[] GetFormattedValues(ILinear linearUnits, bool includeSecondaryTimestamp)
        {
            var values = new List<string> { linearUnits.Format(Orthogonal), GetFormattedTimestamp(), linearUnits.Format(Tangential), linearUnits.Format(Vertical) };
            if (includeSecondaryTimestamp)
                values.Add(SecondaryTimestamp?.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.CurrentCulture) ?? string.Empty);
            return values.ToArray();
        }

        /// <summary>The residual's length (orthogonal, tangential and vertical together), rounded to the given decimals.</summary>
        public double GetResidualDistance(int decimals) => Math.Round(Math.Sqrt(Orthogonal * Orthogonal + Tangential * Tangential + Vertical * Vertical), decimals);
    }
}
