// The string-table entries the part's files read but its designer file does not hold: looked up by their names in the
// part's resources like the others (no text is written here).
namespace Takeoff.Reports {
    internal partial class Strings {

        /// <summary>
        /// Every property here is one lookup by a literal name, using the same ResourceManager and
        /// culture as the designer part of this partial class. The literal must match the table key
        /// character for character, because lookup is case-sensitive unless the manager's
        /// IgnoreCase is set. A mismatch still compiles but returns null at run time.
        /// </summary>
        internal static string ConstructionReports_RawEarthwork_RemainingMaterial {
            get {
                // GetString returns null when the key is in no resource set. It throws
                // MissingManifestResourceException when no resource set can be found at all. If
                // resourceCulture is null, the lookup follows the current thread's UI culture and
                // falls back to the neutral resources.
                return ResourceManager.GetString("ConstructionReports_RawEarthwork_RemainingMaterial", resourceCulture);
            }
        }

        /// <summary>
        /// A property name used here must not also appear in the designer part, because two members
        /// with one name in a partial class fail to compile.
        /// </summary>
        internal static string FaceName {
            get {
                return ResourceManager.GetString("FaceName", resourceCulture);
            }
        }

        /// <summary>
        /// Nothing is cached in this class. Each read repeats the lookup, so it uses whatever
        /// culture is in effect at that moment.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }

        /// <summary>
        /// A missing entry reaches callers as null. String concatenation turns it into empty text,
        /// but passing it as the format to string.Format throws ArgumentNullException.
        /// </summary>
        internal static string NotApplicableAbbreviation {
            get {
                return ResourceManager.GetString("NotApplicableAbbreviation", resourceCulture);
            }
        }

        internal static string NotAvailable {
            get {
                return ResourceManager.GetString("NotAvailable", resourceCulture);
            }
        }

        internal static string PlanView_Subgrades {
            get {
                return ResourceManager.GetString("PlanView_Subgrades", resourceCulture);
            }
        }

        internal static string ReportOptionsGroup_Name {
            get {
                return ResourceManager.GetString("ReportOptionsGroup_Name", resourceCulture);
            }
        }

        internal static string ReportSectionsGroup_Name {
            get {
                return ResourceManager.GetString("ReportSectionsGroup_Name", resourceCulture);
            }
        }

        /// <summary>
        /// Most settings come as Desc, Key and Name entries sharing one stem. Each is a separate
        /// table entry and can be missing on its own.
        /// </summary>
        internal static string SettingsAOIApplicability_Desc {
            get {
                return ResourceManager.GetString("SettingsAOIApplicability_Desc", resourceCulture);
            }
        }

        /// <summary>
        /// The _Key text is read from the table like any display text. Its value can therefore
        /// differ between cultures that have their own entry, and code that compares or stores it
        /// sees the culture-specific text.
        /// </summary>
        internal static string SettingsAOIApplicability_Key {
            get {
                return ResourceManager.GetString("SettingsAOIApplicability_Key", resourceCulture);
            }
        }

        internal static string SettingsAOIApplicability_Name {
            get {
                return ResourceManager.GetString("SettingsAOIApplicability_Name", resourceCulture);
            }
        }

        internal static string SettingsContributingAreas_Desc {
            get {
                return ResourceManager.GetString("SettingsContributingAreas_Desc", resourceCulture);
            }
        }

        internal static string SettingsContributingAreas_Key {
            get {
                return ResourceManager.GetString("SettingsContributingAreas_Key", resourceCulture);
            }
        }

        internal static string SettingsContributingAreas_Name {
            get {
                return ResourceManager.GetString("SettingsContributingAreas_Name", resourceCulture);
            }
        }

        internal static string SettingsEarthworkDensityStateLegend_Desc {
            get {
                return ResourceManager.GetString("SettingsEarthworkDensityStateLegend_Desc", resourceCulture);
            }
        }

        internal static string SettingsEarthworkDensityStateLegend_Key {
            get {
                return ResourceManager.GetString("SettingsEarthworkDensityStateLegend_Key", resourceCulture);
            }
        }

        internal static string SettingsEarthworkDensityStateLegend_Name {
            get {
                return ResourceManager.GetString("SettingsEarthworkDensityStateLegend_Name", resourceCulture);
            }
        }

        internal static string SettingsEarthworkStatistics_Desc {
            get {
                return ResourceManager.GetString("SettingsEarthworkStatistics_Desc", resourceCulture);
            }
        }

