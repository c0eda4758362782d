/*
 * Holds a caller's options for a displacement report, which CreateDisplacementReportPreview turns
 * into name-value parameters.
 */
using System;
using System.Collections.Generic;
using Brimeto.MonSol.ClientLib.Constants;

namespace Brimeto.MonSol.ClientLib.Model
{
	public class CreateDisplacementReportArgs
	{
		/// <summary>
		/// Defaults to LastCenturyUpToNow. The From and To times are read and required only when
		/// the period is Custom.
		/// </summary>
		public ReportPeriodType ReportPeriod { get; set; } = ReportPeriodType.LastCenturyUpToNow;
		public DateTime? ReportPeriod_FromUtc { get; set; }
		public DateTime? ReportPeriod_ToUtc { get; set; }
		public string TimeZoneName { get; set; }
		public string Culture { get; set; }
	
		public string LinearUnit { get; set; }
		public int DecimalPrecision { get; set; }
		public IEnumerable<string> SensorNames { get; set; }
		public IEnumerable<string> ReportSections { get; set; }
		public string Group { get; set; }
		public string Zone { get; set; }
		public string DatumTransformation { get; set; }
		public string GeoidModel { get; set; }
		/// <summary>
		/// Defaults to the string 3D and is passed through unchanged as the CoordinateDimension
		/// parameter.
		/// </summary>
		public string CoordinateDimension { get; set; } = "3D";
	}
}
