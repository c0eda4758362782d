/*
 * Holds the settings for one report request as plain settable properties with no logic, so any
 * checks or defaults are left to the code that reads it.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Vce.Services.Monitoring
{
    public class MonitoringDisplacementReportParametersDto
    {
        public bool IncludeScatterplots { get; set; }

        public bool IncludeComponentCharts { get; set; }

        public bool IncludeSensorCharts { get; set; }

        public bool IncludeThreshold { get; set; }

        public bool IncludeReadings { get; set; }

        /// <summary>
        /// No default is assigned, so PointIds may be null as well as empty.
        /// </summary>
        public IEnumerable<string> PointIds { get; set; }

        /// <summary>
        /// Both bounds are nullable, so either end of the time range may be left unset, and nothing
        /// here checks that FromUtc comes before ToUtc.
        /// </summary>
        public DateTime? FromUtc { get; set; }

        public DateTime? ToUtc { get; set; }
        public byte[] Image { get; set; }

        public string Unit { get; set; }

        public string CoordinatesGroup { get; set; }

        public string CoordinatesZone { get; set; }

        public string CoordinatesDatumTransformation { get; set; }

        public string CoordinatesGeoidModel { get; set; }

        public string TimezoneId { get; set; }

        public string CultureName { get; set; }

        /// <summary>
        /// This is zero when not set, and no range is enforced here.
        /// </summary>
        public int DecimalPrecision { get; set; }

        public string CoordinateDimension { get; set; }
    }
}