        internal static string SettingsEarthworkStatistics_Key {
            get {
                return ResourceManager.GetString("SettingsEarthworkStatistics_Key", resourceCulture);
            }
        }

        internal static string SettingsEarthworkStatistics_Name {
            get {
                return ResourceManager.GetString("SettingsEarthworkStatistics_Name", resourceCulture);
            }
        }

        internal static string SettingsIncludeCost_Desc {
            get {
                return ResourceManager.GetString("SettingsIncludeCost_Desc", resourceCulture);
            }
        }

        internal static string SettingsIncludeCost_Key {
            get {
                return ResourceManager.GetString("SettingsIncludeCost_Key", resourceCulture);
            }
        }

        internal static string SettingsIncludeCost_Name {
            get {
                return ResourceManager.GetString("SettingsIncludeCost_Name", resourceCulture);
            }
        }

        internal static string SettingsIndividualSiteDetail_Desc {
            get {
                return ResourceManager.GetString("SettingsIndividualSiteDetail_Desc", resourceCulture);
            }
        }

        internal static string SettingsIndividualSiteDetail_Key {
            get {
                return ResourceManager.GetString("SettingsIndividualSiteDetail_Key", resourceCulture);
            }
        }

        internal static string SettingsIndividualSiteDetail_Name {
            get {
                return ResourceManager.GetString("SettingsIndividualSiteDetail_Name", resourceCulture);
            }
        }

        internal static string SettingsIndividualSiteRegions_Desc {
            get {
                return ResourceManager.GetString("SettingsIndividualSiteRegions_Desc", resourceCulture);
            }
        }

        internal static string SettingsIndividualSiteRegions_Key {
            get {
                return ResourceManager.GetString("SettingsIndividualSiteRegions_Key", resourceCulture);
            }
        }

        internal static string SettingsIndividualSiteRegions_Name {
            get {
                return ResourceManager.GetString("SettingsIndividualSiteRegions_Name", resourceCulture);
            }
        }

        internal static string SettingsMaterialProperties_Desc {
            get {
                return ResourceManager.GetString("SettingsMaterialProperties_Desc", resourceCulture);
            }
        }

        internal static string SettingsMaterialProperties_Key {
            get {
                return ResourceManager.GetString("SettingsMaterialProperties_Key", resourceCulture);
            }
        }

        internal static string SettingsMaterialProperties_Name {
            get {
                return ResourceManager.GetString("SettingsMaterialProperties_Name", resourceCulture);
            }
        }

        internal static string SettingsReportTitle_Desc {
            get {
                return ResourceManager.GetString("SettingsReportTitle_Desc", resourceCulture);
            }
        }

        internal static string SettingsReportTitle_Key {
            get {
                return ResourceManager.GetString("SettingsReportTitle_Key", resourceCulture);
            }
        }

        internal static string SettingsReportTitle_Name {
            get {
                return ResourceManager.GetString("SettingsReportTitle_Name", resourceCulture);
            }
        }

        internal static string SettingsSaveDifferenceModel_Desc {
            get {
                return ResourceManager.GetString("SettingsSaveDifferenceModel_Desc", resourceCulture);
            }
        }

        internal static string SettingsSaveDifferenceModel_Key {
            get {
                return ResourceManager.GetString("SettingsSaveDifferenceModel_Key", resourceCulture);
            }
        }

        internal static string SettingsSaveDifferenceModel_Name {
            get {
                return ResourceManager.GetString("SettingsSaveDifferenceModel_Name", resourceCulture);
            }
        }

        /// <summary>
        /// Only a _Key entry is read for this stem; there is no _Name or _Desc property for it
        /// here.
        /// </summary>
        internal static string SettingsStyle_Key {
            get {
                return ResourceManager.GetString("SettingsStyle_Key", resourceCulture);
            }
        }

        internal static string SettingsSurfaceNames_Desc {
            get {
                return ResourceManager.GetString("SettingsSurfaceNames_Desc", resourceCulture);
            }
        }

        internal static string SettingsSurfaceNames_Key {
            get {
                return ResourceManager.GetString("SettingsSurfaceNames_Key", resourceCulture);
            }
        }

        internal static string SettingsSurfaceNames_Name {
            get {
                return ResourceManager.GetString("SettingsSurfaceNames_Name", resourceCulture);
            }
        }

        /// <summary>
        /// Like SettingsStyle, this stem has only its _Key read here.
        /// </summary>
        internal static string SettingsTopsoilDensityStateLegend_Key {
            get {
                return ResourceManager.GetString("SettingsTopsoilDensityStateLegend_Key", resourceCulture);
            }
        }

