/*
 * Runs a condensed takeoff report that renders only to Excel through an RDLC report viewer.
 * Settings come in through SetProperties before rendering. ReportRenderingBegin cancels the run
 * when no settings were supplied; otherwise it stores the density flag and data set. ShowReport
 * then binds every table of that data set and sets parameters built from the project and the
 * settings. Two boolean options live in the report definition: InitializeSettings reads them, the
 * property setters write and save them, and LocalProperties shows them in a property grid whose
 * change events call those setters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using Microsoft.Reporting.WinForms;
using Takeoff.Core;
using Brimeto.DiskIO;
using Brimeto.Properties;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI.Controls;

namespace Takeoff.Reports;

[Report]
[System.Runtime.InteropServices.Guid("56d99c3b-d499-41ec-9b17-872a9000bf4b")]
public class TakeoffReportCondensed : ReportBase
{
	private bool hasSettings;

	private TakeoffReportSettings settings;

	/// <summary>
	/// Static, so every instance shares it, and each call to SetProperties replaces it for all of
	/// them.
	/// </summary>
	private static TakeoffReportStyle currentStyle;

	private bool saveDifferenceModel;

	private bool individualSiteRegions;

	private bool densityFactorsArePercent;

	private IQuantitiesDataSet reportData;

	private LocalProperties properties;

	public bool SaveDifferenceModel
	{
		get
		{
			return this.saveDifferenceModel;
		}
		set
		{
			// Writes and saves the definition only when the value really changes, so setting the
			// same value again causes no save.
			if (!value.Equals(this.saveDifferenceModel))
			{
				base.ReportDefinition.SetValue("SaveManualModelKey", value);
				base.ReportDefinition.SaveSettings();
				this.saveDifferenceModel = value;
			}
		}
	}

	public bool IndividualSiteRegions
	{
		get
		{
			return this.individualSiteRegions;
		}
		set
		{
			if (!value.Equals(this.individualSiteRegions))
			{
				base.ReportDefinition.SetValue("IndividualSiteRegionsKey", value);
				base.ReportDefinition.SaveSettings();
				this.individualSiteRegions = value;
			}
		}
	}

	public override string Key => "ReportCondensed";

	public override ReportFormat SupportedReportFormats => ReportFormat.Excel;

	public TakeoffReportCondensed(Project project)
		: base(project)
	{
		m_Name = AssemblyContext.GetResourceString("CondensedCaption", true);
		m_Description = AssemblyContext.GetResourceString("CondensedDescription", true);
		// Both options start as false until InitializeSettings reads the stored values.
		this.hasSettings = false;
		this.saveDifferenceModel = false;
		this.individualSiteRegions = false;
	}

	public void SetProperties(TakeoffReportSettings settings)
	{
		this.settings = settings;
		// Set even when settings is null, so ReportRenderingBegin can tell "never supplied" from
		// "supplied as null".
		this.hasSettings = true;
		TakeoffReportCondensed.currentStyle = settings.Style;
	}

	public override void InitializeSettings(IReportDefinition definition)
	{
		base.InitializeSettings(definition);
		base.ReportDefinition.PlaceOnMenu = OptionsManager.GetBool(base.ReportDefinition.FindQualifyKey("PlaceOnMenu"), defaultValue: true);
		// A missing key gives false, the same as the constructor's default.
		this.saveDifferenceModel = definition.GetBool("SaveManualModelKey", false);
		this.individualSiteRegions = definition.GetBool("IndividualSiteRegionsKey", false);
	}

	public override PGObjectCollection GetProperties()
	{
		// Created once and reused, so the grid entries and their change handlers are wired a
		// single time.
		if (this.properties == null)
		{
			this.properties = new LocalProperties(this);
		}
		return this.properties;
	}

	public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
	{
		return base.IsAvailable(promptUser, filter);
	}

	public bool IsUpToDate()
	{
		return true;
	}

	public override void Write(IReportStream stream, IReportRenderingContext context)
	{
	}

	public override Feature[] LicenseCodes
	{
		get
		{
			return new Feature[1] { Feature.Report };
		}
	}

	public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
	{
		// Without settings, opens the settings command for this definition and cancels this
		// rendering run.
		if (!this.hasSettings)
		{
			InputSettings.CommandLauncher.Launch("VCE_ShowReportSettings", null, base.ReportDefinition);
			((System.ComponentModel.CancelEventArgs)e).Cancel = true;
		}
		else if (this.settings == null)
		{
			((System.ComponentModel.CancelEventArgs)e).Cancel = true;
		}
		else
		{
			// Copied at render start, so ShowReport uses the values in force when rendering began.
			this.densityFactorsArePercent = this.settings.DensityFactorsArePercent;
			this.reportData = this.settings.ReportData;
			base.ReportRenderingBegin(e);
		}
	}

	public override void ShowReport(IReportRenderingContext context)
	{
		// Does nothing unless settings were supplied, data was captured in ReportRenderingBegin,
		// and the context is an RDLC context.
		if (!this.hasSettings || this.reportData == null || !(context is RdlcReportRenderingContext rdlcReportRenderingContext))
		{
			return;
		}
		rdlcReportRenderingContext.ReportViewer.DocumentMapCollapsed = true;
		ReportDataSourceCollection dataSources = rdlcReportRenderingContext.ReportViewer.LocalReport.DataSources;
		// Each table is added under its own TableName, so the report's data set names must match
		// the table names.
		foreach (DataTable dataTable in this.reportData.Tables)
		{
			dataSources.Add(new ReportDataSource(dataTable.TableName, dataTable));
		}
		List<ReportParameter> parameters = this.BuildReportParameters(this.reportData, this.densityFactorsArePercent);
		CYRAREX_ProgressBar.Title = string.Empty;
		rdlcReportRenderingContext.ReportViewer.LocalReport.SetParameters(parameters);
	}

	private List<ReportParameter> BuildReportParameters(IQuantitiesDataSet dataSet, bool densityFactorsArePercent)
	{
		List<ReportParameter> list = new List<ReportParameter>
		{
			new ReportParameter("ProjectGuid", ((Project)base.Project).Guid.ToString())
		};
		// A null or empty project name falls back to the resource default.
		string text = ((Project)base.Project).ProjectNiceName;
		if (string.IsNullOrEmpty(text))
		{
			text = AssemblyContext.GetResourceString("DefaultProjectName", true);
		}
		list.Add(new ReportParameter("ProjectName", text));
		// bool.ToString gives "True" or "False", which is the text the report receives.
		list.Add(new ReportParameter("ShowDensityInPercent", densityFactorsArePercent.ToString()));
		// The inverse of UseMaterials: when UseMaterials is true, the parameter is "False".
		list.Add(new ReportParameter("CustomAggregateNameCaption", (!this.settings.UseMaterials).ToString()));
		list.Add(new ReportParameter("AreaOfInterestCount", this.settings.AreasOfInterest.Count.ToString()));
		// Checks the areas of interest for overlaps, using the project's region builder gap
		// tolerance.
		bool overlapDetected = OverlapDetector.DetectOverlaps(Brimeto.Vce.Gem.TakeoffSettings.ProvideObject((Project)base.Project).RegionBuilderGapTolerance, this.settings.AreasOfInterest);
		list.Add(new ReportParameter("RegionOverlapDetected", overlapDetected.ToString()));
		return list;
	}

	private class LocalProperties : ReportProperties
	{
		private PGObjectData saveDifferenceModelData;

		private PGObjectData individualSiteRegionsData;

		public LocalProperties(ReportBase report)
			: base(report)
		{
			// Removes these two inherited entries, so they do not appear in this report's grid.
			base.Remove(m_PGOAutomaticDisplayOptions);
			base.Remove(m_PGOReportSelection);
			List<PGObjectData> list = new List<PGObjectData>();
			List<Attribute> attributes = new List<Attribute>
			{
				new System.ComponentModel.TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter))
			};
			string category = AssemblyContext.GetResourceString("CondensedOptionsCategory", true);
			// The starting value is the report's current option; the change handler writes edits
			// back through the report setter, which saves them.
			this.saveDifferenceModelData = new PGObjectData(((TakeoffReportCondensed)m_Report).SaveDifferenceModel, AssemblyContext.GetResourceString("SaveDifferenceModelName", true), AssemblyContext.GetResourceString("SaveDifferenceModelDescription", true), category, attributes, false);
			this.saveDifferenceModelData.ValueChangeEvent += this.OnSaveDifferenceModelChanged;
			list.Add(this.saveDifferenceModelData);
			// The second option uses a show/hide converter instead of the plain boolean one.
			attributes = new List<Attribute>
			{
				new System.ComponentModel.TypeConverterAttribute(typeof(Brimeto.Properties.ShowHide_BooleanConverter))
			};
			this.individualSiteRegionsData = new PGObjectData(((TakeoffReportCondensed)m_Report).IndividualSiteRegions, AssemblyContext.GetResourceString("IndividualSiteRegionsName", true), AssemblyContext.GetResourceString("IndividualSiteRegionsDescription", true), category, attributes, false);
			this.individualSiteRegionsData.ValueChangeEvent += this.OnIndividualSiteRegionsChanged;
			list.Add(this.individualSiteRegionsData);
			this.AddPropertyObjects(list);
		}

		/// <summary>
		/// Casts the entry's Value to bool, so the entry must always hold a boolean.
		/// </summary>
		private void OnSaveDifferenceModelChanged(object sender)
		{
			((TakeoffReportCondensed)m_Report).SaveDifferenceModel = (bool)this.saveDifferenceModelData.Value;
		}

		private void OnIndividualSiteRegionsChanged(object sender)
		{
			((TakeoffReportCondensed)m_Report).IndividualSiteRegions = (bool)this.individualSiteRegionsData.Value;
		}

		protected override bool Save()
		{
			return base.Save();
		}
	}
}
