/*
 * Builds a displacement report request as an ordered list of name-value string parameters from a
 * project id and CreateDisplacementReportArgs. The constructor does all the work. It copies the
 * fixed fields, appends ReportSections only when the list is non-empty, and appends the period
 * bounds only for a Custom period, after checking both are set. Culture and time zone travel as
 * separate properties, not as parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.MonSol.ClientLib.Constants;

namespace Brimeto.MonSol.ClientLib.Model
{
	class CreateDisplacementReportPreview
	{
		public string ReportTypeUUID = "DISPLACEMENT";
		
		public CreateDisplacementReportPreview(string projectId, CreateDisplacementReportArgs args)
		{
			ReportParameters = new List<ReportParameter>();

			ReportParameters.Add(new ReportParameter("ProjectId", projectId));
			ReportParameters.Add(new ReportParameter("ReportPeriod", args.ReportPeriod.ToString()));
			// SensorNames must be non-null here, because string.Join throws on a null sequence.
			// Example: A and B become A,B.
			ReportParameters.Add(new ReportParameter("SensorNames", string.Join(",", args.SensorNames)));
			ReportParameters.Add(new ReportParameter("LinearUnit", args.LinearUnit));
			ReportParameters.Add(new ReportParameter("DecimalPrecision", args.DecimalPrecision.ToString()));

			ReportParameters.Add(new ReportParameter("InfoCsGroup", args.Group));
			ReportParameters.Add(new ReportParameter("InfoCsZone", args.Zone));
			ReportParameters.Add(new ReportParameter("InfoCsDatum", args.DatumTransformation));
			ReportParameters.Add(new ReportParameter("InfoCsGeoid", args.GeoidModel));

			ReportParameters.Add(new ReportParameter("CoordinateDimension", args.CoordinateDimension));
			if (args.ReportSections != null && args.ReportSections.Any())
			{
				ReportParameters.Add(new ReportParameter("ReportSections", string.Join(",", args.ReportSections)));
			}

			if (args.ReportPeriod == ReportPeriodType.Custom)
			{
				// This check throws before either bound is added, so a Custom period missing a
				// bound produces no object.
				if (args.ReportPeriod_FromUtc == null || args.ReportPeriod_ToUtc == null)
				{
					throw new ArgumentException("ReportPeriod Custom requires ReportPeriod_FromUtc and ReportPeriod_ToUtc to be set!");
				}
				// The DateTime is formatted as it stands, with no conversion. The literal Z is
				// appended whatever its Kind, with millisecond precision.
				ReportParameters.Add(new ReportParameter("ReportPeriod_FromUtc", args.ReportPeriod_FromUtc.Value.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss.fff'Z'")));
				ReportParameters.Add(new ReportParameter("ReportPeriod_ToUtc", args.ReportPeriod_ToUtc.Value.ToString( "yyyy'-'MM'-'dd'T'HH':'mm':'ss.fff'Z'")));
			}

			Culture = args.Culture;
			TimeZoneName = args.TimeZoneName;
		}

		public string TimeZoneName { get; }
		public string Culture { get; }

		public List<ReportParameter> ReportParameters { get; }
	}

	/// <summary>
	/// One report parameter with a string name and value. The value may be null when the source
	/// field in the args was never set.
	/// </summary>
	public class ReportParameter
	{
		public ReportParameter(string name, string value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; set; }
		public string Value { get; set; }
	}
}
