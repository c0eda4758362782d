using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Brimeto.Sdk.UI;
using Brimeto.Vce.ViewModel.Construction.CommandViewModels;
using Brimeto.Vce.License;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionReports;

namespace Takeoff.Reports
{
    /// <summary>
    /// Takeoff report that presents the project's areas, volumes and material data in a two dimensional
    /// table format with a single header row.
    /// </summary>
    [Brimeto.Vce.ReportEngine.Report()]
    [GuidAttribute("6D25E840-1062-4BD2-A6EC-0823FE3F7AFD")]
    public partial class CustomTakeoffReport : TakeoffReport
    {
        #region Private Member Variables
        private TakeoffReportSettings m_TakeoffReportSettings = null;

        /// <summary>
        /// The key is the name of an AOI. 
        /// Value is also the name of the AOI which is useful for DataTables.
        /// </summary>
        readonly Dictionary<string, string> AOITableNameHash = new Dictionary<string, string>();

        VolumesPerMaterialShowingAdjustedVolumes HasAdjustedVolume;
        
        internal static TableHeader m_TableHeaderData = null;
        internal SummaryOfAreasAndVolumes m_SummaryOfAreasAndVolumes = null;

        static double dDesignAreaScaleArea_1;
        static double dDesignAreaScaleLength_1;
        static string strLongLengthAbbrev;
        static string strShortLengthAbbrev;
        static string strLongAreaTotalAbbrev;
        static string strAreaLandAbbrev;
        static string strAreaAbbrev;
        static double dDesignAreaScaleArea_10;
        static double dDesignAreaScaleArea_100;
        static double dDesignAreaScaleArea_43560;
        static double dMeterArea_1;
        static double dMeterArea_10000;
        static double dMeterArea_100;

        private LinearType UnitsFactory_CurrentLinearType;

        /// <summary>
        /// Stores information about all the current earthwork volumes and areas for the entire project.
        /// </summary>
        AllIndividualSiteRegionEarthworkVolumesAndAreas m_AllEarthworkVolumesAndAreas;
        #endregion Private Member Variables

        #region Public Interfaces
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="project">Current project</param>
        public CustomTakeoffReport(Project project) : base(project)
        {
            UnitsFactory_CurrentLinearType = LinearType.International;
            this.Name = Takeoff.Reports.Strings.CustomTakeoffReportDefinition_Name;
            this.Description = Takeoff.Reports.Strings.CustomTakeoffReportDefinition_Description;
            this.SaveReportDataToDisk = true;
        }

        /// <summary>
        /// Used to show the appropriate reports in the altered report generator.
        /// </summary>
        public override ReportFormat SupportedReportFormats
        {
            get
            {
                return ReportFormat.Docx;
            }
        }

        /// <summary>
        /// Sets the layout files used by the report.
        /// </summary>
        /// <param name="definition">The report settings</param>
        protected override void SetActiveLayout(IReportDefinition definition)
        {
            definition.SetActiveLayoutFile(ReportFormat.Rtf, "Takeoff Report TEST.Docx");

            definition.XmlLayoutDefinitionFile = "TkoffNew.xml";
            definition.XmlFormatterFile = "ElementFormatLayoutDefn.xml";
        }
        #endregion Public Interfaces

        /// <summary>
        /// This method is called before the report is displayed to initialize report settings. 
        /// </summary>
        /// <param name="definition"></param>
        public override void InitializeSettings(IReportDefinition definition)
        {
            base.InitializeSettings(definition);
            if (definition == null)
            {
                return;
            }
            ReportDefinition.PlaceOnMenu = true;
        }

        /// <summary>
        /// This method is called before the report is displayed to gather all report parameters that are known in advance. 
        /// </summary>
        /// <param name="settings"></param>
        public void SetProperties(TakeoffReportSettings settings)
        {
            base.SetProperties(settings);
            m_TakeoffReportSettings = settings;
            m_PropertiesSet = true;
        }

        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            if (!m_PropertiesSet)
            {
                InputSettings.CommandLauncher.Launch(this.Key, null, this.ReportDefinition);
                e.Cancel = true;
            }
            else if (m_TakeoffReportSettings == null)
            {
                // Canceling this method causes ShowReport(ReportRenderingContext) to be never called.
                e.Cancel = true;
            }
            else
            {
                base.ReportRenderingBegin(e);
            }
            return;
        }

