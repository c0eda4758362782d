using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Reporting.WinForms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.GNSSData.ProcessingResults;
using Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
using Brimeto.Vce.Data.Results;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;

namespace Brimeto.Vce.UI.ReportsChina
{
    /// <summary>
    /// This class represents the baseline result report.
    /// </summary>
    [ReportAttribute ()]
    [Guid ("693A69EC-FD87-4177-AE08-3D00B39D7C32")]
    public class CtrlBaselineResult : ReportBase
    {
        ///<summary>
        ///  Represents the Project parameter
        ///</summary>    
        private Project m_project;

        ///<summary>
        ///  Represents the Export Format 
        ///</summary>   
        private String exportformat;

        ///<summary>
        ///  Represents the worksheetData
        ///</summary>   
        private List<BaselineResultData> worksheetData;

        ///<summary>
        ///  Represents the name of the weakest baseline
        ///</summary>   
        private String jobName;

        ///<summary> 
        ///  Represents the from point of the weakest baseline
        ///</summary>   
        private String gpsStartDate;

        ///<summary>
        ///  Represents the to point of the weakest baseline
        ///</summary>  
        private String gpsEndDate;

        ///<summary>
        ///  Represenst the Elips Distance
        ///</summary>  
        private double ellipsSoidDistance;

        ///<summary>
        ///  Represenst the MPPM
        ///</summary>  
        private double mppm;

        ///<summary>
        ///  Represenst the TBLDist
        ///</summary>  
        private double tblDist;

        ///<summary>
        ///  Represenst the mss
        ///</summary>  
        private String mSS;

        ///<summary>
        ///  Represenst the Property
        ///</summary>  
        private CtrlBaselineResultProperties m_properties;

        /// <summary>
        /// CtrlBaselineResult Constructor
        /// </summary>
        /// <param name="project">Specified project</param>
        public CtrlBaselineResult(Project project)
            : base(project)
        {
            exportformat = String.Empty;
            worksheetData = new List<BaselineResultData>();
            m_project = project;            
            m_Name = AssemblyContext.GetResourceString("CONTROLBASELINERESULT_01", true);
            m_Description = AssemblyContext.GetResourceString("CONTROLBASELINERESULT_02", true);
            jobName = String.Empty;
            gpsStartDate = String.Empty;
            gpsEndDate = String.Empty;
            ellipsSoidDistance = 0;
            mppm = 0;
            tblDist = 0;
            mSS = String.Empty;
        }

