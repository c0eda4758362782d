/*
 * Serves a takeoff report that renders through an RDLC report viewer and keeps a set of on/off
 * options for its sections. InitializeSettings loads the options from a report definition. The
 * property setters write changed values back to that definition and save it, and the nested
 * property-grid class sends each edited value through those setters. Rendering needs a fixed
 * order: SetProperties stores the settings and marks the report ready, ReportRenderingBegin copies
 * the density flag and dataset out of those settings, and ShowReport binds each dataset table and
 * sets the report parameters. The style is a static field, so all instances share it.
 */
#pragma warning disable 1591
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

using Microsoft.Reporting.WinForms;

using Brimeto.DiskIO;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.License;
using Brimeto.Vce.Server;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Units;
using Brimeto.Properties;

using Takeoff;
using Takeoff.SmartObjects;


namespace Takeoff.Reports
{
    /// <summary>
    /// Summary description for TakeoffReport.
    /// </summary>
    [Report]
    [System.Runtime.InteropServices.Guid("5815500f-2b48-11de-a882-001c231647e0")]
    public partial class TakeoffReport : ReportBase
    {
        protected Project m_Project;
        /// <summary>
        /// Set to true only by SetProperties. While it is false, ReportRenderingBegin launches the
        /// command instead of rendering, and ShowReport returns at once.
        /// </summary>
        protected bool m_PropertiesSet = false;
        /// <summary>
        /// Source of the density flag and the dataset, read in ReportRenderingBegin. A null here
        /// cancels rendering even when m_PropertiesSet is true.
        /// </summary>
        TakeoffReportSettings m_Settings;
        /// <summary>
        /// Static, so the most recent SetProperties call on any instance decides what StyleName
        /// returns for every instance.
        /// </summary>
        protected static TakeoffReportStyle m_Style;

        /// <summary>
        /// Of these three, SaveDifferenceModel and IncludeCost are written to the report definition
        /// by their setters. IncludeRemainingAOI lives only in memory.
        /// </summary>
        private bool m_SaveDifferenceModel = false;
        private bool m_IncludeCost = false;
        private bool m_IncludeRemainingAOI = false;

        /// <summary>
        /// Copied from the settings at render begin and passed to the parameter builder in
        /// ShowReport. It is not read from the definition.
        /// </summary>
        protected bool m_DensityFactorsArePercent;
        /// <summary>
        /// Set in ReportRenderingBegin. ShowReport does nothing while it is null, and each of its
        /// tables becomes one named report data source.
        /// </summary>
        protected IQuantitiesDataSet m_QDS;

        /// <summary>
        /// Section toggles. Each one is loaded in InitializeSettings and saved to the definition
        /// under its own key when its setter sees a change.
        /// </summary>
        private bool m_ReportTitle;
        private bool m_AOIApplicability;
        private bool m_SurfaceNames;
        private bool m_MaterialProperties;
        private bool m_VolumeDeterminations;
        private bool m_IndividualSiteRegions;
        private bool m_EarthworkStatistics;
        private bool m_EarthworkDensityStateLegend;
        private bool m_TopsoilMaterialProperties;
        private bool m_ContributingAreas;
        private bool m_TopsoilDensityStateLegend;
        private bool m_IndividualSiteDetail;

        /// <summary>
        /// Returns a new one-element array on each access.
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes => new[] { Brimeto.Vce.License.Feature.Intermediate };

        #region Construction/destruction/set-up

        /// <summary>
        /// Constructor for the Takeoff report.
        /// </summary>
        /// <param name="project">Project the report is for.</param>
        public TakeoffReport(Project project)
            : base(project)
        {
            // Every flag is reset and m_PropertiesSet is false, so the first render attempt on a
            // new instance goes to the command launcher until SetProperties is called.
            this.m_Project = project;

            this.m_Name = AssemblyContext.GetResourceString(Strings.TakeoffReport_Name, true);
            this.m_Description = AssemblyContext.GetResourceString(Strings.TakeoffReport_Description, true);
            this.m_SaveDifferenceModel = false;
            this.m_IncludeCost = false;
            this.m_IncludeRemainingAOI = false;
            this.m_PropertiesSet = false;
        }

