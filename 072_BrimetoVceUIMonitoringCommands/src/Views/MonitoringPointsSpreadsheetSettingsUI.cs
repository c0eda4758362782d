namespace Brimeto.Vce.UI.MonitoringCommands.Views
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Brimeto.Properties;
    using Brimeto.Vce.Data.Monitoring.Interfaces;
    using Brimeto.Vce.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.ProjectSettings;
    using Brimeto.Vce.UI.UIManager;

    internal class MonitoringPointsSpreadsheetSettingsUI : ProjectSettingsBase
    {
        // Constructors

        public MonitoringPointsSpreadsheetSettingsUI(IProjectSettingsHostForm projectSettingsHostForm)
            : base(projectSettingsHostForm)
        {
            m_iSO = new SettingsPGObjectCollection(this);
        }

        // Implementation of ProjectSettingsBase

        public override string HelpTopicName
        {
            get
            {
                return "vcsdmonitoring";
            }
        }

        public override string FriendlyName
        {
            get
            {
                return GetResourceStringAccessor.GetResourceString("VCSD_100747" /*Monitoring Points Spreadsheet Settings*/);
            }
        }

        public override void Save()
        {
            m_iSO.SaveData();
            base.Save();
        }

        /// <summary>
        /// This class provides the object property data that populates the PropertyGrid for the monitoring points spreadsheet settings
        /// </summary>
        private class SettingsPGObjectCollection : PGObjectCollection
        {
            // Members

            private readonly IProject m_project;
            private readonly Brimeto.Vce.Services.Monitoring.Interfaces.IMonitoringSettingsService m_service;
            private IMonitoringPointsSpreadsheetSettings m_settings;
            private PGObjectData m_reportSettingsIsVisibleParentPointId;
            private PGObjectData m_reportSettingsIsVisibleDisplacementSeveritiesMax;
            private PGObjectData m_reportSettingsIsVisibleDisplacementDelta2D;
            private PGObjectData m_reportSettingsIsVisibleDisplacementDelta3D;
            private PGObjectData m_reportSettingsIsVisibleDisplacementDeltaEasting;
            private PGObjectData m_reportSettingsIsVisibleDisplacementDeltaElevation;
            private PGObjectData m_reportSettingsIsVisibleDisplacementDeltaNorthing;
            private PGObjectData m_reportSettingsIsVisibleThresholds2DYellow;
            private PGObjectData m_reportSettingsIsVisibleThresholds2DRed;
            private PGObjectData m_reportSettingsIsVisibleThresholds3DYellow;
            private PGObjectData m_reportSettingsIsVisibleThresholds3DRed;
            private PGObjectData m_reportSettingsIsVisibleThresholdsElevationYellow;
            private PGObjectData m_reportSettingsIsVisibleThresholdsElevationRed;

            // Constructors

            public SettingsPGObjectCollection(ProjectSettingsBase projectSettingsBase)
                : base(projectSettingsBase)
            {
                this.m_project = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
                this.m_service = this.m_project.ResolveService<Brimeto.Vce.Services.Monitoring.Interfaces.IMonitoringSettingsService>();
                this.AddPropertyObjects(this.GetPGObjects());
            }

            // Private methods

            private IList<IPGObject> GetPGObjects()
            {
                List<Attribute> attributes = default;
                this.m_settings = this.m_service.FindOrCreateMonitoringPointsSpreadsheetSettings(this.m_project);

                attributes = new List<Attribute>();
                attributes.Add(new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)));

                var objectList = new List<IPGObject>();
                var category = GetResourceStringAccessor.GetResourceString("VCSD_100418" /*Items*/);

                this.m_reportSettingsIsVisibleParentPointId = new PGObjectData(this.m_settings.IsVisibleParentPointId
                    , GetResourceStringAccessor.GetResourceString("VCSD_100894" /*Parent Point ID*/)                                                              // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_104197" /*Determines if the Parent Point ID is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleParentPointId);

                this.m_reportSettingsIsVisibleDisplacementSeveritiesMax = new PGObjectData(this.m_settings.IsVisibleDisplacementSeveritiesMax
                    , GetResourceStringAccessor.GetResourceString("VCSD_105520" /*Displacement Severities Max*/)                                                 // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_102155" /*Determines if the Displacement Severities Max is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleDisplacementSeveritiesMax);

                this.m_reportSettingsIsVisibleDisplacementDelta2D = new PGObjectData(this.m_settings.IsVisibleDisplacementDelta2D
                    , GetResourceStringAccessor.GetResourceString("VCSD_102791" /*Displacement Delta 2D*/)                                                              // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_106377" /*Determines if the Displacement Delta 2D is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleDisplacementDelta2D);

                this.m_reportSettingsIsVisibleDisplacementDelta3D = new PGObjectData(this.m_settings.IsVisibleDisplacementDelta3D
                    , GetResourceStringAccessor.GetResourceString("VCSD_104831" /*Displacement Delta 3D*/)                                                              // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_102285" /*Determines if the Displacement Delta 3D is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleDisplacementDelta3D);

                this.m_reportSettingsIsVisibleDisplacementDeltaEasting = new PGObjectData(this.m_settings.IsVisibleDisplacementDeltaEasting
                    , GetResourceStringAccessor.GetResourceString("VCSD_102901" /*Displacement Delta Easting*/)                                                              // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_106545" /*Determines if the Displacement Delta Easting is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleDisplacementDeltaEasting);

                this.m_reportSettingsIsVisibleDisplacementDeltaElevation = new PGObjectData(this.m_settings.IsVisibleDisplacementDeltaElevation
                    , GetResourceStringAccessor.GetResourceString("VCSD_104808" /*Displacement Delta Elevation*/)                                                               // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_106508" /*Determines if the Displacement Delta Elevation is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleDisplacementDeltaElevation);

                this.m_reportSettingsIsVisibleDisplacementDeltaNorthing = new PGObjectData(this.m_settings.IsVisibleDisplacementDeltaNorthing
                    , GetResourceStringAccessor.GetResourceString("VCSD_89907" /*Displacement Delta Northing*/)                                                             // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_105090" /*Determines if the Displacement Delta Northing is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleDisplacementDeltaNorthing);

                this.m_reportSettingsIsVisibleThresholds2DYellow = new PGObjectData(this.m_settings.IsVisibleThresholds2DYellow
                    , GetResourceStringAccessor.GetResourceString("VCSD_106436" /*Thresholds 2D Yellow*/)                                                                 // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_105246" /*Determines if the Thresholds 2D Yellow is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleThresholds2DYellow);

                this.m_reportSettingsIsVisibleThresholds2DRed = new PGObjectData(this.m_settings.IsVisibleThresholds2DRed
                    , GetResourceStringAccessor.GetResourceString("VCSD_90003" /*Thresholds 2D Red*/)                                                                   // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_89811" /*Determines if the Thresholds 2D Red is visible in the Monitoring Points Spreadsheet.*/)   // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleThresholds2DRed);

                this.m_reportSettingsIsVisibleThresholds3DYellow = new PGObjectData(this.m_settings.IsVisibleThresholds3DYellow
                    , GetResourceStringAccessor.GetResourceString("VCSD_105793" /*Thresholds 3D Yellow*/)                                                                 // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_107573" /*Determines if the Thresholds 3D Yellow is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleThresholds3DYellow);

                this.m_reportSettingsIsVisibleThresholds3DRed = new PGObjectData(this.m_settings.IsVisibleThresholds3DRed
                    , GetResourceStringAccessor.GetResourceString("VCSD_106372" /*Thresholds 3D Red*/)                                                                   // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_129584" /*Determines if the Thresholds 3D Red is visible in the Monitoring Points Spreadsheet.*/)  // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleThresholds3DRed);

                this.m_reportSettingsIsVisibleThresholdsElevationYellow = new PGObjectData(this.m_settings.IsVisibleThresholdsElevationYellow
                    , GetResourceStringAccessor.GetResourceString("VCSD_107539" /*Thresholds Elevation Yellow*/)                                                             // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_107794" /*Determines if the Thresholds Elevation Yellow is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleThresholdsElevationYellow);

                this.m_reportSettingsIsVisibleThresholdsElevationRed = new PGObjectData(this.m_settings.IsVisibleThresholdsElevationRed
                    , GetResourceStringAccessor.GetResourceString("VCSD_106443" /*Thresholds Elevation Red*/)                                                               // Display Name
                    , GetResourceStringAccessor.GetResourceString("VCSD_107513" /*Determines if the Thresholds Elevation Red is visible in the Monitoring Points Spreadsheet.*/) // Description
                    , category
                    , attributes
                    , true);
                objectList.Add(this.m_reportSettingsIsVisibleThresholdsElevationRed);

                return objectList;
            }

            protected override bool Save()
            {
                this.m_service.UpdateMonitoringPointsSpreadsheetSettings((bool)this.m_reportSettingsIsVisibleParentPointId.Value
                    , (bool)this.m_reportSettingsIsVisibleDisplacementSeveritiesMax.Value
                    , (bool)this.m_reportSettingsIsVisibleDisplacementDelta2D.Value
                    , (bool)this.m_reportSettingsIsVisibleDisplacementDelta3D.Value
                    , (bool)this.m_reportSettingsIsVisibleDisplacementDeltaEasting.Value
                    , (bool)this.m_reportSettingsIsVisibleDisplacementDeltaElevation.Value
                    , (bool)this.m_reportSettingsIsVisibleDisplacementDeltaNorthing.Value
                    , (bool)this.m_reportSettingsIsVisibleThresholds2DYellow.Value
                    , (bool)this.m_reportSettingsIsVisibleThresholds2DRed.Value
                    , (bool)this.m_reportSettingsIsVisibleThresholds3DYellow.Value
                    , (bool)this.m_reportSettingsIsVisibleThresholds3DRed.Value
                    , (bool)this.m_reportSettingsIsVisibleThresholdsElevationYellow.Value
                    , (bool)this.m_reportSettingsIsVisibleThresholdsElevationRed.Value
                    , this.m_project);
                return true;
            }
        }
    }
}
