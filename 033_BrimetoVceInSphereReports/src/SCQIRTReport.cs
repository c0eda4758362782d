/*
 * Defines a project report that collects general header settings and report-specific settings,
 * keeps sub-reports and per-id lookup tables, and renders through an XSLT context. The constructor
 * builds every collection and reads both settings sections from the project's report settings
 * manager. Rendering starts in ReportRenderingBegin, which builds sub-reports and then runs
 * RenderReport under a progress bar. ShowReport registers XSLT extension objects before the base
 * class shows the report. Dispose releases the sub-reports and the lazily created property
 * collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml.Xsl;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.RawData;
using Brimeto.Vce.Data;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Reports.Data;
using Brimeto.Vce.Bindings.Xml;
using Brimeto.Vce.Data.Query;
using Brimeto.Vce.Interfaces.Enums;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Settings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Reports;
using Brimeto.Vce.Timings;
using Brimeto.Vce.UI.Resources;
using Brimeto.Vce.Utils;
using Brimeto.Vce;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Math;
using Matrix = Brimeto.Sdk.Math.Matrix;

namespace Brimeto.Vce.InSphere.Reports
{
	[Brimeto.Vce.ReportEngine.Report]
	[System.Runtime.InteropServices.Guid("D00EF203-0CA3-4A98-982E-61A9683C525D")]
	public partial class SCQIRTReport : ReportBase, IReportContext
	{
		/// <summary>
		/// GeneralSettings and ScqirtSettings are built in the constructor and set to null in
		/// Dispose.
		/// </summary>
		private HeaderSection GeneralSettings;
		private ScqirtReportSettings ScqirtSettings;
		private List<ISnapIn> SnapIns;
		private ProjectPropertyCollection Properties;
		/// <summary>
		/// The report owns these sub-reports: Dispose disposes each one and then empties the
		/// dictionary.
		/// </summary>
		private Dictionary<Guid, ReportBase> SubReports;
		private Dictionary<uint, string> LabelsById;
		private Dictionary<uint, double[]> ValuesById;
		private Dictionary<uint, List<uint>> ChildIdsById;
		private List<ClassifiedPoint> Items;
		private SortedList<uint, ObservationRecord> SortedEntries;

		public SCQIRTReport(Project project)
			: base(project)
		{
			SnapIns = new List<ISnapIn>();
			SubReports = new Dictionary<Guid, ReportBase>();
			LabelsById = new Dictionary<uint, string>();
			ValuesById = new Dictionary<uint, double[]>();
			ChildIdsById = new Dictionary<uint, List<uint>>();
			Items = new List<ClassifiedPoint>();
			SortedEntries = new SortedList<uint, ObservationRecord>();
			m_Name = global::Brimeto.Vce.InSphere.Reports.StringTable.Brimeto_Vce_InSphere_Reports_QAReport_Name;
			m_Description = global::Brimeto.Vce.InSphere.Reports.StringTable.Brimeto_Vce_InSphere_Reports_QAReport_Description;
			ReportSettingsManager reportSettingsManager = ReportSettingsManager.ProvideReportSettingsManager(project);
			// Both sections are built from the settings stored under the same Guid, so they are
			// two views of one settings object.
			GeneralSettings = new HeaderSection(reportSettingsManager.GetSettings(new Guid("{635b79a6-bb48-4a37-aeec-a43fc5e227e7}")));
			ScqirtSettings = new ScqirtReportSettings(reportSettingsManager.GetSettings(new Guid("{635b79a6-bb48-4a37-aeec-a43fc5e227e7}")));
			// Turns off the base class's saving of report data to disk for this report.
			base.SaveReportDataToDisk = false;
		}

		protected override void Dispose(bool disposing)
		{
			// Managed members are released only on an explicit dispose; on the finalizer path,
			// only the base class runs.
			if (disposing)
			{
				// Dispose of the sub reports
				foreach (KeyValuePair<Guid, ReportBase> kvp in SubReports)
				{
					kvp.Value.Dispose();
				}
				SubReports.Clear();
				GeneralSettings    = null;
                ScqirtSettings     = null;
				if (Properties != null)
                    Properties.Dispose();
                Properties = null;
			}
			//Call the base class's Dispose and pass on the disposing value to base class 
			base.Dispose(disposing);
		}

		public override void InitializeSettings(IReportDefinition definition)
		{
			// Call base class so it can set common report settings           
			base.InitializeSettings(definition);
		}  // InitializeSettings() 
		public override Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection GetProperties()
		{
			// The collection is created on the first call and the same instance is returned after
			// that, until Dispose disposes it and clears the field.
			if (Properties == null)
			{
				this.Properties = new ProjectPropertyCollection(this);
			}
			return Properties;
		}

		// Override the base property
		public override Feature[] LicenseCodes
		{
			get
			{
				// A new two-element array is built on every get.
				Feature[] features = new Feature[2];
				features[0] = Feature.GENERALREPORTING;
				features[1] = Feature.SERVEYREPORTING;
				return features;
			}
		}

		/// <summary>
		/// Unique report key
		/// </summary>
		public override string Key
		{
			get { return "CurveAdjustmentReport"; }
		}


		// Method that is called to render the report
		public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
		{
			// The context must implement IReportDataFilter, or the cast throws
			// InvalidCastException. Sub-reports are built first, on the calling thread, and only
			// then does RenderReport run under the progress bar.
			BuildSubReports(((IReportDataFilter)e.ReportRenderingContext).Project, e.ReportRenderingContext);
			e.ReportRenderingContext.RunWithProgressBar(new ReportProgressBarProcessFunction(RenderReport));
		}

		#region ShowReport
		public override void ShowReport(IReportRenderingContext context)
		{
			XSLTReportRenderingContext colContext = context as XSLTReportRenderingContext;
			Project project = ((IReportDataFilter)context).Project;
			// The extension objects are registered before base.ShowReport runs, so they are
			// already in place when the base class shows the report.
			colContext.AddExtensionObject(ReportConstants.XsltHelperTypeName, new Brimeto.Vce.Data.XsltHelper(project));
			colContext.AddExtensionObject(ReportConstants.MathematicsTypeName, new Brimeto.Vce.ReportEngine.Mathematics());
			// This second helper is a different XsltHelper type, registered under the literal name
			// "XsltHelper" next to the one registered under ReportConstants.XsltHelperTypeName.
			colContext.AddExtensionObject("XsltHelper", new Brimeto.Vce.UI.Wrapper.XsltHelper(project));
			
			base.ShowReport(context);
		}
        #endregion
    }
}
