using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Sdk.Surface;
using Brimeto.Vce.Gem.Coordinates;
using Brimeto.Sdk.Utilities;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.CoordinateConversions;
using Brimeto.Vce.Core.Collections;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Gem.CutFillAnalysis;
using Brimeto.Vce.Core.Entities;
using Brimeto.Vce.Interfaces.ProgressBar;
using static Brimeto.Vce.Gem.TakeoffSettings;
using Brimeto.Vce.VolumeGrids;
using Brimeto.Vce.Gem.AnalysisVolumes;
using Brimeto.Sdk.Units;
using SectionData = Brimeto.Vce.ViewModel.SectionData;


namespace Takeoff.Reports
{
    public partial class ReportDataGenerator : IReportDataGenerator
    {
        private readonly Project project;
        // NOTE: Holding the worldview reference is used to clean up temporary entities after report generation is complete.
        private readonly WorldView worldView;
        // NOTE: Indicator whether the current instance is being used for a Pre-Construction Report.
        private bool isPreConstructionReport;
        // NOTE: Storage for computed volumes and areas.
        private IQuantitiesDataSet quantitiesDataSet;

        // NOTE: Progress tracker.
        private int progress;
        private readonly List<TakeoffFlags> computedRegionFlags;
        private bool hadAnalysisVolumeData;
        private int volumeCount;
        // NOTE: A list of serial numbers created during execution.
        private readonly List<uint> temporaryVolumeSerials;
        private QuantityFactory quantityFactory;
        private List<SiteRegion> reportFlags;
        private SiteRegionVolume balanceRegionVolume;
        /// <summary>
        /// Uses Grid-Based Takeoff methods to compute the quantities data set.
        /// </summary>
        public bool ComputeUsingGrids;
        /// <summary>
        /// Defines the resolution of the grid.
        /// </summary>
        public double GridResolution;
        /// <summary>
        /// Initializes a ReportDataGenerator with the appropriate Project in VCE.
        /// </summary>
        /// <param name="project">The Project to be used when generating report data.</param>
        public ReportDataGenerator(Project project)
        {
            ComputeUsingGrids = false;
            GridResolution = 0.5;
            this.project = project;
            this.worldView = this.project?.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView) as WorldView;
            this.isPreConstructionReport = false;
            this.quantitiesDataSet = null;
            this.progress = 0;
            this.computedRegionFlags = new List<TakeoffFlags>();
            this.hadAnalysisVolumeData = false;
            this.volumeCount = 0;
            this.temporaryVolumeSerials = new List<uint>();
            this.reportFlags = new List<SiteRegion>();
            RemainingAreaAoiString = AssemblyContext.GetResourceString("ReportText_Unassigned", false);
            remainingAreaAoiText = RemainingAreaAoiString;
        }
        private void RemoveTemporaryVolumes()
        {
            CYRAREX_ProgressBar.Title = string.Empty;
            foreach (uint permanentVolumeSerial in this.temporaryVolumeSerials)
            {
                if (this.worldView.Contains(permanentVolumeSerial))
                {
                    if (this.worldView[permanentVolumeSerial] is Model3D model3D)
                    {
                        model3D.ResetSurfaceNoTransact();
                    }
                    this.worldView.Remove(permanentVolumeSerial);
                }
            }
            this.temporaryVolumeSerials.Clear();
        }
        private void UpdateProgress()
        {
            CYRAREX_ProgressBar.Title = AssemblyContext.GetResourceString("ReportMessage_Pb_Title", false);
            if (this.progress > 75)
            {
                CYRAREX_ProgressBar.Description = AssemblyContext.GetResourceString("ReportMessage_Pb_Description_Al", false);
                this.progress = 0;
            }
            CYRAREX_ProgressBar.SetProgress(progress);
            this.progress += 5;
        }
        /// <summary>
        /// Generates the report data using the supplied takeoff report settings.
        /// </summary>
        /// <param name="tkReportSettings">The settings describing the report to generate.</param>
        /// <param name="insertSummary">A value indicating whether region summaries should be computed for site regions to be reported individually.</param>
        /// <param name="transactChanges">A value indicating whether analysis volume changes should be recorded as a series of transactions Add/Remove/Replace/Update.</param>
        /// <returns></returns>
        public IQuantitiesDataSet GenerateReportData(TakeoffReportSettings tkReportSettings, bool insertSummary = true, bool transactChanges = true)
        {
            if (tkReportSettings == null)
            {
                throw new System.ArgumentNullException("reportSettings", "argument cannot be null.");
            }

            return GenerateReportData(tkReportSettings.IndividualSiteRegions, tkReportSettings.KeepIsopachs, tkReportSettings.PrintDemolitionSection, tkReportSettings.PrintSiteImprovementQuantitiesSection, tkReportSettings.PrintTopsoilSection,
                                                                tkReportSettings.PrintVolumesSection, tkReportSettings.IncludeRemainingAOI, tkReportSettings.UseMaterials, tkReportSettings.AreasOfInterest, tkReportSettings.Style, 
                                                                tkReportSettings.BorrowMaterial, tkReportSettings.NativeMaterial,
                                                                tkReportSettings.CustomTakeoffReportViewModel, tkReportSettings.UseBalance, tkReportSettings.BalanceElevationAdjustment, insertSummary, transactChanges);
        }
        /// <summary>
        /// Gets a value representing the AOI filled by this object to produce unassigned volumes data in reports.
        /// </summary>
        public const string UnassignedAreaFlag = "ZZZZZZZZZZ";
        private static string cachedAoiString;
        private static string remainingAreaAoiText;
        /// <summary>
        /// Gets or sets the serial number of the DesignSurface used by this object.
        /// </summary>
        public uint DesignSurfaceSerial
        {
            get
            {
                if (this.designSurfaceSerial == 0u)
                {
                    return GetBestDesignSurface(this.project);
                }
                return this.designSurfaceSerial;
            }
            set
            {
                this.designSurfaceSerial = value;
            }
        }
        private uint designSurfaceSerial;
        /// <summary>
        /// Gets or sets the serial number of the ExistingSurface used by this object.
        /// </summary>
        public uint ExistingSurfaceSerial
        {
            get
            {
                if (this.existingSurfaceSerial == 0u)
                {
                    return GetBestExistingSurface(this.project);
                }
                return this.existingSurfaceSerial;
            }
            set
            {
                this.existingSurfaceSerial = value;
            }
        }
        private uint existingSurfaceSerial;
        private IComputeVolume primaryVolumeComputer;
        private IComputeVolume secondaryVolumeComputer;
    }
}