        /// <summary>
        /// The report will source its properties from the supplied report settings.
        /// </summary>
        /// <param name="settings">Settings this report is to use</param>
        public virtual void SetProperties( TakeoffReportSettings settings )
        {
            // Storing the settings alone is not enough to render. The flag set next is what lets
            // ReportRenderingBegin go past the command-launch path.
            this.m_Settings = settings;

            this.m_PropertiesSet = true;

            // Overwrites the shared static style, which changes StyleName's answer for every
            // instance.
            m_Style = settings.Style;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Constant true; nothing in this class changes it.
        /// </summary>
        public bool AOIError => true;

        public bool SaveDifferenceModel
        {
            get
            {
                return this.m_SaveDifferenceModel;
            }
            set
            {
                // Writes and saves only on a real change, so assigning the current value does no
                // definition I/O.
                if ( !value.Equals( this.m_SaveDifferenceModel ) )
                {
                    this.m_SaveDifferenceModel = value;
                    base.ReportDefinition.SetValue( Strings.SettingsSaveDifferenceModel_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool IncludeCost
        {
            get
            {
                return this.m_IncludeCost;
            }
            set
            {
                // When the Intermediate feature is not available, any requested value is forced to
                // false. For example, with the field already false, setting true becomes false,
                // matches, and nothing is written.
                if ( !( ( ILicenseServer )Server.TheServer ).CanUseFeature( Feature.Intermediate ) )
                {
                    value = false;
                }
                if ( !value.Equals( this.m_IncludeCost ) )
                {
                    this.m_IncludeCost = value;
                    base.ReportDefinition.SetValue( Strings.SettingsIncludeCost_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        /// <summary>
        /// Uses the same license clamp as IncludeCost, but the value is never written to the
        /// definition, and InitializeSettings resets it to false whenever the license check passes.
        /// </summary>
        public bool IncludeRemainingAOI
        {
            get
            {
                return this.m_IncludeRemainingAOI;
            }
            set
            {
                if ( !( ( ILicenseServer )Server.TheServer ).CanUseFeature( Feature.Intermediate ) )
                {
                    value = false;
                }

                if ( !value.Equals( this.m_IncludeRemainingAOI ) )
                {
                    this.m_IncludeRemainingAOI = value;
                }
            }
        }

        /// <summary>
        /// Finds this report's stored definition by comparing each definition GUID's string form
        /// with the literal GUID from the class attribute. It returns the integer stored under the
        /// style key, cast to the style enum with a default of 0. When no definition matches, the
        /// result stays Concise.
        /// </summary>
        public static TakeoffReportStyle GetOldReportStyle( Project project )
        {
            TakeoffReportStyle style = TakeoffReportStyle.Concise;

            //  Ideally would prefer to look up this report definition
            //  from a specified project, but easier to look up
            //  thru static reporting mechanism:
            ICollection<ReportDefinition> definitions = ReportManager.GetReportDefinitions( project );
            // FirstOrDefault gives null when the project holds no matching definition. That case
            // is handled just below by keeping the default style.
            ReportDefinition def =
                definitions.FirstOrDefault(
                    d => d.ReportDefinitionGuid.ToString() == "5815500f-2b48-11de-a882-001c231647e0"
                    );
            if ( def != null )
            {
                style = ( TakeoffReportStyle )def.GetInt( Strings.SettingsStyle_Key, 0 );
            }

            return style;
        }

        /// <summary>
        /// The project argument is not used. The result comes from the static m_Style, so it
        /// reflects whichever instance last called SetProperties.
        /// </summary>
        public static string StyleName( Project project )
        {
            switch ( m_Style )
            {
                case TakeoffReportStyle.CustomExcel:
                    return Strings.ReportStyle_CustomExcel_Name;

                case TakeoffReportStyle.CustomDocx:
                    return Strings.ReportStyle_CustomWord_Name;

                case TakeoffReportStyle.Explanatory:
                    return Strings.ReportStyle_Explanatory_Name;

                case TakeoffReportStyle.Excel:
                    return Strings.ReportStyle_Excel_Name;

                case TakeoffReportStyle.ExcelConcise:
                    return Strings.ReportStyle_ExcelConcise_Name;

                // Default is stacked with Concise, so any style value not listed above gets the
                // concise name.
                default:
                case TakeoffReportStyle.Concise:
                    return Strings.ReportStyle_Concise_Name;
            }
        }

        /// <summary>
        /// Follows the same pattern as the other section toggles below: on a change it updates the
        /// field, stores the bool under its key, and saves the definition at once.
        /// </summary>
        public bool ReportTitle
        {
            get
            {
                return this.m_ReportTitle;
            }
            set
            {
                if ( !value.Equals( this.m_ReportTitle ) )
                {
                    this.m_ReportTitle = value;
                    base.ReportDefinition.SetValue( Strings.SettingsReportTitle_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool AOIApplicability
        {
            get
            {
                return this.m_AOIApplicability;
            }
            set
            {
                if ( !value.Equals( this.m_AOIApplicability ) )
                {
                    this.m_AOIApplicability = value;
                    base.ReportDefinition.SetValue( Strings.SettingsAOIApplicability_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool SurfaceNames
        {
            get
            {
                return this.m_SurfaceNames;
            }
            set
            {
                if ( !value.Equals( this.m_SurfaceNames ) )
                {
                    this.m_SurfaceNames = value;
                    base.ReportDefinition.SetValue( Strings.SettingsSurfaceNames_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool MaterialProperties
        {
            get
            {
                return this.m_MaterialProperties;
            }
            set
            {
                if ( !value.Equals( this.m_MaterialProperties ) )
                {
                    this.m_MaterialProperties = value;
                    base.ReportDefinition.SetValue( Strings.SettingsMaterialProperties_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool VolumeDeterminations
        {
            get
            {
                return this.m_VolumeDeterminations;
            }
            set
            {
                if ( !value.Equals( this.m_VolumeDeterminations ) )
                {
                    this.m_VolumeDeterminations = value;
                    base.ReportDefinition.SetValue( Strings.SettingsVolumeDeterminations_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool IndividualSiteRegions
        {
            get
            {
                return this.m_IndividualSiteRegions;
            }
            set
            {
                if ( !value.Equals( this.m_IndividualSiteRegions ) )
                {
                    this.m_IndividualSiteRegions = value;
                    base.ReportDefinition.SetValue( Strings.SettingsIndividualSiteRegions_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool EarthworkStatistics
        {
            get
            {
                return this.m_EarthworkStatistics;
            }
            set
            {
                if ( !value.Equals( this.m_EarthworkStatistics ) )
                {
                    this.m_EarthworkStatistics = value;
                    base.ReportDefinition.SetValue( Strings.SettingsEarthworkStatistics_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool EarthworkDensityStateLegend
        {
            get
            {
                return this.m_EarthworkDensityStateLegend;
            }
            set
            {
                if ( !value.Equals( this.m_EarthworkDensityStateLegend ) )
                {
                    this.m_EarthworkDensityStateLegend = value;
                    base.ReportDefinition.SetValue( Strings.SettingsEarthworkDensityStateLegend_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool TopsoilMaterialProperties
        {
            get
            {
                return this.m_TopsoilMaterialProperties;
            }
            set
            {
                if ( !value.Equals( this.m_TopsoilMaterialProperties ) )
                {
                    this.m_TopsoilMaterialProperties = value;
                    base.ReportDefinition.SetValue( Strings.SettingsTopsoilMaterialProperties_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool ContributingAreas
        {
            get
            {
                return this.m_ContributingAreas;
            }
            set
            {
                if ( !value.Equals( this.m_ContributingAreas ) )
                {
                    this.m_ContributingAreas = value;
                    base.ReportDefinition.SetValue( Strings.SettingsContributingAreas_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        public bool TopsoilDensityStateLegend
        {
            get
            {
                return this.m_TopsoilDensityStateLegend;
            }
            set
            {
                if ( !value.Equals( this.m_TopsoilDensityStateLegend ) )
                {
                    this.m_TopsoilDensityStateLegend = value;
                    base.ReportDefinition.SetValue( Strings.SettingsTopsoilDensityStateLegend_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        /// <summary>
        /// Unlike the other section toggles, this one defaults to true when InitializeSettings
        /// finds no stored value.
        /// </summary>
        public bool IndividualSiteDetail
        {
            get
            {
                return this.m_IndividualSiteDetail;
            }
            set
            {
                if ( !value.Equals( this.m_IndividualSiteDetail ) )
                {
                    this.m_IndividualSiteDetail = value;
                    base.ReportDefinition.SetValue( Strings.SettingsIndividualSiteDetail_Key, value );
                    base.ReportDefinition.SaveSettings();
                }
            }
        }

        /// <summary>
        /// Used as the command key when rendering starts unconfigured, and to build the options key
        /// that decides menu placement.
        /// </summary>
        public override string Key => "takeoff";

        #endregion

        #region Supported Report Formats

        /// <summary>
        /// Only RDLC output is declared.
        /// </summary>
        public override ReportFormat SupportedReportFormats
        {
            get { return ReportFormat.RDLC; }
        }

        #endregion

        #region Report Data Rendering

        /// <summary>
        /// Sets the layout on base.ReportDefinition and ignores the definition argument. Derived
        /// reports can override this to choose another layout.
        /// </summary>
        protected virtual void SetActiveLayout( IReportDefinition definition )
        {
            // Set RDLC as the active layout.
            base.ReportDefinition.ActiveLayoutFormat = ReportFormat.RDLC;
        }

        public override void InitializeSettings( IReportDefinition definition )
        {
            // The base runs first, even when definition is null. A null definition then leaves
            // every field at the value it already had.
            base.InitializeSettings( definition );

            if ( definition == null )
            {
                return;
            }

            // Fields are assigned directly below instead of through the setters, so loading never
            // triggers SetValue or SaveSettings.
            SetActiveLayout( definition );

            // Checked once and used for every license-dependent field below.
            bool license = ( ( ILicenseServer )Server.TheServer ).CanUseFeature( Feature.Intermediate );

            if ( license )
            {
                // Read only when licensed. Otherwise the field keeps its earlier value, which is
                // false after construction.
                this.m_SaveDifferenceModel = definition.GetBool( Strings.SettingsSaveDifferenceModel_Key, false );
                // Menu placement comes from the application options under the qualified report key
                // and defaults to true. This also happens only under the license.
                bool addToReportsMenu = Brimeto.DiskIO.OptionsManager.GetBool( base.ReportDefinition.FindQualifyKey( Key ), true );
                base.ReportDefinition.PlaceOnMenu = addToReportsMenu;
                this.m_IncludeRemainingAOI = false;
            }

            if ( !license )
            {
                // Without the license, cost is always off, whatever the definition holds.
                this.m_IncludeCost = false;
            }
            else
            {
                 this.m_IncludeCost = definition.GetBool( Strings.SettingsIncludeCost_Key, false );
            }

            this.m_ReportTitle = definition.GetBool( Strings.SettingsReportTitle_Key, false );
            this.m_SurfaceNames = definition.GetBool( Strings.SettingsSurfaceNames_Key, false );
            this.m_EarthworkStatistics = definition.GetBool( Strings.SettingsEarthworkStatistics_Key, false );
            this.m_AOIApplicability = definition.GetBool( Strings.SettingsAOIApplicability_Key, false );
            // Defaults to true here, while every other section toggle defaults to false.
            this.m_IndividualSiteDetail = definition.GetBool( Strings.SettingsIndividualSiteDetail_Key, true );
            this.m_IndividualSiteRegions = definition.GetBool( Strings.SettingsIndividualSiteRegions_Key, false );
            this.m_EarthworkDensityStateLegend = definition.GetBool( Strings.SettingsEarthworkDensityStateLegend_Key, false );
            this.m_TopsoilMaterialProperties = definition.GetBool( Strings.SettingsTopsoilMaterialProperties_Key, false );
            this.m_ContributingAreas = definition.GetBool( Strings.SettingsContributingAreas_Key, false );
            this.m_TopsoilDensityStateLegend = definition.GetBool( Strings.SettingsTopsoilDensityStateLegend_Key, false );
            this.m_MaterialProperties = definition.GetBool( Strings.SettingsMaterialProperties_Key, false );
            this.m_VolumeDeterminations = definition.GetBool( Strings.SettingsVolumeDeterminations_Key, false );
        }

        /// <summary>
        /// Built once on first request and then reused, so its data objects keep the values they
        /// were created with, read from the report at that time.
        /// </summary>
        private LocalProperties m_localProperties;

        /// <summary>
        /// Lazily creates the property-grid wrapper. Later calls return the same object.
        /// </summary>
        public override PGObjectCollection GetProperties()
        {
            if (m_localProperties == null)
            {
                m_localProperties = new LocalProperties(this);
            }

            return m_localProperties;
        }

        public override bool IsAvailable(bool promptUser, IReportDataFilter filter)
        {
            return base.IsAvailable(promptUser, filter);
        }

        /// <summary>
        /// Always reports true.
        /// </summary>
        public bool IsUpToDate()
        {
            return true;
        }

        private void showUpgradeReportDialog()
        {
        }

        /// <summary>
        /// Start rendering the report.
        /// 
        /// If report properties have not been set, then return control to the
        /// app to either display/allow override of the report properties or to
        /// do whatever else the app may deem appropriate.
        /// </summary>
        /// <param name="e"></param>
        public override void ReportRenderingBegin(ReportRenderingBeginArgs e)
        {
            // Without SetProperties, rendering is cancelled and the command launcher gets this
            // report's key and definition instead.
            if ( !this.m_PropertiesSet )
            {
                //  Takeoff-specific command-line stuff ...
                //
                InputSettings.CommandLauncher.Launch( Key, null, base.ReportDefinition );
                e.Cancel = true;
            }
            else
            {
                // Settings can be null even after SetProperties, because SetProperties stores
                // whatever it receives. Rendering is cancelled rather than reading through a null.
                if( m_Settings == null )
                {
                    e.Cancel = true;
                    return;
                }

                m_DensityFactorsArePercent = m_Settings.DensityFactorsArePercent;

                // The dataset must be stored before the base call, because ShowReport returns
                // early while m_QDS is null.
                m_QDS = m_Settings.ReportData;

                base.ReportRenderingBegin(e);
            }
        }

        /// <summary>
        /// Property-grid view of the report's options. Each entry starts from the report's current
        /// value, and each value-change event goes through the matching public setter, so edits are
        /// saved to the definition as they happen.
        /// </summary>
        private class LocalProperties : ReportProperties
        {
            private PGObjectData _pwd_saveDifferenceModel;
            private PGObjectData _pwd_reportTitle;
            private PGObjectData _pwd_includeCost;
            private PGObjectData _pwd_areaNotice;
            private PGObjectData _pwd_surfaceNames;
            private PGObjectData _pwd_materialProperties;
            private PGObjectData _pwd_volumeDeterminations;
            private PGObjectData _pwd_individualSiteRegions;
            private PGObjectData _pwd_earthStatistics;
            private PGObjectData _pwd_earthGradationLegend;
            private PGObjectData _pwd_topsoilMaterialProperties;
            private PGObjectData _pwd_contributingAreas;
            private PGObjectData _pwd_topsoilGradationLegend;
            private PGObjectData _pwd_individualSiteDetail;

            public LocalProperties(ReportBase report) : base(report)
            {
                // Drops two entries the base property set would otherwise show.
                Remove(m_PGOAutomaticDisplayOptions);
                Remove(m_PGOReportSelection);

                List<Attribute> attributes;
                // This group name is reused for the first three entries. The variable is then
                // reassigned to the options group and later to the sections group, so each entry's
                // group depends on where it sits in this sequence.
                string EarthDataGroup = AssemblyContext.GetResourceString("EarthDataGroup_Name", true);

                // The first entry uses the general boolean converter. Every later entry uses the
                // show/hide converter.
                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(Brimeto.Properties.BooleanConverter)) };
                _pwd_saveDifferenceModel = new PGObjectData(((TakeoffReport)m_Report).SaveDifferenceModel,
                    AssemblyContext.GetResourceString(Strings.SettingsSaveDifferenceModel_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsSaveDifferenceModel_Desc, true), EarthDataGroup, attributes, false);
                _pwd_saveDifferenceModel.ValueChangeEvent += OnPropertyDataValueChanged_saveDifferenceModel;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_reportTitle = new PGObjectData(((TakeoffReport)m_Report).ReportTitle,
                    AssemblyContext.GetResourceString(Strings.SettingsReportTitle_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsReportTitle_Desc, true), EarthDataGroup, attributes, false);
                _pwd_reportTitle.ValueChangeEvent += OnPropertyDataValueChanged_reportTitle;

                // The cost entry exists only under the Intermediate license. Otherwise
                // _pwd_includeCost stays null and its handler is never subscribed.
                if (((ILicenseServer)Server.TheServer).LicenseService.CanUseFeature(Feature.Intermediate))
                {
                    attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                    _pwd_includeCost = new PGObjectData(((TakeoffReport)m_Report).IncludeCost,
                        AssemblyContext.GetResourceString(Strings.SettingsIncludeCost_Name, true),
                        AssemblyContext.GetResourceString(Strings.SettingsIncludeCost_Desc, true), EarthDataGroup, attributes, false);
                    _pwd_includeCost.ValueChangeEvent += OnPropertyDataValueChanged_includeCost;
                }

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                // From here the group changes to report options, which holds only the area notice.
                EarthDataGroup = AssemblyContext.GetResourceString(Strings.ReportOptionsGroup_Name, true);
                _pwd_areaNotice = new PGObjectData(((TakeoffReport)m_Report).AOIApplicability,
                    AssemblyContext.GetResourceString(Strings.SettingsAOIApplicability_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsAOIApplicability_Desc, true), EarthDataGroup, attributes, false);
                _pwd_areaNotice.ValueChangeEvent += OnPropertyDataValueChanged_areaNotice;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                // Every entry from here on goes into the report sections group.
                EarthDataGroup = AssemblyContext.GetResourceString(Strings.ReportSectionsGroup_Name, true);
                _pwd_surfaceNames = new PGObjectData(((TakeoffReport)m_Report).SurfaceNames,
                    AssemblyContext.GetResourceString(Strings.SettingsSurfaceNames_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsSurfaceNames_Desc, true), EarthDataGroup, attributes, false);
                _pwd_surfaceNames.ValueChangeEvent += OnPropertyDataValueChanged_surfaceNames;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_materialProperties = new PGObjectData(((TakeoffReport)m_Report).MaterialProperties,
                    AssemblyContext.GetResourceString(Strings.SettingsMaterialProperties_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsMaterialProperties_Desc, true), EarthDataGroup, attributes, false);
                _pwd_materialProperties.ValueChangeEvent += OnPropertyDataValueChanged_materialProperties;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_volumeDeterminations = new PGObjectData(((TakeoffReport)m_Report).VolumeDeterminations,
                    AssemblyContext.GetResourceString(Strings.SettingsVolumeDeterminations_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsVolumeDeterminations_Desc, true), EarthDataGroup, attributes, false);
                _pwd_volumeDeterminations.ValueChangeEvent += OnPropertyDataValueChanged_volumeDeterminations;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_individualSiteRegions = new PGObjectData(((TakeoffReport)m_Report).IndividualSiteRegions,
                    AssemblyContext.GetResourceString(Strings.SettingsIndividualSiteRegions_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsIndividualSiteRegions_Desc, true), EarthDataGroup, attributes, false);
                _pwd_individualSiteRegions.ValueChangeEvent += OnPropertyDataValueChanged_individualSiteRegions;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_earthStatistics = new PGObjectData(((TakeoffReport)m_Report).EarthworkStatistics,
                    AssemblyContext.GetResourceString(Strings.SettingsEarthworkStatistics_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsEarthworkStatistics_Desc, true), EarthDataGroup, attributes, false);
                _pwd_earthStatistics.ValueChangeEvent += OnPropertyDataValueChanged_earthStatistics;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_earthGradationLegend = new PGObjectData(((TakeoffReport)m_Report).EarthworkDensityStateLegend,
                    AssemblyContext.GetResourceString(Strings.SettingsEarthworkDensityStateLegend_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsEarthworkDensityStateLegend_Desc, true), EarthDataGroup, attributes, false);
                _pwd_earthGradationLegend.ValueChangeEvent += OnPropertyDataValueChanged_earthGradationLegend;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_topsoilMaterialProperties = new PGObjectData(((TakeoffReport)m_Report).TopsoilMaterialProperties,
                    AssemblyContext.GetResourceString(Strings.SettingsTopsoilMaterialProperties_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsTopsoilMaterialProperties_Desc, true), EarthDataGroup, attributes, false);
                _pwd_topsoilMaterialProperties.ValueChangeEvent += OnPropertyDataValueChanged_topsoilMaterialProperties;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_contributingAreas = new PGObjectData(((TakeoffReport)m_Report).ContributingAreas,
                    AssemblyContext.GetResourceString(Strings.SettingsContributingAreas_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsContributingAreas_Desc, true), EarthDataGroup, attributes, false);
                _pwd_contributingAreas.ValueChangeEvent += OnPropertyDataValueChanged_contributingAreas;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_topsoilGradationLegend = new PGObjectData(((TakeoffReport)m_Report).TopsoilDensityStateLegend,
                    AssemblyContext.GetResourceString(Strings.SettingsEarthworkDensityStateLegend_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsEarthworkDensityStateLegend_Desc, true), EarthDataGroup, attributes, false);
                _pwd_topsoilGradationLegend.ValueChangeEvent += OnPropertyDataValueChanged_topsoilGradationLegend;

                attributes = new List<Attribute> { new TypeConverterAttribute(typeof(ShowHide_BooleanConverter)) };
                _pwd_individualSiteDetail = new PGObjectData(((TakeoffReport)m_Report).IndividualSiteDetail,
                    AssemblyContext.GetResourceString(Strings.SettingsIndividualSiteDetail_Name, true),
                    AssemblyContext.GetResourceString(Strings.SettingsIndividualSiteDetail_Desc, true), EarthDataGroup, attributes, false);
                _pwd_individualSiteDetail.ValueChangeEvent += OnPropertyDataValueChanged_individualSiteDetail;

                // The grid order differs from creation order: individual site detail comes right
                // after the earthwork legend, ahead of the topsoil entries.
                List<PGObjectData> pgoList;
                pgoList = new List<PGObjectData>();
                pgoList.Add(_pwd_saveDifferenceModel);
                pgoList.Add(_pwd_reportTitle);
                // Repeats the license check so the null cost entry is never added to the list.
                if (((ILicenseServer)Server.TheServer).LicenseService.CanUseFeature(Feature.Intermediate))
                {
                    pgoList.Add(_pwd_includeCost);
                }

                pgoList.Add(_pwd_areaNotice);
                pgoList.Add(_pwd_surfaceNames);
                pgoList.Add(_pwd_materialProperties);
                pgoList.Add(_pwd_volumeDeterminations);
                pgoList.Add(_pwd_individualSiteRegions);
                pgoList.Add(_pwd_earthStatistics);
                pgoList.Add(_pwd_earthGradationLegend);
                pgoList.Add(_pwd_individualSiteDetail);
                pgoList.Add(_pwd_topsoilMaterialProperties);
                pgoList.Add(_pwd_contributingAreas);
                pgoList.Add(_pwd_topsoilGradationLegend);
                this.AddPropertyObjects(pgoList);
            }

            /// <summary>
            /// Each handler ignores its argument, reads the data object's current Value, and
            /// assigns it through the public setter, which handles change detection and saving.
            /// </summary>
            private void OnPropertyDataValueChanged_saveDifferenceModel(object value)
            {
                ((TakeoffReport)m_Report).SaveDifferenceModel = (bool)_pwd_saveDifferenceModel.Value;
            }

            /// <summary>
            /// Runs only when the cost entry was created. The IncludeCost setter applies the
            /// license clamp again.
            /// </summary>
            private void OnPropertyDataValueChanged_includeCost(object value)
            {
                ((TakeoffReport)m_Report).IncludeCost = (bool)_pwd_includeCost.Value;
            }

            private void OnPropertyDataValueChanged_reportTitle(object value)
            {
                ((TakeoffReport)m_Report).ReportTitle = (bool)_pwd_reportTitle.Value;
            }

            private void OnPropertyDataValueChanged_areaNotice(object value)
            {
                ((TakeoffReport)m_Report).AOIApplicability = (bool)_pwd_areaNotice.Value;
            }

            private void OnPropertyDataValueChanged_surfaceNames(object value)
            {
                ((TakeoffReport)m_Report).SurfaceNames = (bool)_pwd_surfaceNames.Value;
            }

            private void OnPropertyDataValueChanged_materialProperties(object value)
            {
                ((TakeoffReport)m_Report).MaterialProperties = (bool)_pwd_materialProperties.Value;
            }

            private void OnPropertyDataValueChanged_volumeDeterminations(object value)
            {
                ((TakeoffReport)m_Report).VolumeDeterminations = (bool)_pwd_volumeDeterminations.Value;
            }

            private void OnPropertyDataValueChanged_individualSiteRegions(object value)
            {
                ((TakeoffReport)m_Report).IndividualSiteRegions = (bool)_pwd_individualSiteRegions.Value;
            }

            private void OnPropertyDataValueChanged_earthStatistics(object value)
            {
                ((TakeoffReport)m_Report).EarthworkStatistics = (bool)_pwd_earthStatistics.Value;
            }

            private void OnPropertyDataValueChanged_earthGradationLegend(object value)
            {
                ((TakeoffReport)m_Report).EarthworkDensityStateLegend = (bool)_pwd_earthGradationLegend.Value;
            }

            private void OnPropertyDataValueChanged_topsoilMaterialProperties(object value)
            {
                ((TakeoffReport)m_Report).TopsoilMaterialProperties = (bool)_pwd_topsoilMaterialProperties.Value;
            }

            private void OnPropertyDataValueChanged_contributingAreas(object value)
            {
                ((TakeoffReport)m_Report).ContributingAreas = (bool)_pwd_contributingAreas.Value;
            }

            private void OnPropertyDataValueChanged_topsoilGradationLegend(object value)
            {
                ((TakeoffReport)m_Report).TopsoilDensityStateLegend = (bool)_pwd_topsoilGradationLegend.Value;
            }

            private void OnPropertyDataValueChanged_individualSiteDetail(object value)
            {
                ((TakeoffReport)m_Report).IndividualSiteDetail = (bool)_pwd_individualSiteDetail.Value;
            }

            /// <summary>
            /// Writes the two fields directly, skipping the setters, so no SetValue or SaveSettings
            /// happens here. The base Save follows.
            /// </summary>
            protected override bool Save()
            {
                ((TakeoffReport)m_Report).m_SaveDifferenceModel = (bool)_pwd_saveDifferenceModel.Value;

                ((TakeoffReport)m_Report).m_IncludeCost = ( ( ILicenseServer )Server.TheServer ).CanUseFeature( Feature.Intermediate )
                    ? (bool)_pwd_includeCost.Value
                    : false;

                // The ternary checks the license before reading _pwd_includeCost. An unlicensed
                // session, where that entry is null, gets false without touching it.
                return base.Save();
            }
        }

        public override void ShowReport(IReportRenderingContext context)
        {
            // Needs both SetProperties and a dataset from ReportRenderingBegin. Without them the
            // viewer is left untouched.
            if ( !this.m_PropertiesSet || this.m_QDS == null ) return;

            // Only an RDLC rendering context is handled. Any other context type returns without
            // changes.
            RdlcReportRenderingContext reportContext = context as RdlcReportRenderingContext;
            if ( reportContext == null ) return;

            // collapse document map
            // Setting this property to true colapses the document map.
            // Setting this property to false expands it.
            reportContext.ReportViewer.DocumentMapCollapsed = true;

            // set up report data sources
            foreach ( DataTable table in m_QDS.Tables )
            {
                // Each data source is named after its table, so the RDLC layout has to refer to
                // datasets by those exact table names.
                reportContext.ReportViewer.LocalReport.DataSources.Add( new ReportDataSource( table.TableName, table ) );
            }

            // Parameters come from the same dataset plus the density-percent flag copied at render
            // begin.
            List<ReportParameter> parameters = GetReportParameters( m_QDS, m_DensityFactorsArePercent );

            Brimeto.Vce.Interfaces.ProgressBar.CYRAREX_ProgressBar.Title = string.Empty;
            ( ( LocalReport )reportContext.ReportViewer.LocalReport ).SetParameters( parameters );
        }

        /// <summary>
        /// Returns true as soon as the Name column holds two different values, and false for an
        /// empty table or one with a single distinct name. For rows named A, A, B, the loop skips
        /// the second A and stops at B with two names. For A, A it ends with one name and returns
        /// false.
        /// </summary>
        public static bool GetShowTotals( DataTable table )
        {
            bool showTotals = false;

            List<string> names = new List<string>();
            foreach ( DataRow row in table.Rows )
            {
                string name = row[Strings.Name].ToString();
                // A repeated name is skipped, so only distinct names are counted.
                if ( names.Contains( name ) ) continue;

                names.Add( name );
                if ( names.Count > 1 )
                {
                    // ok, we do have more than 1 surface so we added up total for the table.
                    showTotals = true;
                    // Two distinct names are enough, so the rest of the table is not scanned.
                    break;
                }
            }

            return showTotals;
        }

        public override void Write(IReportStream stream, IReportRenderingContext context)
        {
        }

        #endregion
    }
}