        public override void ShowReport(IReportRenderingContext context)
        {
            if ((ReportDefinition.ActiveLayoutFormat != ReportFormat.Word) &&
                (ReportDefinition.ActiveLayoutFormat != ReportFormat.Rtf)) 
            {
                return;
            }

            if (!m_PropertiesSet)
            {
                return;
            }

            CYRAREX_ProgressBar.Title = string.Empty;
            if (context is XSLTReportRenderingContext)
            {
                BaseShowReport(context); //XSLT here
            }
            else if (context is DocxReportRenderingContext)
            {
                BaseShowReport(context);
            }
        }

        /// <summary>
        /// List of license modules required by the report.
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get
            {
                return new Feature[] { Feature.TAKEOFF_REPORT };
            }
        }

        /// <summary>
        /// Unique string identifier attribute, which will be used to hold the report name.
        /// </summary>
        public override string Key
        {
            get
            {
                return "678b22e3-7fa0-4f7f-95a4-ccd7c892caa0";
            }
        }

        /// <summary>
        /// Derived classes must return an instance of a class derived from PGObjectCollection, which defines additional properties for the report.
        /// To display additional report properties in the Operations tab of the report properties page,
        /// create a class derived from PGObjectCollection and return an instance of this class when the ProjectObjectPropertiesCollection property is read.
        /// </summary>
        /// <returns></returns>
        public override PGObjectCollection GetProperties()
        {
            return null;
        }

        /// <summary>
        /// Write out the report sections in a consistent order.  Normally containment is pretty handy in that
        /// each child would be responsible for rendering itself, but this report appears to need to follow a
        /// somewhat odd ordering.
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="context"></param>
        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
            string strRemainingAreaAoi = ReportDataGenerator.RemainingAreaAoiString;

            if (!IsAvailable(false, (IReportDataFilter)context))
            {
                return;
            }
            if (this.m_QDS == null)
            {
                return;
            }

            var takeoffReportSettings = m_TakeoffReportSettings;
            var takeoffSettings = takeoffReportSettings?.CustomTakeoffReportViewModel;
            if (takeoffSettings == null)
                return;

            TakeoffReportStyle baseReportStyle = m_Style;
            switch (baseReportStyle)
            {
                case TakeoffReportStyle.TakeoffReportStyle_Landscape:
                case TakeoffReportStyle.TakeoffReportStyle_Portrait:
                    break;
                default:
                    return;
            }

            GetProjectUnitsInfo(this.m_Project, ref UnitsFactory_CurrentLinearType);

            EarthworkSummaryData.InitializeFormat(this.m_Project, ref UnitsFactory_CurrentLinearType);
            m_TableHeaderData = GetTableHeader(true);
            this.ApplyReportSettings(m_TakeoffReportSettings);

            #region Create all unique AOI Tables with the appropriate name.
            foreach (QuantitiesDataSet.AOIsRow row in this.m_QDS.AOIs)
            {
                this.AOITableNameHash.Add(row.Name, row.Name);
            }
            #endregion Create all unique AOI Tables with the appropriate name.

            this.ReportProjectSettings(stream);
            this.ReportProjectInformation(stream, m_TakeoffReportSettings);
            this.ReportProjectSection(stream);
            this.ReportAllSiteRegionsCombined(stream);
            this.ReportEverySiteRegion(stream);
            this.ReportMaterialCategoryTypeSummary(stream);
            this.ReportAllDemolitionsCombined(stream);
            this.ReportEveryDemolition(stream);
            this.ReportProjectImage(stream, m_TakeoffReportSettings);

            if (takeoffSettings.ReportIndividualSiteRegionEarthworkVolumesAndAreas)
                this.ReportIndividualSiteRegionEarthworkVolumesAndAreas(stream);
            if (takeoffSettings.ReportVolumesPerMaterialShowingAdjustedVolumes)
                this.ReportVolumesPerMaterialShowingAdjustedVolumes(stream);
            if (takeoffSettings.ReportMaterialProperties)
                this.ReportEarthMaterialProperties(stream);
            if (takeoffSettings.ReportEarthworkStatistics)
                this.ReportEarthworkStatistics(stream, strRemainingAreaAoi);
            if (takeoffSettings.ReportOverexcavate)
                this.ReportOverExcavate(stream);
            if (takeoffSettings.ReportExistingInGroundImprovementDemolition)
                this.ReportExistingInGroundImprovementDemolition(stream);
            if (takeoffSettings.IncludeTopsoilHandlingSection)
                this.ReportTopsoilHandling(stream);
            if (takeoffSettings.ReportTopsoilReplacement)
                this.ReportTopsoilReplacement(stream);
            if (takeoffSettings.ReportTopsoilMaterialProperties)
                this.ReportTopsoilMaterialProperties(stream);
            if (takeoffSettings.IncludeSiteImprovementDetailsSection)
                this.ReportSiteImprovementDetails(stream);
        }

        /// <summary>
        /// Reports the saved project image when one is requested and present.
        /// </summary>
        /// <param name="reportStream"></param>
        /// <param name="takeoffReportSettings"></param>
        private void ReportProjectImage(IReportStream reportStream, TakeoffReportSettings takeoffReportSettings)
        {
            if (takeoffReportSettings.CustomTakeoffReportViewModel.ReportImageData)
            {
                if (!String.IsNullOrEmpty(takeoffReportSettings.CustomTakeoffReportViewModel.SavedImageName))
                {
                    if (System.IO.File.Exists(takeoffReportSettings.CustomTakeoffReportViewModel.SavedImageName))
                    {
                        double dScale = 2.0;
                        if (this.ReportDefinition != null)
                        {
                            dScale = DocxReportRenderingContext.GetTargetImageSize(this.ReportDefinition.ActiveLayoutFile);
                            dScale /= 96.0;
                            if (dScale < 2.0)
                            {
                                dScale = 2.0;
                            }
                        }

                        ProjectImageDefinition pid = new ProjectImageDefinition()
                        {
                            ScaleFactor = dScale,
                            ImageTitle = string.IsNullOrEmpty(m_Project.ProjectNiceName) ? m_Project.FileName : m_Project.ProjectNiceName,
                            ImageSubtitle = string.IsNullOrEmpty(m_Project.Description) ? null : m_Project.Description,
                            ImageFilePath = takeoffReportSettings.CustomTakeoffReportViewModel.SavedImageName,
                        };
                        RenderDefinition(reportStream, pid, null);
                    }
                }
            }
        }

        private void ReportProjectSettings(IReportStream reportStream)
        {
            var definition = new ReportSettings(m_TakeoffReportSettings);
            RenderDefinition(reportStream, definition, null);
        }

        /// <summary>
        /// Report the project information, dates, comments and unit abbreviations.
        /// </summary>
        /// <param name="reportStream"></param>
        /// <param name="takeoffReportSettings"></param>
        private void ReportProjectInformation(IReportStream reportStream, TakeoffReportSettings takeoffReportSettings)
        {
            IReportNode elem = reportStream.CreateRootNode(SiteImprovement.Reports.TagValues.reportSettingsValue);
            RenderOneEntry(elem, Strings.XSLT_Project_Label, m_Project.ProjectName);
            RenderOneEntry(elem, Strings.XSLT_File_Path_Label, m_Project.FileName);
            // Use the file name when the nice name is empty
            {
                if (String.IsNullOrEmpty(m_Project.ProjectNiceName))
                {
                    RenderOneEntry(elem, Strings.Takeoff_Report_Project_Name_Label, m_Project.FileName);
                }
                else
                {
                    RenderOneEntry(elem, Strings.Takeoff_Report_Project_Name_Label, m_Project.ProjectNiceName);
                }
            }
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Description_Label, m_Project.Description);
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Comment_1_Label, m_Project.Comment1);
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Comment_2_Label, m_Project.Comment2);
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Comment_3_Label, m_Project.Comment3);
            RenderOneEntry(elem, Strings.Takeoff_Report_Date_Label, System.DateTime.Now.ToShortDateString());
            RenderOneEntry(elem, Strings.Takeoff_Report_Created_Label, System.DateTime.Now.ToLongDateString());
            RenderOneEntry(elem, Strings.Takeoff_Report_Time_Label, System.DateTime.Now.ToShortTimeString());
            RenderOneEntry(elem, Strings.Takeoff_Report_Time_Label, System.DateTime.Now.ToLongTimeString());
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Total_Area_Label, m_TableHeaderData.AreaAbbrev);
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Total_Area_Units_Label, m_TableHeaderData.AreaLandAbbrev);
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Total_Length_Label, m_TableHeaderData.LengthAbbrev);
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Total_Length_Units_Label, m_TableHeaderData.ShortLengthAbbrev);
            RenderOneEntry(elem, Strings.Takeoff_Report_Project_Total_Volume_Units_Label, m_TableHeaderData.VolumeAbbrev);
            if (takeoffReportSettings.CustomTakeoffReportViewModel.ContainsOverlappingAOI)
                RenderOneEntry(elem, Strings.Takeoff_Report_Overlap_Info, Strings.OverlappingAoiMessage);
            else
                RenderOneEntry(elem, Strings.Takeoff_Report_Overlap_Info, Strings.TakeoffReport_Total);
        }

        /// <summary>
        /// Loads the raw quantities data set from an XML file.
        /// </summary>
        /// <returns>A value indicating whether the RDD was successfully loaded.</returns>
        public bool LoadRawQdsDataFromXML(string fileName)
        {
            m_QDS = Utilities.LoadRawQdsDataFromXML(fileName);
            return m_QDS != null;
        }

        /// <summary>
        /// Writes the raw quantities data set to the project data folder when saving report data to disk is enabled.
        /// </summary>
        /// <returns>A value indicating whether the RDD was sucessfully written.</returns>
        private bool CheckForSaveReportDataToDisk()
        {
            if (!m_Project.UsingProjectFolder)
            {
                return false;
            }
            if (!this.SaveReportDataToDisk)
            {
                return false;
            }

            var sourceProjectPath = System.IO.Directory.GetCurrentDirectory();
            try
            {
                var directoryPath = Brimeto.DiskIO.SearchPath.ProjectDataFolder;
                if (!System.IO.Directory.Exists(directoryPath))
                {
                    //prepare path in Data folder
                    System.IO.Directory.CreateDirectory(directoryPath); 
                }
                string fileName = System.IO.Path.GetFileNameWithoutExtension(m_Project.ProjectName) + "_RawQds.xml";
                return Utilities.WriteRawQdsDataToXml(System.IO.Path.Combine(directoryPath, fileName), this.m_QDS);
            }
            finally
            {
                System.IO.Directory.SetCurrentDirectory(sourceProjectPath);
            }
        }

        /// <summary>
        /// Gets the table header data, rebuilding it when it does not exist yet or when requested.
        /// </summary>
        /// <param name="isHeader"></param>
        /// <returns></returns>
        private TableHeader GetTableHeader(bool isHeader = false)
        {
            if (m_TableHeaderData == null || isHeader)
            {
                string strAreaConversion;
                string strLengthConversion;

                GetConversionStrings(m_Project, out strAreaConversion, out strLengthConversion);
                m_TableHeaderData = new TableHeader(strAreaConversion, strLengthConversion, 
                    GetShortenedAreaAbbreviation(m_Project), GetShortLengthAbbreviation(m_Project), GetVolumeAbbreviation(m_Project));
            }
            return m_TableHeaderData;
        }
    }
}