        internal static string SettingsTopsoilMaterialProperties_Desc {
            get {
                return ResourceManager.GetString("SettingsTopsoilMaterialProperties_Desc", resourceCulture);
            }
        }

        internal static string SettingsTopsoilMaterialProperties_Key {
            get {
                return ResourceManager.GetString("SettingsTopsoilMaterialProperties_Key", resourceCulture);
            }
        }

        internal static string SettingsTopsoilMaterialProperties_Name {
            get {
                return ResourceManager.GetString("SettingsTopsoilMaterialProperties_Name", resourceCulture);
            }
        }

        internal static string SettingsVolumeDeterminations_Desc {
            get {
                return ResourceManager.GetString("SettingsVolumeDeterminations_Desc", resourceCulture);
            }
        }

        internal static string SettingsVolumeDeterminations_Key {
            get {
                return ResourceManager.GetString("SettingsVolumeDeterminations_Key", resourceCulture);
            }
        }

        internal static string SettingsVolumeDeterminations_Name {
            get {
                return ResourceManager.GetString("SettingsVolumeDeterminations_Name", resourceCulture);
            }
        }

        internal static string TakeoffReport_ContdSuffix {
            get {
                return ResourceManager.GetString("TakeoffReport_ContdSuffix", resourceCulture);
            }
        }

        /// <summary>
        /// The report's description and name are looked up on each read like the rest. A caller
        /// that keeps the returned text keeps the culture of that read.
        /// </summary>
        internal static string TakeoffReport_Description {
            get {
                return ResourceManager.GetString("TakeoffReport_Description", resourceCulture);
            }
        }

        internal static string TakeoffReport_Name {
            get {
                return ResourceManager.GetString("TakeoffReport_Name", resourceCulture);
            }
        }

        internal static string TakeoffReport_SiteImprovementOrSubgradeChangeSiteImprovementContd {
            get {
                return ResourceManager.GetString("TakeoffReport_SiteImprovementOrSubgradeChangeSiteImprovementContd", resourceCulture);
            }
        }

        internal static string TakeoffReport_SiteImprovementOrSubgradeContd {
            get {
                return ResourceManager.GetString("TakeoffReport_SiteImprovementOrSubgradeContd", resourceCulture);
            }
        }

        /// <summary>
        /// The key spells Shortname as one word. The literal, not the property name, is what must
        /// match the table.
        /// </summary>
        internal static string TakeoffReport_TableCompleteColumnShortname {
            get {
                return ResourceManager.GetString("TakeoffReport_TableCompleteColumnShortname", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Created_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Created_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Date_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Date_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Overlap_Info {
            get {
                return ResourceManager.GetString("Takeoff_Report_Overlap_Info", resourceCulture);
            }
        }

        /// <summary>
        /// Each numbered label is its own key, so a fourth would need its own table entry and
        /// property.
        /// </summary>
        internal static string Takeoff_Report_Project_Comment_1_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Comment_1_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Comment_2_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Comment_2_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Comment_3_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Comment_3_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Description_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Description_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Name_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Name_Label", resourceCulture);
            }
        }

        /// <summary>
        /// Area and length each have a total label and a units label. Volume has only the units
        /// entry here.
        /// </summary>
        internal static string Takeoff_Report_Project_Total_Area_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Total_Area_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Total_Area_Units_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Total_Area_Units_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Total_Length_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Total_Length_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Total_Length_Units_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Total_Length_Units_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Project_Total_Volume_Units_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Project_Total_Volume_Units_Label", resourceCulture);
            }
        }

        internal static string Takeoff_Report_Time_Label {
            get {
                return ResourceManager.GetString("Takeoff_Report_Time_Label", resourceCulture);
            }
        }

        /// <summary>
        /// XML_COMMENT and the XSLT labels are read the same way as display text, so their values
        /// also depend on the culture the lookup uses.
        /// </summary>
        internal static string XML_COMMENT {
            get {
                return ResourceManager.GetString("XML_COMMENT", resourceCulture);
            }
        }

        internal static string XSLT_File_Path_Label {
            get {
                return ResourceManager.GetString("XSLT_File_Path_Label", resourceCulture);
            }
        }

        internal static string XSLT_Project_Label {
            get {
                return ResourceManager.GetString("XSLT_Project_Label", resourceCulture);
            }
        }
    }
}
