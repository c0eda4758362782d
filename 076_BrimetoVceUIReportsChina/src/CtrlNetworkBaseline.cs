/*
 * Builds a repeat-baseline report from the project's GNSS baseline results and binds it to an RDLC
 * layout. ReportRenderingBegin runs GenerateInternalReport, which makes one
 * BaselineRepeatResultData per result and gives it a tolerance computed from constants A and B. It
 * keeps only baselines whose from/to pair was observed under more than one observation name,
 * averages each group and sets Status by comparing Ds with Sigma. ShowReport then binds that
 * filtered list and the report parameters. InitializeSettings must run before rendering or opening
 * the property browser, since it creates m_ReportSettings, which holds A and B (defaults 2.0 and
 * 5.0) and lets the user edit them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Data.GNSSData.ProcessingResults;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Coordinates;
using Microsoft.Reporting.WinForms;
using Brimeto.Vce.Interfaces.UserInteraction;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.ReportEngine.Properties.GeneratedCode;
using Brimeto.Vce.UI.DisplaySettings;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.Wrapper.TypeConverters;
using Brimeto.Geodetic.Math;
using Brimeto.Vce.Reports;
using Brimeto.Vce.UI.Forms;
using ProjectSettingsBase = Brimeto.Vce.UI.UIManager.ProjectSettingsBase;
using ProjectContainerAttribute = Brimeto.Properties.ProjectContainerAttribute;

namespace Brimeto.Vce.UI.ReportsChina
{
	/// <summary>
	/// "Network Baseline Repeat" report.
	/// Description: This report compares baselines that were measured more than once against a tolerance computed from the instrument constants.
	/// </summary>
	[Report]
	[Guid("FE19D3B0-97AB-4ACC-B2AD-D383ABCC543F")]
	public class CtrlNetworkBaseline : ReportBase
	{
		/// <summary>
		/// Set only from the constructor argument and used by IsAvailable, while
		/// m_processingResults looks up results through the base Project instead.
		/// </summary>
		private Project m_ProjectContext = null;
		/// <summary>
		/// Extension name of the most recent export, empty until OnReportExport runs;
		/// GetReportParameters compares it with "CatReportDesigner".
		/// </summary>
		private string m_ExportRequest = string.Empty;
		/// <summary>
		/// One entry per processing result; once it is non-empty, GenerateInternalReport returns
		/// early, so the baselines are computed only once per report instance.
		/// </summary>
		private List<BaselineRepeatResultData> m_ListBaselineRepeatResultData = new List<BaselineRepeatResultData>();
		/// <summary>
		/// Holds the same object references as the full list, so the repeat sums written here also
		/// show in the full list; this is the list bound to the RDLC data source.
		/// </summary>
		private List<BaselineRepeatResultData> m_FilteredListBaselineRepeatResultData = new List<BaselineRepeatResultData>();
		/// <summary>
		/// Copied from m_ReportSettings on every GenerateInternalReport call, before the early
		/// return, so the report parameters follow the current settings even when the baseline list
		/// is cached.
		/// </summary>
		private double ConstA;
		private double ConstB;

		/// <summary>
		/// Create a new "Network Baseline Repeat" report.
		/// </summary>
		/// <param name="project">The project that the report belongs to.</param>
		public CtrlNetworkBaseline(Project project) : base(project)
		{
			m_ProjectContext = project;
			m_Name = AssemblyContext.GetResourceString("Network Baseline Repeat", true);
			m_Description = AssemblyContext.GetResourceString("Provides GPS baseline precision comparisons against nominal marketed equipment precisions.", true);
		}

		#region IReport Members
		/// <summary>
		/// Initialize report definition structure. 
		/// </summary>
		/// <param name="definition">Report Definition</param>
		public override void InitializeSettings(IReportDefinition definition)
		{
			// base class preset
			base.InitializeSettings(definition);
			// Place this report on main menu of Report tree
			base.ReportDefinition.PlaceOnMenu = Brimeto.DiskIO.OptionsManager.GetBool(base.ReportDefinition.FindQualifyKey("NetworkBaselineStationing:ReportDefinition:PlaceOnMenu"), true);

			// Init internal settings
			m_ReportSettings = new NetworkBaselineReportSettings(m_Settings);
		}
		#endregion

		/// <summary>
		/// Returns the licenses codes applicable for this report
		/// </summary>
		public override Feature[] LicenseCodes
		{
			get
			{
				// Both feature codes are returned; the base class decides how they are combined.
				Feature[] codes = new Feature[2];
				codes[0] = Feature.VCERPT_SURVRPT;
				codes[1] = Feature.VCERPT_EXTRPT;
				return codes;
			}
		}

		private NetworkBaselineReportProperties m_ReportProperties = null;
		/// <summary>
		/// The report properties that show up in the property browser.
		/// </summary>
		/// <returns>Report properties.</returns>
		public override PGObjectCollection GetProperties()
		{
			// Created lazily on first request and then reused, so the property browser keeps a
			// single set of property objects.
			if (null == m_ReportProperties)
				m_ReportProperties = new NetworkBaselineReportProperties(this);
			return m_ReportProperties;
		}

		/// <summary>
		/// The unique key of this report call.
		/// </summary>
		public override string Key
		{
			get { return "NetworkBaseline"; }
		}

		private NetworkBaselineReportSettings m_ReportSettings = null;

		/// <summary>
		/// Returns the report formats supported by this report
		/// </summary>
		public override ReportFormat SupportedReportFormats
		{
			get
			{
				return ReportFormat.RFT_RDLC;
			}
		}

		/// <summary>
		/// Checks for the availability of results to show in the report
		/// </summary>
		public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
		{
			if (null != m_ProjectContext)
			{
				// Returns false when there is no project, no result container or no GNSS result
				// block; otherwise it returns whatever the block reports in HasResults.
				ResultContainer container = ResultContainer.ProvideResultContainer(m_ProjectContext);
				if (null == container)
					return false;

				GNSSProcResultBlock results = (GNSSProcResultBlock)container.Get(typeof(GNSSProcResultBlock));
				if (null == results)
					return false;

				return results.HasResults;
			}
			return false;
		}

		/// <summary>
		/// Begin report rendering - a good place to calculate and set up all necessary information and objects for report
		/// </summary>
		public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
		{
			// With more than 30 results the work runs through the rendering context's progress
			// bar; otherwise it runs directly with a null progress bar, which
			// GenerateInternalReport checks before each use.
			if (m_processingResults.AllOSResults.Count > 30)
				e.ReportRenderingContext.RunWithProgressBar(new ReportProgressBarProcessFunction(GenerateInternalReport));
			else
				GenerateInternalReport(null, e.ReportRenderingContext);
		}

		/// <summary>
		/// Calculate the sigma values of the baselines.
		/// </summary>
		/// <param name="processResult">Baseline result to calculate from.</param>
		/// <param name="deltaSD">SD of the deltas of the given processResult.</param>
		/// <param name="ppm">Azimuth and distance SD of the given processResult, followed by the height SD.</param>
		/// <param name="trueLengthSD">SD of the true ellipsoid distance of the given processResult.</param>
		/// <returns>Whether or not the calculations were successful.</returns>
		private bool CalculateSigmaValues(GNSSBaselineProcessResult processResult, out double[] deltaSD, out double[] ppm, out double[] trueLengthSD)
		{
			// The first two components of the start point's local LLh component are passed as the
			// angles that rotate the covariance into the local frame.
			IComponent llh1 = processResult.StartPoint_LocalLLh.GetComponent(CoordComponentType.CCT_GEOCENTRIC);
			IComponent ne1 = processResult.StartPoint_NEElev.GetComponent(CoordComponentType.CCT_GEOCENTRIC);
			IComponent ne2 = processResult.EndPoint_NEElev.GetComponent(CoordComponentType.CCT_GEOCENTRIC);

			Vector aziDist = null;
			// The diagonal of the rotated matrix gives the local variances; a negative diagonal
			// value makes Math.Sqrt return NaN, which the validation below catches.
			SymmetricMatrix m = new RotateToLocalSystem(llh1[0], llh1[1]).RotateToLocal(processResult.Covariance);

			ppm = new double[3];
			deltaSD = new double[3];
			trueLengthSD = new double[3];

			deltaSD[0] = Math.Sqrt(m[0, 0]);
			deltaSD[1] = Math.Sqrt(m[1, 1]);
			deltaSD[2] = Math.Sqrt(m[2, 2]);

			double[] deltaNE = new double[2];
			// North and east differences between end and start point, which the error conversion
			// uses to obtain the azimuth and distance standard deviations.
			deltaNE[0] = ne2[0] - ne1[0];
			deltaNE[1] = ne2[1] - ne1[1];

			ErrorConversion.AzimuthDistanceStandardDeviation_From_CovarianceDeltaNE(new Vector(deltaNE), m, out aziDist);

			// ppm holds azimuth SD, distance SD and then the local height SD, in that order;
			// GenerateInternalReport reads index 1 as the distance error.
			ppm[0] = aziDist[0];
			ppm[1] = aziDist[1];
			ppm[2] = deltaSD[2];

			// Uses the unrotated covariance diagonal, so these standard deviations are in the
			// covariance's own frame rather than the local one.
			trueLengthSD[0] = Math.Sqrt(processResult.Covariance[0, 0]);
			trueLengthSD[1] = Math.Sqrt(processResult.Covariance[1, 1]);
			trueLengthSD[2] = Math.Sqrt(processResult.Covariance[2, 2]);

			// Validation
			if (!ValidateData(ppm) || !ValidateData(deltaSD) || !ValidateData(trueLengthSD))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks to see if an array of doubles contains a NaN in it.
		/// </summary>
		/// <param name="data">The array to check.</param>
		/// <returns>True if there are no NaN values, false otherwise.</returns>
		private bool ValidateData(double[] data)
		{
			// Returns false at the first NaN; an empty array returns true, and infinities pass
			// because only NaN is tested.
			foreach (double d in data)
			{
				// Check the sigma against a NaN
				if (double.IsNaN(d))
					return false;
			}
			return true;
		}

		/// <summary>
		/// Start generating the report.
		/// </summary>
		/// <param name="progressBar">To show the progress of the generation to the user.</param>
		/// <param name="context">So we can figure out which project is being reported, and options.</param>
		private void GenerateInternalReport(IProgressBarControl progressBar, IReportRenderingContext context)
		{
			double ESumDistance = 0.0;
			BaselineRepeatResultData newBaseline;

			// Read before the early-return guard so that a re-render after a settings change still
			// passes the new constants to the report.
			this.ConstA = m_ReportSettings.ConstA;
			this.ConstB = m_ReportSettings.ConstB;

			if (m_ListBaselineRepeatResultData.Count != 0)
			{
				return;
			}

			// Counts processed items for the progress bar; it starts at 1 and is incremented in
			// the final loop.
			int count = 1;
			foreach (var blocks in m_processingResults.AllOSResults)
			{
				double[] ppm;
				double[] deltaSD;
				double[] trueLengthSD;

				newBaseline = new BaselineRepeatResultData();
				// Each result is cast to GNSSBaselineProcessResult, so a result of any other type
				// throws InvalidCastException here.
				newBaseline.FromName = ((GNSSBaselineProcessResult)blocks).FromPointID;
				newBaseline.ToName = ((GNSSBaselineProcessResult)blocks).ToPointID;

				newBaseline.EllipsoidDistance = ((GNSSBaselineProcessResult)blocks).EllipsoidDistance;
				newBaseline.DeltaZ = ((GNSSBaselineProcessResult)blocks).DeltaZ_APC;
				newBaseline.DeltaY = ((GNSSBaselineProcessResult)blocks).DeltaY_APC;
				CalculateSigmaValues((GNSSBaselineProcessResult)blocks, out deltaSD, out ppm, out trueLengthSD);

				newBaseline.ObservationName = ((GNSSBaselineProcessResult)blocks).UniqueBaselineID;

				// The distance standard deviation from CalculateSigmaValues; the PPM property
				// divides it by the ellipsoid distance.
				newBaseline.EllipsoidDistErr = ppm[1];
				newBaseline.DeltaX = ((GNSSBaselineProcessResult)blocks).DeltaX_APC;

				// Tolerance 2·√2·√((A·1000)² + B²·(D/1000)²). With the defaults A=2, B=5 and
				// D=10000 this is 2.828·√(4,000,000 + 25·100) ≈ 2.828·2000.6 ≈ 5658.6.
				newBaseline.Sigma = 2 * Math.Sqrt(2) * Math.Sqrt(Math.Pow(ConstA * 1000, 2) + Math.Pow(ConstB, 2) * Math.Pow(newBaseline.EllipsoidDistance / 1000, 2));
				m_ListBaselineRepeatResultData.Add(newBaseline);
			}
			// Adds entry i exactly once (the break) if any other entry has the same FromName and
			// the same ToName under a different ObservationName. Reversed pairs (A→B against B→A)
			// do not match, and the comparison is culture-sensitive and case-sensitive.
			for (int i = 0; i < m_ListBaselineRepeatResultData.Count; ++i)
			{
				for (int j = 0; j < m_ListBaselineRepeatResultData.Count; ++j)
				{
					if (String.Compare(m_ListBaselineRepeatResultData[i].FromName, m_ListBaselineRepeatResultData[j].FromName) == 0 &&
					  String.Compare(m_ListBaselineRepeatResultData[i].ToName, m_ListBaselineRepeatResultData[j].ToName) == 0 &&
					  String.Compare(m_ListBaselineRepeatResultData[i].ObservationName, m_ListBaselineRepeatResultData[j].ObservationName) != 0)
					{
						m_FilteredListBaselineRepeatResultData.Add(m_ListBaselineRepeatResultData[i]);
						break;
					}
				}
			}

			// Orders by the integer after the first character of ObservationName, so "B12" sorts
			// as 12; int.Parse throws FormatException if that remainder is not an integer.
			m_FilteredListBaselineRepeatResultData.Sort(delegate(BaselineRepeatResultData x, BaselineRepeatResultData y)
			{
				return int.Parse(x.ObservationName.Substring(1)) - int.Parse(y.ObservationName.Substring(1));
			});

			// For each entry, sums its own distance with every matching entry's distance, and
			// RepeatLineNum (starting at 1) ends as the group size. For example, with 100.000,
			// 100.004 and 100.002 the sum is 300.006 and the count is 3. The match condition is
			// symmetric, so every filtered entry finds at least one partner and gets its sum set.
			for (int i = 0; i < m_FilteredListBaselineRepeatResultData.Count; i++)
			{
				ESumDistance = 0.0;
				ESumDistance = m_FilteredListBaselineRepeatResultData[i].EllipsoidDistance;
				for (int j = 0; j < m_FilteredListBaselineRepeatResultData.Count; j++)
				{
					if (String.Compare(m_FilteredListBaselineRepeatResultData[i].FromName, m_FilteredListBaselineRepeatResultData[j].FromName) == 0 &&
					  String.Compare(m_FilteredListBaselineRepeatResultData[i].ToName, m_FilteredListBaselineRepeatResultData[j].ToName) == 0 &&
					  String.Compare(m_FilteredListBaselineRepeatResultData[i].ObservationName, m_FilteredListBaselineRepeatResultData[j].ObservationName) != 0)
					{
						ESumDistance = ESumDistance + m_FilteredListBaselineRepeatResultData[j].EllipsoidDistance;
						m_FilteredListBaselineRepeatResultData[i].RepeatLineDistance = ESumDistance;
						m_FilteredListBaselineRepeatResultData[i].RepeatLineNum += 1;
					}
				}
			}

			// Progress is reported roughly every twentieth of the results, but never more often
			// than every 5 items.
			int progressBarSpacing = (int)Math.Max(5, m_processingResults.AllOSResults.Count / 20);
			foreach (var item in m_FilteredListBaselineRepeatResultData)
			{
				if (progressBar != null)
				{
					progressBar.Title = Name;
					progressBar.Description = Description;
					progressBar.SetProgress(0);
				}

				// Strict comparison: Ds equal to Sigma fails. For the example group above, Ds =
				// (100.000 − 100.002)·1000 = −2.0, which is under a Sigma of about 5658.6, so
				// Status becomes true.
				if (Math.Abs(item.Ds) < item.Sigma)
					item.Status = true;
				else
					item.Status = false;

				if (progressBar != null)
				{
					// On cancellation the remaining items keep their current Status, which is
					// false for newly built entries.
					if (progressBar.Cancelled) return;
					int itemsProcessed = count++;
					if (itemsProcessed % progressBarSpacing == 0)
					{
						progressBarSpacing = (int)Math.Max(5, progressBarSpacing + m_FilteredListBaselineRepeatResultData.Count / 20);
						// count is incremented a second time on this path, and the division is
						// integer division, so the value passed is the whole-number quotient.
						progressBar.SetProgress(count++ / m_FilteredListBaselineRepeatResultData.Count);
					}
				}
			}
		}

		/// <summary>
		/// Adds components to be shown in the report.
		/// </summary>
		/// <param name="context">The context of the report (so we know if we are exporting to PDF or something).</param>
		public override void ShowReport(IReportRenderingContext context)
		{
			// Only the RDLC layout is handled; any other active format shows nothing.
			if (ReportDefinition.ActiveLayoutFormat == ReportFormat.RFT_RDLC)
				AddLocalReport(context as RdlcReportRenderingContext);
		}

		/// <summary>
		/// Adds components to be shown in the report.  This report has no chart and to relies completely on the RDLC file.
		/// </summary>
		/// <param name="context">The context of the report (so we know if we are exporting to PDF or something).</param>
		private void AddLocalReport(RdlcReportRenderingContext context)
		{
			// The as-cast yields null for a non-RDLC context, in which case nothing is bound.
			if (context == null)
				return;

			// Detail bind
			context.LocalReport.DataSources.Add(new ReportDataSource("BaselineRepeatData", m_FilteredListBaselineRepeatResultData));
			context.LocalReport.SetParameters(GetReportParameters(context).ToArray());
		}

		private List<ReportParameter> GetReportParameters(RdlcReportRenderingContext context)
		{
			// ExportData is "False" only when the last export extension was "CatReportDesigner"
			// and "True" otherwise, including before any export. The constants are formatted with
			// the current culture.
			return new List<ReportParameter>()
    {
      // General
      new ReportParameter("MainReportName", m_Name),
      new ReportParameter("MainReportDescription", m_Description),
      new ReportParameter("MainReportProjectGuid", ((Project)Project).Guid.ToString()),
      new ReportParameter("ExportData", (m_ExportRequest != "CatReportDesigner").ToString()),
      new ReportParameter("ConstA", ConstA.ToString()),
      new ReportParameter("ConstB", ConstB.ToString()),
    };
		}

		/// <summary>
		/// Allows you to change settings based on what export format is being used.  For example, the excel format can't handle repeated headers.
		/// </summary>
		public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs e)
		{
			// Refreshing on export re-runs rendering, so GetReportParameters rebuilds ExportData
			// from the extension stored here.
			m_ExportRequest = e.ReportExportEventArgs.Extension.Name;
			e.RefreshReportOnExport = true;
		}

		private GNSSProcResultBlock m_processingResults
		{
			get
			{
				// Looked up again on every access, so each use reads the container's current GNSS
				// result block.
				return (GNSSProcResultBlock)ResultContainer.ProvideResultContainer(Project).Get(typeof(GNSSProcResultBlock));
			}
		}

		/// <summary>
		/// The settings that are available for this particular report.  These will show up in the property browser.
		/// </summary>
		private class NetworkBaselineReportProperties : ReportProperties
		{
			private PGObjectData m_PGODNetworkBaseline = null;

			public NetworkBaselineReportProperties(ReportBase report)
				: base(report)
			{
				// Removes the inherited automatic display options, leaving only the settings group
				// added below.
				Remove(m_PGOAutomaticDisplayOptions);

				List<PGObjectData> dataList = new List<PGObjectData>();

				// Reads the outer report's settings object, so InitializeSettings must have run
				// before GetProperties is called.
				NetworkBaselineReportSettings settings = ((CtrlNetworkBaseline)m_Report).m_ReportSettings;
				List<System.Attribute> atts = new List<System.Attribute>();
				atts.Add(new System.ComponentModel.TypeConverterAttribute(typeof(Brimeto.Properties.SimpleExpandableObjectConverter)));
				// Must come before SetupValueChangeEvent, which only attaches handlers to property
				// objects that already exist.
				settings.CreatePropertyList(this, (Project)((CtrlNetworkBaseline)report).Project);
				m_PGODNetworkBaseline = new PGObjectData(settings,
					AssemblyContext.GetResourceString("Settings", true),
					AssemblyContext.GetResourceString("Settings to control the algorithm for calculating repeat type statistics.", true),
					"",
					atts,
					false);
				dataList.Add(m_PGODNetworkBaseline);
				(settings).SetupValueChangeEvent(new PGObjectData.ValueChangeEventDelegate(SettingEvent_ValueChangeEvent));

				AddPropertyObjects(dataList);
			}

			void SettingEvent_ValueChangeEvent(object sender)
			{
				// Any change to constant A or B marks this property collection as modified so that
				// Save is called.
				SetDirty();
			}

			protected override bool Save()
			{
				((CtrlNetworkBaseline)m_Report).m_ReportSettings.SaveData();
				return base.Save();
			}
		}

		public class NetworkBaselineReportSettings : PGObjectCollection
		{
			private ReportProperties m_ParentCollection = null;
			private ReportSettings m_Settings;
			private PGObjectData m_ConstAProperty;
			private PGObjectData m_ConstBProperty;
			private const string ConstAKeyName = "NetworkBaselineRepeat:ConstA";
			private const string ConstBKeyName = "NetworkBaselineRepeat:ConstB";

			/// <summary>
			/// No project settings are passed to the base; values live in the ReportSettings passed
			/// in.
			/// </summary>
			public NetworkBaselineReportSettings(ReportSettings settings)
				: base((ProjectSettingsBase)null)
			{
				m_Settings = settings;
				m_ParentCollection = null;

				// default values 
				if (!m_Settings.IsMemberDefined(ConstAKeyName))
				{
					m_Settings.Add(ConstAKeyName, 2.0);
				}

				if (!m_Settings.IsMemberDefined(ConstBKeyName))
				{
					m_Settings.Add(ConstBKeyName, 5.0);
				}

			}

			internal void CreatePropertyList(ReportProperties parent, Project project)
			{
				m_ParentCollection = parent;
				List<PGObjectData> dataList = new List<PGObjectData>();

				((Linear)project.Units.Linear).LinearUnitChangeEvent += new Linear.LinearUnitChangeEventDelegate(Lineary_LinearUnitChangeEvent);

				// Constant B uses a unitless converter, while constant A below uses the project's
				// linear unit converter.
				List<System.Attribute> constBAtts = new List<System.Attribute>();
				constBAtts.Add(new System.ComponentModel.TypeConverterAttribute(typeof(UnitlessDoubleValueConverter)));
				constBAtts.Add(new ProjectContainerAttribute(project));

				List<System.Attribute> atts = new List<System.Attribute>();
				atts.Add(new System.ComponentModel.TypeConverterAttribute(typeof(LinearValueConverter)));
				atts.Add(new ProjectContainerAttribute(project));

				// m_ConstAProperty is still null at this point, so the ConstA getter supplies the
				// stored setting as the initial value; the same holds for ConstB below.
				m_ConstAProperty = new PGObjectData(ConstA
					, AssemblyContext.GetResourceString("Instrument constant A", true),
					AssemblyContext.GetResourceString("Constant A value", true),
					"",
					atts,
					false);

				m_ConstBProperty = new PGObjectData(ConstB
					, AssemblyContext.GetResourceString("Instrument constant B", true),
					AssemblyContext.GetResourceString("Constant B value", true),
					"",
					constBAtts,
					false);

				// Each constant both marks the collection dirty on change and passes its new value
				// through ValidatePropertyValue.
				m_ConstAProperty.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(SettingEvent_ValueChangeEvent);
				m_ConstAProperty.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidatePropertyValue);

				m_ConstBProperty.ValueChangeEvent += new PGObjectData.ValueChangeEventDelegate(SettingEvent_ValueChangeEvent);
				m_ConstBProperty.ValidateValueEvent += new PGObjectData.ValidateValueEventDelegate(ValidatePropertyValue);

				dataList.Add(m_ConstAProperty);
				dataList.Add(m_ConstBProperty);
				base.AddPropertyObjects(dataList);
			}

			internal void SetupValueChangeEvent(PGObjectData.ValueChangeEventDelegate function)
			{
				if (m_ConstAProperty != null)
					m_ConstAProperty.ValueChangeEvent += function;
				if (m_ConstBProperty != null)
					m_ConstBProperty.ValueChangeEvent += function;
			}

			private void SettingEvent_ValueChangeEvent(object sender)
			{
				SetDirty();
			}

			protected override bool Save()
			{
				base.Save();
				// Uses the same key strings as ConstAKeyName and ConstBKeyName, overwriting the
				// stored values with the edited ones.
				m_Settings.Add("NetworkBaselineRepeat:ConstB", (double)m_ConstBProperty.Value);
				m_Settings.Add("NetworkBaselineRepeat:ConstA", (double)m_ConstAProperty.Value);
				return true;
			}

			/// <summary>
			/// Rejects NaN and negative values while allowing zero; a value that is not a boxed
			/// double throws on the cast.
			/// </summary>
			private bool ValidatePropertyValue(object sender, object value)
			{
				if (double.IsNaN((double)value))
					return false;

				if ((double)value < 0)
					return false;

				return true;
			}

			private void Lineary_LinearUnitChangeEvent(object sender)
			{
				// m_ParentCollection is assigned in CreatePropertyList, which also subscribes this
				// handler.
				m_ParentCollection.Refresh();
			}

			/// <summary>
			/// Before CreatePropertyList has run, the value comes from the stored setting;
			/// afterwards it comes from the edited property object.
			/// </summary>
			public double ConstA
			{
				get
				{
					if (m_ConstAProperty != null)
						return (double)m_ConstAProperty.Value;
					else
						return m_Settings.GetDouble(ConstAKeyName);
				}
			}

			public double ConstB
			{
				get
				{
					if (m_ConstBProperty != null)
						return (double)m_ConstBProperty.Value;
					else
						return m_Settings.GetDouble(ConstBKeyName);
				}
			}

		}

		/// <summary>
		/// One row of the report's dataset; the RDLC layout binds to its public properties.
		/// </summary>
		[Serializable]
		public class BaselineRepeatResultData
		{
			private string m_ObsName;
			private string m_FromName;
			private string m_ToName;
			private double m_DeltaX;
			private double m_DeltaY;
			private double m_DeltaZ;
			private double m_EllipsoidDistErr;
			private double m_EllipsoidDistance;
			private double m_RepeatLineDistance;
			private int m_RepeatLineNum;
			private bool m_Status;
			private double m_Sigma;

			internal BaselineRepeatResultData()
			{
				m_ObsName = string.Empty;
				m_FromName = string.Empty;
				m_ToName = string.Empty;
				m_DeltaX = 0.0;
				m_DeltaY = 0.0;
				m_DeltaZ = 0.0;
				m_EllipsoidDistErr = 0.0;
				m_EllipsoidDistance = 0.0;
				m_RepeatLineDistance = 0.0;
				// Starts at 1 so that the entry counts itself in the group; this also keeps the
				// divisor in Ds from being zero.
				m_RepeatLineNum = 1;
				m_Status = false;
				m_Sigma = 0.0;
			}
			public string ObservationName
			{
				get { return m_ObsName; }
				set { m_ObsName = value; }
			}

			public string FromName
			{
				get { return m_FromName; }
				set { m_FromName = value; }
			}

			public string ToName
			{
				get { return m_ToName; }
				set { m_ToName = value; }
			}

			public double DeltaX
			{
				get { return m_DeltaX; }
				set { m_DeltaX = value; }
			}

			public double DeltaY
			{
				get { return m_DeltaY; }
				set { m_DeltaY = value; }
			}

			public double DeltaZ
			{
				get { return m_DeltaZ; }
				set { m_DeltaZ = value; }
			}

			public double EllipsoidDistance
			{
				get { return m_EllipsoidDistance; }
				set { m_EllipsoidDistance = value; }
			}

			public double EllipsoidDistErr
			{
				get { return m_EllipsoidDistErr; }
				set { m_EllipsoidDistErr = value; }
			}

			public double PPM
			{
				// Distance error divided by distance; a zero distance yields infinity, or NaN when
				// the error is also zero.
				get { return m_EllipsoidDistErr / m_EllipsoidDistance; }
			}

			public double RepeatLineDistance
			{
				get { return m_RepeatLineDistance; }
				set { m_RepeatLineDistance = value; }
			}

			public int RepeatLineNum
			{
				get { return m_RepeatLineNum; }
				set { m_RepeatLineNum = value; }
			}

			public bool Status
			{
				get { return m_Status; }
				set { m_Status = value; }
			}

			public double Sigma
			{
				get { return m_Sigma; }
				set { m_Sigma = value; }
			}

			public double Ds
			{
				// Difference between this observation's distance and its group mean, times 1000.
				// With 100.000 against a mean of 300.006 / 3 = 100.002, the result is −2.0.
				get { return (m_EllipsoidDistance - m_RepeatLineDistance / m_RepeatLineNum) * 1000; }
			}
		}
	}
}
