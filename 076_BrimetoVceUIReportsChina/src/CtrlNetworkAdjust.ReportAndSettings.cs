/*
 * Builds the network adjustment report and its settings pages. ShowReport first empties the data
 * lists whose visibility setting is off and blanks baseline names if that option is off. It then
 * binds the seven lists as report data sources and passes the computed summary fields as report
 * parameters. OnReportExport records the chosen export format, and GetReportParameters turns it
 * into the IsExport flag. IsAvailable checks the project's result blocks before the report is
 * offered. The nested ReportProperty exposes the report settings and visibility settings in the
 * property grid, saves both and marks the page dirty on any edit.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Brimeto.Vce.Data.GNSSData.ProcessingResults;
using Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Data.Settings;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.Project;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Reports;
using Brimeto.Vce.Reports.Helper;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.ReportsChina
{
    public partial class CtrlNetworkAdjust : ReportBase
    {
        public override void ShowReport(IReportRenderingContext context)
        {
            // The context must be an RdlcReportRenderingContext; with any other type this cast
            // yields null and the first DataSources.Add call throws a NullReferenceException.
            RdlcReportRenderingContext localContext = context as RdlcReportRenderingContext;

            // Each hidden section is emptied in place with Clear rather than filtered into a copy,
            // so the field lists themselves lose their rows and the report still gets a data
            // source for the section, only with no rows.
            if (!netWorkAdjustVisibilitySettings.ThreeDBaselineVectorTable)
            {
                this.baselineResultDataList.Clear();
            }
            if (!netWorkAdjustVisibilitySettings.ThreeDBaselineVectorStablility)
            {
                this.baselineReliabilityDataList.Clear();
            }
            if (!netWorkAdjustVisibilitySettings.AdjustECEFCoordinate)
            {
                this.networkResultDataList.Clear();
            }
            if (!netWorkAdjustVisibilitySettings.ThreeDBaselineVectorResidual)
            {
                this.toleranceVectorDataList.Clear();
            }
            if (!netWorkAdjustVisibilitySettings.AdjustedDistancePrecision)
            {
                this.adjustBaselineResultDataList.Clear();
            }
            if (!netWorkAdjustVisibilitySettings.GeodeticCoordGridCoord)
            {
                this.adjustPointDataList.Clear();
            }

            // This runs after the clearing above, so lists already emptied are simply skipped by
            // ForEach. The name is overwritten on the row objects themselves. The adjusted point
            // lists carry no observation name and are left untouched.
            if (!netWorkAdjustVisibilitySettings.BaselineID)
            {
                this.baselineResultDataList.ForEach(x => x.ObservationName = string.Empty);
                this.toleranceVectorDataList.ForEach(x => x.ObsName = string.Empty);
                this.baselineReliabilityDataList.ForEach(x => x.ObservationName = string.Empty);
                this.adjustBaselineResultDataList.ForEach(x => x.ObservationName = string.Empty);
            }

            // Names DataSource1 to DataSource7 must match the dataset names in the report
            // definition. pointDataList is bound on every call, because no visibility setting
            // clears it.
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource1", baselineResultDataList));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource2", baselineReliabilityDataList));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource3", networkResultDataList));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource4", toleranceVectorDataList));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource5", adjustBaselineResultDataList));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource6", adjustPointDataList));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource7", pointDataList));

            //报告参数
            localContext.LocalReport.SetParameters(GetReportParameters(localContext).ToArray());
        }

        /// <summary>
        /// Every numeric field is converted with ToString, so numbers are formatted with the
        /// current culture. Parameters are matched to the report definition by name, not by
        /// position in this list.
        /// </summary>
        private List<ReportParameter> GetReportParameters(RdlcReportRenderingContext context)
        {        
            List<ReportParameter> parameters = new List<ReportParameter>()
            {
                new ReportParameter("ReportTitle", m_Name),
                new ReportParameter("ReportDescription", m_Description),
                new ReportParameter("ProjectGUID", ((Brimeto.Vce.Core.Components.Project)base.Project).Guid.ToString()),
                new ReportParameter("CurrentDate", this.degreesOfFreedom.ToString()),
                new ReportParameter("AppSoftware", this.softwareVersion),
                new ReportParameter("CoodSystem", this.degreesOfFreedomFactorForDegree.ToString()),
                new ReportParameter("VersionInformation", this.horRedundancy.ToString()),
                new ReportParameter("SignMaker", this.verRedundancy.ToString()),
                new ReportParameter("HighLevelManager", this.maxBaselineLengths.ToString()),
                new ReportParameter("MaxPerScale", this.minBaselineLengths.ToString()),
                new ReportParameter("MinPerScale", this.srvDistance.ToString()),
                new ReportParameter("AssMaxHeight", this.maxObervationSigma.ToString()),
                new ReportParameter("MaxPerRatio", this.minHorControlPrecision.ToString()),
                new ReportParameter("MinPerRatio", this.minVerControlPrecision.ToString()),
                new ReportParameter("PPMPerRatio", this.minHorPrecision.ToString()),
                new ReportParameter("MaxHeightPer", this.minVerPrecision.ToString()),
                new ReportParameter("MinHeightPer", this.observeMinHorPrecision.ToString()),
                new ReportParameter("MaxNormalHeight", this.observeMinVerPrecision.ToString()),
                new ReportParameter("MinNormalHeight1", this.minObervationSigma.ToString()),
                new ReportParameter("AssMinHeight", this.redundancySum.ToString()),
                new ReportParameter("NumZH", this.adjustBaseLineCount.ToString()),
                new ReportParameter("PBLOrientation", this.totalPoint.ToString()),
                new ReportParameter("IndepBatch", this.totalBaseLine.ToString()),
                new ReportParameter("MaxDisGeoid", this.lon0Dm.ToString()),
                new ReportParameter("MinDisGeoid", this.semiMajorAxis.ToString()),
                new ReportParameter("MaxCoord", this.invF.ToString()),
                new ReportParameter("MinCoord", this.residualcRreference.ToString()),
                new ReportParameter("MinNormalHeight", this.standardErrorOfUnitWeight.ToString()),
                new ReportParameter("RelativeFlat", this.maxHorPrecision.ToString()),
                new ReportParameter("ProjectGUID", this.maxVerPrecision.ToString()),
                new ReportParameter("PlaneName", this.datumNameStr),
                new ReportParameter("ProName", this.coordinateSystemNameStr),
                new ReportParameter("CoodSys", this.coordinateSystemLineOne),
                new ReportParameter("WBaseline", this.f0.ToString()),
                new ReportParameter("WBaselineChange1", this.cms.ToString()),
                new ReportParameter("WBaselineChange2", this.redDuHeight.ToString()),
                new ReportParameter("PubRef", this.coordinateSystemLineTwo),
                new ReportParameter("MaxMarriDis", this.fn.ToString()),
                new ReportParameter("MinMarriDis", this.fe.ToString()),
                new ReportParameter("IsExport", (String.Compare(this.processStatus, "Excel") != 0).ToString())
            };
            // The list is returned unsorted. ShowReport converts it to an array for SetParameters.
            return parameters;
        }

        public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs e)
        {
            // The extension name is stored where GetReportParameters reads it, so the IsExport
            // parameter follows the format of the latest export.
            processStatus = e.ReportExportEventArgs.Extension.Name;
            // A refresh on export re-runs ShowReport, which rebuilds the parameters. Without it,
            // the export would keep the IsExport value from the earlier render.
            e.RefreshReportOnExport = true;
        }

        public override string Key
        {
            // A fixed string returned on every call, so the key stays the same across sessions for
            // this report type.
            get { return "58B42285-44C2-4C54-A86C-0EE24DCD83AB"; }
        }
        
        public override ReportFormat SupportedReportFormats
        {
            get
            {
                // ReportFormat.ALL is returned, so no output format is excluded for this report.
                return ReportFormat.ALL;
            }
        }

        /// <summary>
        /// The checks run in order and stop at the first failure. A TerraNET result block must
        /// exist and be shown on the UI, a result container must exist, and it must hold a GNSS
        /// processing result block with results. Without a project the method returns false without
        /// prompting. promptUser and filter are not read here.
        /// </summary>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            if (project != null)
            {
                TerraNETResultBlock iTerraNETSession = TerraNETResultBlock.FindTerraNETResultBlock(project);
                if (iTerraNETSession == null || !iTerraNETSession.ShowOnUI)
                    return false;

                ResultContainer iContainer = ResultContainer.ProvideResultContainer(project);
                if (iContainer == null)
                    return false;

                GNSSProcResultBlock iGNSSProcResult = iContainer.Get(typeof(GNSSProcResultBlock)) as GNSSProcResultBlock;
                if (iGNSSProcResult == null)
                    return false;

                return iGNSSProcResult.HasResults;
            }
            return false;
        }

        /// <summary>
        /// As a side effect, the user sees an information box naming this report when no TerraNET
        /// block exists or its adjustment is stale. Unlike IsAvailable, project is passed to the
        /// lookup without a null check.
        /// </summary>
        public bool IsUpToDate()
        {
            TerraNETResultBlock iTerraNETSession = TerraNETResultBlock.FindTerraNETResultBlock(project);
            if (iTerraNETSession == null || !iTerraNETSession.AdjustmentUpToDate)
            {
                VceMessageBox.ShowInformation(string.Format(AssemblyContext.GetResourceString("REP_NOT_UP_TO_DATE", true), Name));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Property-grid page for this report with two groups, report settings and visibility
        /// settings. Edits in either group go through OnPropertyValueChanged.
        /// </summary>
        class ReportProperty : ReportProperties
        {
            private PGObjectData mReportSettingsData = null;
            private PGObjectData mVisibilitySettingsData = null;

            public ReportProperty(ReportBase report) : base(report)
            {
                // The automatic display options group from the base class is dropped, so only the
                // two groups added below appear.
                base.Remove(m_PGOAutomaticDisplayOptions);
                ((CtrlNetworkAdjust)m_Report).ReportSettings.SetupValueChangeEvent(this.OnPropertyValueChanged);
                ((CtrlNetworkAdjust)m_Report).VisibilitySettings.SetupValueChangeEvent(this.OnPropertyValueChanged);

                // Both groups share one attribute list, so each is shown with the simple
                // expandable converter.
                List<PGObjectData> pgObjectDatas = new List<PGObjectData>();
                List<Attribute> attributes = new List<Attribute>();
                attributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.SimpleExpandableObjectConverter)));
                ((CtrlNetworkAdjust)m_Report).ReportSettings.CreatePropertyList(this, (Brimeto.Vce.Core.Components.Project)((CtrlNetworkAdjust)report).Project);
                // ReportSettings gets its property list built, with the project, before it is
                // wrapped. VisibilitySettings gets its list built just after its wrapper is
                // created.
                mReportSettingsData = new PGObjectData(((CtrlNetworkAdjust)m_Report).ReportSettings, AssemblyContext.GetResourceString("REP_ATTRIBUTE_OPTIONS", true), AssemblyContext.GetResourceString("REP_ATTRIBUTE_OPTIONS_DETAIL", true),
                            "", attributes, false);
                pgObjectDatas.Add(mReportSettingsData);
                mVisibilitySettingsData = new PGObjectData(((CtrlNetworkAdjust)m_Report).VisibilitySettings, AssemblyContext.GetResourceString("REP_PROCESSING_VISIBILITY_OPTIONS", true), AssemblyContext.GetResourceString("REP_PROCESSING_VISIBILITY_OPTIONS_DETAIL", true),
                             "", attributes, false);
                ((CtrlNetworkAdjust)m_Report).VisibilitySettings.CreatePropertyList();
                pgObjectDatas.Add(mVisibilitySettingsData);
                // Both groups are registered together, report settings first, which fixes their
                // order on the page.
                this.AddPropertyObjects(pgObjectDatas);
            }

            /// <summary>
            /// Each settings object saves its own data before the base save runs, so the base save
            /// sees the edited values.
            /// </summary>
            protected override bool Save()
            {
                ((PGObjectBase)((CtrlNetworkAdjust)m_Report).ReportSettings).SaveData();
                ((PGObjectBase)((CtrlNetworkAdjust)m_Report).VisibilitySettings).SaveData();
                return base.Save();
            }

            private void OnPropertyValueChanged(object obj)
            {
                // Set the Dirty flag (prevents changes being saved to project unecessarily)
                base.SetDirty();
            }
        }

        /// <summary>
        /// Reads and writes the same field that ShowReport and ReportProperty use, so a settings
        /// object assigned here is the one shown and edited next.
        /// </summary>
        [TypeConverter(typeof(Brimeto.Properties.ExpandableObjectConverter))]
        public NetWorkAdjustSettings ReportSettings
        {
            get { return netWorkAdjustSettings; }
            set { netWorkAdjustSettings = value; }
        }

        /// <summary>
        /// ShowReport reads the backing field directly, so a settings object set here controls
        /// which sections the next render empties.
        /// </summary>
        [TypeConverter(typeof(Brimeto.Properties.ExpandableObjectConverter))]
        public NetWorkAdjustVisibilitySettings VisibilitySettings
        {
            get { return netWorkAdjustVisibilitySettings; }
            set { netWorkAdjustVisibilitySettings = value; }
        }

        /// <summary>
        /// Associates editable views for this class
        /// </summary>
        /// <returns>PGObjectCollection</returns>
        public override PGObjectCollection GetProperties()
        {
            // The page is built once and cached, so later calls get the same instance and the
            // value-change handlers are attached only once.
            if (reportProperty == null)
            {
                reportProperty = new ReportProperty(this);
            }
            return reportProperty;
        }

        /// <summary>
        /// Collection of Project report settings
        /// </summary>
        public partial class NetWorkAdjustSettings : PGObjectCollection
        {
            private ReportProperties mReportProperties;
            private Brimeto.Vce.Reports.ReportSettings mSettings;
            private PGObjectData mSettingsData;
            private PGObjectData mOptionsData;
            /// <summary>
            /// Both keys share the prefix before the colon and differ only in the name after it.
            /// </summary>
            private const string NetworkConstA = "NetworkBaselineRepeat:ConstA";
            private const string NetworkConstB = "NetworkBaselineRepeat:ConstB";
        }
    }
}
