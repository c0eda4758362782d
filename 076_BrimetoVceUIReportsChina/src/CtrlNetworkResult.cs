/*
 * Builds an RDLC report of adjusted control-network points taken from the TerraNET adjustment
 * result block. ReportRenderingBegin calls BuildResults, which converts each adjusted point to
 * geocentric XYZ, derives standard deviations and the point error Mp from its covariance, and
 * keeps the one point whose Mp is largest above 3.0. ShowReport then binds the sorted rows as the
 * "NetworkResults" data source and passes that point's values as report parameters. OnReportExport
 * stores the export extension, and GetReportParameters reads it back on the refresh it requests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using Brimeto.Geodetic.Math;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.ReportsChina
{
	/// <summary>
	/// State is kept per instance: rows and the maximum-Mp point persist between renders, so a
	/// report object computes its data once.
	/// </summary>
	[Report]
	[GuidAttribute("580A512D-878A-4DF8-A143-B9653E1D4568")]
	public class CtrlNetworkResult : ReportBase
	{
		private Project m_project;

		private string m_exportExtension;

		/// <summary>
		/// Holds NetworkResultData rows; BuildResults fills it only while it is empty, and later
		/// renders reuse it.
		/// </summary>
		private ArrayList m_results;

		/// <summary>
		/// Stays empty unless some point's Mp exceeds 3.0; GetReportParameters uses that to decide
		/// between numbers and empty strings.
		/// </summary>
		private string m_maxPointName;

		private double m_maxNorthing;

		private double m_maxEasting;

		private double m_maxElevation;

		private double m_maxNorthingStdDev;

		private double m_maxEastingStdDev;

		private double m_maxElevationStdDev;

		/// <summary>
		/// Reset to 3.0 at the start of BuildResults, so it acts both as the threshold and as the
		/// running maximum.
		/// </summary>
		private double m_maxMp;

		private NetworkResultProperties m_properties;

		public CtrlNetworkResult(Project project) : base(project)
		{
			m_exportExtension = "";
			m_results = new ArrayList();
			m_project = project;
			m_maxPointName = string.Empty;
			m_maxNorthing = 0.0;
			m_maxEasting = 0.0;
			m_maxElevation = 0.0;
			m_maxNorthingStdDev = 0.0;
			m_maxEastingStdDev = 0.0;
			m_maxElevationStdDev = 0.0;
			m_maxMp = 0.0;
			m_Name = AssemblyContext.GetResourceString("AdjustmentReportInfo.NameControlNetwork", true);
			m_Description = AssemblyContext.GetResourceString("AdjustmentReportInfo.DescriptionControlNetwork", true);
		}

		/// <summary>
		/// Returns a new two-element array on each get.
		/// </summary>
		public override License.Feature[] LicenseCodes
		{
			get
			{
				License.Feature[] array = new License.Feature[2];
				array[0] = License.Feature.MULTI_ANTENNA;
				array[1] = License.Feature.GRID_CONVERT;
				return array;
			}
		}

		/// <summary>
		/// Created lazily and cached, so every call returns the same properties object.
		/// </summary>
		public override PGObjectCollection GetProperties()
		{
			if (m_properties == null)
			{
				m_properties = new NetworkResultProperties(this);
			}
			return m_properties;
		}

		public override string Key
		{
			get
			{
				return "AdjustmentNetworkResults";
			}
		}

		public override ReportFormat SupportedReportFormats
		{
			get
			{
				return ReportFormat.RDLC;
			}
		}

		/// <summary>
		/// Available only when a result block exists, is shown on the UI and its adjustment is
		/// current; with no block it returns false.
		/// </summary>
		public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
		{
			TerraNETResultBlock tERRANETResultBlock = TerraNETResultBlock.FindTerraNETResultBlock(m_project);
			if (tERRANETResultBlock != null && tERRANETResultBlock.ShowOnUI)
			{
				return tERRANETResultBlock.AdjustmentUpToDate;
			}
			return false;
		}

		/// <summary>
		/// When a recompute is needed, asks the user; on Yes, and only if a command launcher is
		/// set, it runs the adjustment and checks the flag again.
		/// </summary>
		public bool IsUpToDate()
		{
			ResultContainer resultContainer = ResultContainer.ProvideResultContainer(base.Project);
			if (!resultContainer.ProjectNeedsRecompute)
			{
				return true;
			}
			if (VceMessageBox.Show(string.Format(AssemblyContext.GetResourceString("ReportActivation.NotUpToDateAdjustment", true), Name), string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && InputSettings.CommandLauncher != null)
			{
				// Runs the local adjustment; the recheck below returns true only if this cleared
				// the recompute flag.
				InputSettings.LaunchHelperCommand("cmdLocalAdjustment", null);
				if (!resultContainer.ProjectNeedsRecompute)
				{
					return true;
				}
			}
			return false;
		}

		private void BuildResults(IProgressBarControl progressBar, IReportRenderingContext context)
		{
			// Guards against rebuilding, so adjusted points added after the first render are not
			// picked up by this instance.
			if (m_results.Count == 0)
			{
				IDictionary<uint, AdjustedPointResult> adjustedPoints = TerraNETResultBlock.FindTerraNETResultBlock(m_project).AdjustedPoints;
				int counter = 1;
				// Integer division gives about five progress steps, e.g. 12 points give 12 / 5 =
				// 2, and the Max keeps the step at least 1 for fewer than five points.
				int step = (int)System.Math.Max(1.0, adjustedPoints.Count / 5);
				if (progressBar != null)
				{
					progressBar.Title = Name;
					progressBar.Description = base.Description;
					progressBar.SetProgress(0);
				}
				ITransformer iTransformer = CSDContainer.ProvideCSDContainer(m_project).CSD.ITransformer;
				m_maxMp = 3.0;
				foreach (AdjustedPointResult current in adjustedPoints.Values)
				{
					NetworkResultData networkResultData = new NetworkResultData();
					networkResultData.PointName = current.PointID;
					networkResultData.SerialNumber = current.PointSerialNumber;
					networkResultData.Northing = 0.0;
					networkResultData.Easting = 0.0;
					networkResultData.Elevation = 0.0;
					networkResultData.NorthingStandardDeviation = 0.0;
					networkResultData.EastingStandardDeviation = 0.0;
					networkResultData.ElevationStdDev = 0.0;
					networkResultData.Mp = 0.0;

					// A point with only horizontal or only height data is still added, but keeps
					// the zero coordinates and deviations set above.
					if (current.HasHorizontal || current.HasEllipsHeight)
					{
						if (current.HasHorizontal && current.HasEllipsHeight)
						{
							// The local LLh coordinate is first transformed to global LLH, then
							// converted to WGS84 XYZ; Northing, Easting and Elevation receive
							// these X, Y, Z values.
							double[] array = iTransformer.GetWGS84XYZFromWGS84LLH((ICoordinate)iTransformer.Transform((ICoordinate)current.CoordinateLocalLLhe, CoordType.LLHGlobal));
							IResultCoordinate localCoordinate = current.CoordinateLocalLLhe;
							double[] position = ((ICoordinate)localCoordinate).GetPosition(new CoordComponentType[] { CoordComponentType.LAT_RAD, CoordComponentType.HEIGHT });
							// The NEhe covariance is converted to LLh at the point's latitude, its
							// sub-block is made symmetric, and that is converted to an XYZ
							// covariance at the latitude and height.
							SymmetricMatrix covariance = ErrorConversion.CovarianceXYZ_From_CovarianceLLh(SymmetricMatrix.LowerTriangleToSymmetricMatrix(((Matrix)ErrorConversion.CovarianceLLhe_From_CovarianceNEhe(current.AdjustedCovarianceNEhe, position[0])).SubMatrix(0, 2, 0, 2)), new Vector(position));
							double northingStdDev = System.Math.Sqrt(covariance[0, 0]);
							double eastingStdDev = System.Math.Sqrt(covariance[1, 1]);
							double elevationStdDev = System.Math.Sqrt(covariance[2, 2]);
							// Mp is the square root of the summed diagonal variances, e.g.
							// variances 1, 4 and 4 give deviations 1, 2, 2 and Mp = sqrt(9) = 3.
							double mp = System.Math.Sqrt(covariance[0, 0] + covariance[1, 1] + covariance[2, 2]);
							networkResultData.Northing = array[0];
							networkResultData.Easting = array[1];
							networkResultData.Elevation = array[2];

							// Any fixed flag leaves the deviations and Mp at zero, which also
							// keeps the point out of the maximum check below.
							if (!current.m_fixedElevation && !current.m_fixedGridHorizontal && !current.m_fixedGlobalHeight && !current.m_fixedGlobalHorizontal && !current.m_fixedLocalHeight && !current.m_fixedLocalHorizontal)
							{
								networkResultData.NorthingStandardDeviation = m_project.Units.ConfidenceLevel.Convert(northingStdDev, ErrorType.STANDARD_ERROR);
								networkResultData.EastingStandardDeviation = m_project.Units.ConfidenceLevel.Convert(eastingStdDev, ErrorType.STANDARD_ERROR);
								networkResultData.ElevationStdDev = m_project.Units.ConfidenceLevel.Convert(elevationStdDev, ErrorType.STANDARD_ERROR);
								networkResultData.Mp = m_project.Units.ConfidenceLevel.Convert(mp, ErrorType.STANDARD_ERROR);
							}

							// Requires all three deviations to be non-zero and Mp strictly greater
							// than the current maximum, e.g. Mp 2.5 is ignored, then 3.2 and 4.1
							// each replace the previous maximum.
							if (networkResultData.NorthingStandardDeviation != 0.0 && networkResultData.EastingStandardDeviation != 0.0 && networkResultData.ElevationStdDev != 0.0 && networkResultData.Mp > m_maxMp)
							{
								m_maxPointName = networkResultData.PointName;
								m_maxNorthing = networkResultData.Northing;
								m_maxEasting = networkResultData.Easting;
								m_maxElevation = networkResultData.Elevation;
								m_maxNorthingStdDev = networkResultData.NorthingStandardDeviation;
								m_maxEastingStdDev = networkResultData.EastingStandardDeviation;
								m_maxElevationStdDev = networkResultData.ElevationStdDev;
								m_maxMp = networkResultData.Mp;
							}
						}
						// Added for every point with horizontal or height data, whether or not it
						// became the maximum.
						m_results.Add(networkResultData);
					}

					if (progressBar != null)
					{
						// Cancelling returns at once, before the sort at the end of this method
						// runs.
						if (progressBar.Cancelled)
						{
							return;
						}
						if (counter++ % step == 0)
						{
							step = (int)System.Math.Max(1.0, step + adjustedPoints.Count / 5);
							progressBar.SetProgress(counter++ / adjustedPoints.Count);
						}
					}
				}
				// Orders rows by point ID through PointDataComparer, with serial number breaking
				// ties.
				m_results.Sort(new PointDataComparer());
			}
		}

		public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
		{
			// Projects with more than 200 raw-data points build the rows under a progress bar;
			// smaller ones build directly without one.
			if (RawDataContainer.ProvideRawDataContainer(base.Project).AllPoints.Count > 200)
			{
				e.ReportRenderingContext.RunWithProgressBar(BuildResults);
				return;
			}
			BuildResults(null, e.ReportRenderingContext);
		}

		public override void ShowReport(IReportRenderingContext context)
		{
			// Only the RDLC layout format is rendered; any other format adds nothing to the
			// report.
			if (base.ReportDefinition.ActiveLayoutFormat == RdlcReportDefinition.ReportLayoutFormat.RDLC)
			{
				ShowRdlcReport(context as RdlcReportRenderingContext);
			}
		}

		private void ShowRdlcReport(RdlcReportRenderingContext context)
		{
			// The context is obtained with an "as" cast, so a non-RDLC context arrives as null and
			// is skipped.
			if (!(context == null))
			{
				context.LocalReport.DataSources.Add(new ReportDataSource("NetworkResults", m_results));
				context.LocalReport.SetParameters(GetReportParameters(context).ToArray());
			}
		}

		private List<ReportParameter> GetReportParameters(RdlcReportRenderingContext context)
		{
			List<ReportParameter> list = new List<ReportParameter>();
			list.Add(new ReportParameter("reportName", m_Name));
			list.Add(new ReportParameter("reportDescription", m_Description));
			list.Add(new ReportParameter("guidProject", ((Project)(object)base.Project).Guid.ToString()));
			list.Add(new ReportParameter("reportMaxSiteID", m_maxPointName));
			list.Add(new ReportParameter("reportMaxNorthingStd", m_maxNorthing.ToString()));
			list.Add(new ReportParameter("reportMinNorthingStd", m_maxEasting.ToString()));
			list.Add(new ReportParameter("reportElevationStd", m_maxElevation.ToString()));
			// An empty point name means no point passed the 3.0 threshold, so the deviation and Mp
			// parameters are sent as empty strings.
			if (m_maxPointName.Length > 0)
			{
				list.Add(new ReportParameter("reportMinEastingStd", m_maxNorthingStdDev.ToString()));
				list.Add(new ReportParameter("reportMaxHorizStd", m_maxEastingStdDev.ToString()));
				list.Add(new ReportParameter("reportMinElevationStd", m_maxElevationStdDev.ToString()));
				list.Add(new ReportParameter("xSTDMin", m_maxMp.ToString()));
			}
			else
			{
				list.Add(new ReportParameter("reportMinEastingStd", string.Empty));
				list.Add(new ReportParameter("reportMaxHorizStd", string.Empty));
				list.Add(new ReportParameter("reportMinElevationStd", string.Empty));
				list.Add(new ReportParameter("xSTDMin", string.Empty));
			}
			// Sends "True" unless the last export extension compared equal to "PDF"; before any
			// export the extension is empty, so it is "True".
			list.Add(new ReportParameter("isUpToDate", (string.Compare(m_exportExtension, "PDF") != 0).ToString()));
			return list;
		}

		/// <summary>
		/// Shows only the first constraint-used warning found among the adjustment events, then
		/// stops; with no result block it does nothing.
		/// </summary>
		private static void ShowConstraintWarning(Project project)
		{
			TerraNETResultBlock tERRANETResultBlock = TerraNETResultBlock.FindTerraNETResultBlock(project);
			if (tERRANETResultBlock != null)
			{
				foreach (IAdjustmentEvent adjustmentEvent in tERRANETResultBlock.AdjustmentEvents)
				{
					if (adjustmentEvent is ConstraintUsedInformation)
					{
						VceMessageBox.ShowInformation(((ConstraintUsedInformation)adjustmentEvent).WarningCoordinatesShouldNotBeUsed);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Requesting a refresh makes the report render again, so GetReportParameters sees the
		/// newly stored extension.
		/// </summary>
		public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs e)
		{
			m_exportExtension = e.ReportExportEventArgs.Extension.Name;
			e.RefreshReportOnExport = true;
		}

		private class NetworkResultProperties : ReportProperties
		{
			public NetworkResultProperties(ReportBase report) : base(report, true)
			{
			}
		}

		/// <summary>
		/// Returns 0 for non-NetworkResultData arguments or equal objects; for the same ID, the
		/// first argument's lower or equal serial number gives -1.
		/// </summary>
		internal class PointDataComparer : IComparer
		{
			public int Compare(object a, object b)
			{
				if (a is NetworkResultData && b is NetworkResultData && !a.Equals(b))
				{
					NetworkResultData first = (NetworkResultData)a;
					NetworkResultData second = (NetworkResultData)b;
					int result = Helpers.CompareId(first.PointName, second.PointName);
					// Equal IDs fall back to serial number, so distinct rows never compare as 0
					// here.
					if (result == 0)
					{
						if (first.SerialNumber <= second.SerialNumber)
						{
							return -1;
						}
						return 1;
					}
					return result;
				}
				return 0;
			}
		}

		/// <summary>
		/// One report row; the constructor is internal, so rows are created only within this
		/// assembly, such as in BuildResults, and start with an empty name and all values zero.
		/// </summary>
		public class NetworkResultData
		{
			private uint m_serialNumber;
			private string m_pointName;
			private double m_northing;
			private double m_easting;
			private double m_elevation;
			private double m_northingStdDev;
			private double m_eastingStdDev;
			private double m_elevationStdDev;
			private double m_mp;

			internal NetworkResultData()
			{
				m_serialNumber = 0;
				m_pointName = string.Empty;
				m_northing = 0.0;
				m_easting = 0.0;
				m_elevation = 0.0;
				m_northingStdDev = 0.0;
				m_eastingStdDev = 0.0;
				m_elevationStdDev = 0.0;
				m_mp = 0.0;
			}

			public uint SerialNumber
			{
				get { return m_serialNumber; }
				set { m_serialNumber = value; }
			}

			public string PointName
			{
				get { return m_pointName; }
				set { m_pointName = value; }
			}

			public double Northing
			{
				get { return m_northing; }
				set { m_northing = value; }
			}

			public double Easting
			{
				get { return m_easting; }
				set { m_easting = value; }
			}

			public double Elevation
			{
				get { return m_elevation; }
				set { m_elevation = value; }
			}

			public double NorthingStandardDeviation
			{
				get { return m_northingStdDev; }
				set { m_northingStdDev = value; }
			}

			public double EastingStandardDeviation
			{
				get { return m_eastingStdDev; }
				set { m_eastingStdDev = value; }
			}

			public double ElevationStdDev
			{
				get { return m_elevationStdDev; }
				set { m_elevationStdDev = value; }
			}

			public double Mp
			{
				get { return m_mp; }
				set { m_mp = value; }
			}
		}
	}
}