        /// <summary>
        /// Gets a list of the license features needed to generate this report
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                return new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.BaseProcessing, Brimeto.Vce.License.Feature.Base };
            }
        }

        /// <summary>
        /// Returns a PGObjectCollection corresponding to the Report Properties.
        /// </summary>
        /// <returns>PGObjectCollection corresponding to the Report Properties.</returns>
        public override Brimeto.Vce.Interfaces.ProjectSettings.PGObjectCollection GetProperties()
        {
            if (null == m_properties)
                m_properties = new CtrlBaselineResultProperties(this);

            return m_properties;
        }

        /// <summary>
        ///  Key used to register the report.
        ///</summary>
        public override string Key
        {
            get { return "CtrlBaselineResult"; }
        }

        /// <summary>
        ///  Gives map of supported report formats
        ///</summary>
        public override Brimeto.Vce.Interfaces.Report.ReportFormat SupportedReportFormats
        {
            get { return Brimeto.Vce.Interfaces.Report.ReportFormat.RDLC; }
        }

        /// <summary>
        /// Property to check if report can be generated. The minimum requirements for report generation are that:
        /// There should be an adjustment result shown on the UI and processing results.
        /// </summary>
        /// <param name="promptUser"></param>
        /// <param name="filter"></param>
        /// <returns>True/False whether report can be generated</returns>
        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            if (null != m_project)
            {
                TerraNETResultBlock m_block = TerraNETResultBlock.FindTerraNETResultBlock(m_project);

                if ((null == m_block) || (!m_block.ShowOnUI))
                    return false;

                ResultContainer resContainer = ResultContainer.ProvideResultContainer(m_project);

                if (null == resContainer)
                    return false;

                GNSSProcResultBlock procResults = (GNSSProcResultBlock)resContainer.Get(typeof(GNSSProcResultBlock));

                if (null == procResults)
                    return false;

                return procResults.HasResults;

            }

            return false;
        }

        /// <summary>
        /// Method to convert string to repective engine data
        /// </summary>
        /// <param name="typeId"></param>
        private string ConvertTypeId(string typeId)
        {
            return typeId.Replace("-1", "27");
        }

        /// <summary>
        /// Method called at the beginning of render operation
        /// </summary>
        /// <param name="e"></param>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            TerraNETResultBlock m_block = TerraNETResultBlock.FindTerraNETResultBlock(m_project);
            if (m_block.AdjustedVectors.Count > 100)
            {
                e.ReportRenderingContext.RunWithProgressBar(new ReportProgressBarProcessFunction(ReportRenderingBegin));
            }
            else
            {
                ReportRenderingBegin(null, e.ReportRenderingContext);
            }
        }

        /// <summary>
        /// Method to prepare data for report rendering
        /// </summary>
        /// <param name="progressBar"></param>
        /// <param name="context"></param>
        private void ReportRenderingBegin(IProgressBarControl progressBar, IReportRenderingContext context)
        {
            if (worksheetData.Count == 0)
            {
                int count;
                int adjustedVectorCount;
                ICollection<AdjustedVectorResult> m_adjVectorList = TerraNETResultBlock.FindTerraNETResultBlock(m_project).AdjustedVectors;

                count = 1;
                adjustedVectorCount = (int)Math.Max(1, m_adjVectorList.Count / 5);

                if (null != progressBar)
                {
                    progressBar.Title = Name;
                    progressBar.Description = Description;
                    progressBar.SetProgress(0);
                }

                //Populate worksheet
                tblDist = 3;

                foreach (AdjustedVectorResult item in m_adjVectorList)
                {
                    BaselineResultData baselinedata = new BaselineResultData();

                    ISnapIn obsItem = m_project.Concordance.Lookup(item.m_serialNumber);
                    
                    if (null == obsItem)
                        continue;
                        
                    if (!(obsItem is PPVector))
                        continue;

                    PPVector obsPPVec = (PPVector)obsItem;

                    obsItem = m_project.Concordance.Lookup(obsPPVec.BaselineSerialNumber);
                    
                    if (null == obsItem)
                        continue;

                    if (!(obsItem is Baseline))
                        continue;

                    Baseline obsBaseline = (Baseline)obsItem;

                    baselinedata.ObservationName = ConvertTypeId(obsBaseline.TypeID);

                    baselinedata.FromName = obsPPVec.FromPoint.Name;

                    baselinedata.ToName = obsPPVec.ToPoint.Name;

                    baselinedata.EllipsoidDistErr = item.m_residuals_LocalAziDist.Distance;

                    baselinedata.EllipsoidDistance = ((int)(item.m_adjustedLocalAziDist.Distance * 1000.0)) / 1000.0;

                    if (baselinedata.PPM > tblDist)
                    {
                        jobName = baselinedata.ObservationName;
                        gpsStartDate = baselinedata.FromName;
                        gpsEndDate = baselinedata.ToName;
                        mppm = baselinedata.EllipsoidDistErr;
                        ellipsSoidDistance = baselinedata.EllipsoidDistance;
                        tblDist = baselinedata.PPM;
                        mSS = baselinedata.MSS;
                    }

                    worksheetData.Add(baselinedata);                 

                    if (null != progressBar)
                    {
                        if (progressBar.Cancelled)
                            return;

                        if (count++ % adjustedVectorCount != 0)
                        {
                            adjustedVectorCount = (int)Math.Max(1, adjustedVectorCount + m_adjVectorList.Count / 5);
                            progressBar.SetProgress(count++ / m_adjVectorList.Count);
                        }
                    }
                }

                worksheetData.Sort(delegate(BaselineResultData x, BaselineResultData y)
                {
                    return int.Parse(x.ObservationName.Substring(2)) - int.Parse(y.ObservationName.Substring(2));
                });
            }
        }

        /// <summary>
        /// Method to execute report rendering when MS Local Report type is selected.
        /// </summary>
        /// <param name="context"></param>
        public override void ShowReport(IReportRenderingContext context)
        {
            //Switch on the active layout format
            switch (ReportDefinition.ActiveLayoutFormat)
            {
                case Brimeto.Vce.Interfaces.Report.ReportFormat.RDLC:
                    ShowReportRDLC(context as RdlcReportRenderingContext);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Method to execute report rendering when MS Local Report type is selected.
        /// </summary>
        /// <param name="ReportContext"></param>
        private void ShowReportRDLC(RdlcReportRenderingContext ReportContext)
        {
            if (null != ReportContext)
            {
                ReportContext.LocalReport.DataSources.Add(new ReportDataSource("DataSetBaselineResult", worksheetData));

                ReportContext.LocalReport.SetParameters(GetParameters(ReportContext).ToArray());
            }
        }

        /// <summary>
        /// Local report - Method to create a list of report parameters.
        /// </summary>
        /// <param name="ReportContext"></param>
        private List<ReportParameter> GetParameters(RdlcReportRenderingContext ReportContext)
        {
            return new List<ReportParameter>
                {
                    new ReportParameter("ReportTitle", m_Name),
                    new ReportParameter ("ReportDescription", m_Description),
                    new ReportParameter ("ReportGUID", ((Project)Project).Guid.ToString()),
                    new ReportParameter ("TBLName", jobName),
                    new ReportParameter ("GPSStartDate", gpsStartDate),
                    new ReportParameter ("GPSEndDate", gpsEndDate),
                    new ReportParameter ("MPPM", mppm.ToString()),
                    new ReportParameter ("EllipsoidDistance", ellipsSoidDistance.ToString()),
                    new ReportParameter ("TBLDist", tblDist.ToString("0.00")),
                    new ReportParameter ("MSS", mSS),
                    new ReportParameter ("IsExportPageVisible", (string.Compare(exportformat, "various") != 0).ToString ())
                };
        }

        /// <summary>
        /// Method to handle OnExport operation.
        /// </summary>
        /// <param name="viewer"></param>
        /// <param name="e"></param>
        public override void OnReportExport(Microsoft.Reporting.WinForms.ReportViewer viewer, ReportExportArgs e)
        {
            // Remember the export format and refresh the report on export.
            exportformat = e.ReportExportEventArgs.Extension.Name;
            e.RefreshReportOnExport = true;
        }

        #region private class CtrlBaselineResultProps
        private class CtrlBaselineResultProperties : Brimeto.Vce.ReportEngine.ReportProperties
        {
            /// <summary>
            /// Constructor uses ReportBase ctor to register report attributes.
            /// </summary>
            /// <param name="report"></param>
            public CtrlBaselineResultProperties(ReportBase report)
                : base(report, true)
            {
            }
        }
        #endregion

        #region public class BaselineResultData
        [Serializable]
        public class BaselineResultData
        {
            ///<summary>
            ///  Represents the Observation name
            ///</summary>   
            string m_ObsName = String.Empty;

            ///<summary>
            ///  Represents the From point  name
            ///</summary>   
            string m_FromName = String.Empty; 

            ///<summary>
            ///  Represents the To point name
            ///</summary>   
            string m_ToName = String.Empty;

            ///<summary>
            ///  Represents the EllipsoidDistErr
            ///</summary>   
            double m_EllipsoidDistErr = 0.0;

            ///<summary>
            ///  Represents the EllipsoidDistance
            ///</summary>   
            double m_EllipsoidDistance = 0.0;

            /// <summary>
            /// CtrlBaselineResult Data Constructor
            /// </summary>
            internal BaselineResultData()
            {
                m_ObsName = string.Empty;
                m_FromName = string.Empty;
                m_ToName = string.Empty;
                m_EllipsoidDistErr = 0.0;
                m_EllipsoidDistance = 0.0;
            }

            /// <summary>
            ///  Represents the Observation name property
            /// </summary>
            public string ObservationName
            {
                get { return m_ObsName; }
                set { m_ObsName = value; }
            }    
        
            /// <summary>
            ///  Represents the From point name property
            /// </summary>
            public string FromName
            {
                get { return m_FromName; }
                set { m_FromName = value; }
            }  
          
            /// <summary>
            ///  Represents the To point name property
            /// </summary>
            public string ToName
            {
                get { return m_ToName; }
                set { m_ToName = value; }
            }  
          
            /// <summary>
            ///  Represents the EllipsoidDistance
            /// </summary>
            public double EllipsoidDistance
            {
                get { return m_EllipsoidDistance; }
                set { m_EllipsoidDistance = value; }
            }

            /// <summary>
            ///  Represents the EllipsoidDistErr
            /// </summary>
            public double EllipsoidDistErr
            {
                get { return m_EllipsoidDistErr; }
                set { m_EllipsoidDistErr = value; }
            }

            /// <summary>
            ///  Represents the MSS
            /// </summary>
            public string MSS
            {

                get { 
                    long mss = (long)((m_EllipsoidDistance / m_EllipsoidDistErr) + 200);  
                    return "MSE - " + mss.ToString(); }                
            }

            /// <summary>
            ///  Represents the PPM
            /// </summary>
            public double PPM
            {
                get {
                    return m_EllipsoidDistErr * 1000000 / m_EllipsoidDistance; }
            }
        }
        #endregion

    }    
}
