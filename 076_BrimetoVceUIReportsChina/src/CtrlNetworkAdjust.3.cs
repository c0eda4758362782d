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
            RdlcReportRenderingContext localContext = context as RdlcReportRenderingContext;

            if (!ee.ThreeDBaselineVectorTable)
            {
                this.f.Clear();
            }
            if (!ee.ThreeDBaselineVectorStablility)
            {
                this.g.Clear();
            }
            if (!ee.AdjustECEFCoordinate)
            {
                this.e.Clear();
            }
            if (!ee.ThreeDBaselineVectorResidual)
            {
                this.j.Clear();
            }
            if (!ee.AdjustedDistancePrecision)
            {
                this.k.Clear();
            }
            if (!ee.GeodeticCoordGridCoord)
            {
                this.i.Clear();
            }

            if (!ee.BaselineID)
            {
                this.f.ForEach(x => x.ObservationName = string.Empty);
                this.j.ForEach(x => x.ObsName = string.Empty);
                this.g.ForEach(x => x.ObservationName = string.Empty);
                this.k.ForEach(x => x.ObservationName = string.Empty);
            }

            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource1", f));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource2", g));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource3", e));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource4", j));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource5", k));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource6", i));
            localContext.LocalReport.DataSources.Add(new ReportDataSource("DataSource7", h));

            //报告参数
            localContext.LocalReport.SetParameters(GetReportParameters(localContext).ToArray());
        }

        private List<ReportParameter> GetReportParameters(RdlcReportRenderingContext context)
        {        
            List<ReportParameter> parameters = new List<ReportParameter>()
            {
                new ReportParameter("ReportTitle", m_Name),
                new ReportParameter("ReportDescription", m_Description),
                new ReportParameter("ProjectGUID", ((Brimeto.Vce.Core.Components.Project)base.Project).Guid.ToString()),
                new ReportParameter("CurrentDate", this.l.ToString()),
                new ReportParameter("AppSoftware", this.m),
                new ReportParameter("CoodSystem", this.n.ToString()),
                new ReportParameter("VersionInformation", this.o.ToString()),
                new ReportParameter("SignMaker", this.p.ToString()),
                new ReportParameter("HighLevelManager", this.q.ToString()),
                new ReportParameter("MaxPerScale", this.r.ToString()),
                new ReportParameter("MinPerScale", this.s.ToString()),
                new ReportParameter("AssMaxHeight", this.t.ToString()),
                new ReportParameter("MaxPerRatio", this.ad.ToString()),
                new ReportParameter("MinPerRatio", this.ae.ToString()),
                new ReportParameter("PPMPerRatio", this.af.ToString()),
                new ReportParameter("MaxHeightPer", this.ag.ToString()),
                new ReportParameter("MinHeightPer", this.ah.ToString()),
                new ReportParameter("MaxNormalHeight", this.ai.ToString()),
                new ReportParameter("MinNormalHeight1", this.aj.ToString()),
                new ReportParameter("AssMinHeight", this.u.ToString()),
                new ReportParameter("NumZH", this.v.ToString()),
                new ReportParameter("PBLOrientation", this.w.ToString()),
                new ReportParameter("IndepBatch", this.x.ToString()),
                new ReportParameter("MaxDisGeoid", this.y.ToString()),
                new ReportParameter("MinDisGeoid", this.z.ToString()),
                new ReportParameter("MaxCoord", this.aa.ToString()),
                new ReportParameter("MinCoord", this.ab.ToString()),
                new ReportParameter("MinNormalHeight", this.ac.ToString()),
                new ReportParameter("RelativeFlat", this.ak.ToString()),
                new ReportParameter("ProjectGUID", this.al.ToString()),
                new ReportParameter("PlaneName", this.am),
                new ReportParameter("ProName", this.an),
                new ReportParameter("CoodSys", this.ao),
                new ReportParameter("WBaseline", this.ap.ToString()),
                new ReportParameter("WBaselineChange1", this.aq.ToString()),
                new ReportParameter("WBaselineChange2", this.ar.ToString()),
                new ReportParameter("PubRef", this.@as),
                new ReportParameter("MaxMarriDis", this.au.ToString()),
                new ReportParameter("MinMarriDis", this.av.ToString()),
                new ReportParameter("IsExport", (String.Compare(this.ec, "Excel") != 0).ToString())
            };
            return parameters;
        }

        public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs e)
        {
            ec = e.ReportExportEventArgs.Extension.Name;
            e.RefreshReportOnExport = true;
        }

        public override string Key
        {
            get { return "58B42285-44C2-4C54-A86C-0EE24DCD83AB"; }
        }
        
        public override ReportFormat SupportedReportFormats
        {
            get
            {
                return ReportFormat.ALL;
            }
        }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            if (eb != null)
            {
                TerraNETResultBlock iTerraNETSession = TerraNETResultBlock.FindTerraNETResultBlock(eb);
                if (iTerraNETSession == null || !iTerraNETSession.ShowOnUI)
                    return false;

                ResultContainer iContainer = ResultContainer.ProvideResultContainer(eb);
                if (iContainer == null)
                    return false;

                GNSSProcResultBlock iGNSSProcResult = iContainer.Get(typeof(GNSSProcResultBlock)) as GNSSProcResultBlock;
                if (iGNSSProcResult == null)
                    return false;

                return iGNSSProcResult.HasResults;
            }
            return false;
        }

        public bool IsUpToDate()
        {
            TerraNETResultBlock iTerraNETSession = TerraNETResultBlock.FindTerraNETResultBlock(eb);
            if (iTerraNETSession == null || !iTerraNETSession.AdjustmentUpToDate)
            {
                VceMessageBox.ShowInformation(string.Format(AssemblyContext.GetResourceString("REP_NOT_UP_TO_DATE", true), Name));
                return false;
            }
            return true;
        }

        class ReportProperty : ReportProperties
        {
            private PGObjectData mReportSettingsData = null;
            private PGObjectData mVisibilitySettingsData = null;

            public ReportProperty(ReportBase report) : base(report)
            {
                base.Remove(m_PGOAutomaticDisplayOptions);
                ((CtrlNetworkAdjust)m_Report).ReportSettings.SetupValueChangeEvent(this.OnPropertyValueChanged);
                ((CtrlNetworkAdjust)m_Report).VisibilitySettings.SetupValueChangeEvent(this.OnPropertyValueChanged);

                List<PGObjectData> pgObjectDatas = new List<PGObjectData>();
                List<Attribute> attributes = new List<Attribute>();
                attributes.Add(new TypeConverterAttribute(typeof(Brimeto.Properties.SimpleExpandableObjectConverter)));
                ((CtrlNetworkAdjust)m_Report).ReportSettings.CreatePropertyList(this, (Brimeto.Vce.Core.Components.Project)((CtrlNetworkAdjust)report).Project);
                mReportSettingsData = new PGObjectData(((CtrlNetworkAdjust)m_Report).ReportSettings, AssemblyContext.GetResourceString("REP_ATTRIBUTE_OPTIONS", true), AssemblyContext.GetResourceString("REP_ATTRIBUTE_OPTIONS_DETAIL", true),
                            "", attributes, false);
                pgObjectDatas.Add(mReportSettingsData);
                mVisibilitySettingsData = new PGObjectData(((CtrlNetworkAdjust)m_Report).VisibilitySettings, AssemblyContext.GetResourceString("REP_PROCESSING_VISIBILITY_OPTIONS", true), AssemblyContext.GetResourceString("REP_PROCESSING_VISIBILITY_OPTIONS_DETAIL", true),
                             "", attributes, false);
                ((CtrlNetworkAdjust)m_Report).VisibilitySettings.CreatePropertyList();
                pgObjectDatas.Add(mVisibilitySettingsData);
                this.AddPropertyObjects(pgObjectDatas);
            }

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

        [TypeConverter(typeof(Brimeto.Properties.ExpandableObjectConverter))]
        public NetWorkAdjustSettings ReportSettings
        {
            get { return ed; }
            set { ed = value; }
        }

        [TypeConverter(typeof(Brimeto.Properties.ExpandableObjectConverter))]
        public NetWorkAdjustVisibilitySettings VisibilitySettings
        {
            get { return ee; }
            set { ee = value; }
        }

        /// <summary>
        /// Associates editable views for this class
        /// </summary>
        /// <returns>PGObjectCollection</returns>
        public override PGObjectCollection GetProperties()
        {
            if (aw == null)
            {
                aw = new ReportProperty(this);
            }
            return aw;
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
            private const string NetworkConstA = "NetworkBaselineRepeat:ConstA";
            private const string NetworkConstB = "NetworkBaselineRepeat:ConstB";
        }
    }
}
