namespace Takeoff.Reports {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    
    
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class StringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal StringTable() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(d.l("", 57824), typeof(StringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string BoringLogReport_Description {
            get {
                return ResourceManager.GetString(d.l("", 61178), resourceCulture);
            }
        }
        
        internal static string BoringLogReport_Name {
            get {
                return ResourceManager.GetString(d.l("", 60500), resourceCulture);
            }
        }
        
        internal static string CreateXSectionGridSheets_Computing {
            get {
                return ResourceManager.GetString(d.l("", 59567), resourceCulture);
            }
        }
        
        internal static string CreateXSectionGridSheets_CreateCrossSection {
            get {
                return ResourceManager.GetString(d.l("", 63671), resourceCulture);
            }
        }
        
        internal static string Finished_Design_Surface_Name {
            get {
                return ResourceManager.GetString(d.l("", 62635), resourceCulture);
            }
        }
        
        internal static string MapTakeoffLayers_AccessViolation {
            get {
                return ResourceManager.GetString(d.l("", 57389), resourceCulture);
            }
        }
        
        internal static string MapTakeoffLayers_EarthenCategory {
            get {
                return ResourceManager.GetString(d.l("", 59590), resourceCulture);
            }
        }
        
        internal static string MapTakeoffLayers_EarthenSelectCategory {
            get {
                return ResourceManager.GetString(d.l("", 60309), resourceCulture);
            }
        }
        
        internal static string MapTakeoffLayers_InvalidTakeoffMapFile {
            get {
                return ResourceManager.GetString(d.l("", 58371), resourceCulture);
            }
        }
        
        internal static string MapTakeoffLayers_TakeoffMapFileNotDefined {
            get {
                return ResourceManager.GetString(d.l("", 62776), resourceCulture);
            }
        }
        
        internal static string MapTakeoffLayers_TakeoffMapFileNotFound {
            get {
                return ResourceManager.GetString(d.l("", 58088), resourceCulture);
            }
        }
        
        internal static string MaterialAndSiteImprovementReport_Area {
            get {
                return ResourceManager.GetString(d.l("", 58235), resourceCulture);
            }
        }
        
        internal static string MaterialAndSiteImprovementReport_Description {
            get {
                return ResourceManager.GetString(d.l("", 61273), resourceCulture);
            }
        }
        
        internal static string MaterialAndSiteImprovementReport_Length {
            get {
                return ResourceManager.GetString(d.l("", 63545), resourceCulture);
            }
        }
        
        internal static string MaterialAndSiteImprovementReport_Name {
            get {
                return ResourceManager.GetString(d.l("", 62156), resourceCulture);
            }
        }
        
        internal static string MaterialAndSiteImprovementReport_ProjectOrLibrary_Description {
            get {
                return ResourceManager.GetString(d.l("", 62612), resourceCulture);
            }
        }
        
        internal static string MaterialAndSiteImprovementReport_ProjectOrLibrary_Name {
            get {
                return ResourceManager.GetString(d.l("", 60584), resourceCulture);
            }
        }
        
        internal static string MaterialAndSiteImprovementReport_Volume {
            get {
                return ResourceManager.GetString(d.l("", 60395), resourceCulture);
            }
        }
        
        internal static string Original_Ground_Surface_Name {
            get {
                return ResourceManager.GetString(d.l("", 57809), resourceCulture);
            }
        }
        
        internal static string OverExcavation_Surface_Name {
            get {
                return ResourceManager.GetString(d.l("", 59932), resourceCulture);
            }
        }
        
        internal static string PadTextDlg_Number_Place {
            get {
                return ResourceManager.GetString(d.l("", 61601), resourceCulture);
            }
        }
        
        internal static string PadTextDlg_Number_PlaceNo {
            get {
                return ResourceManager.GetString(d.l("", 61143), resourceCulture);
            }
        }
        
        internal static string Subgrade_SurfaceReplacement_Name {
            get {
                return ResourceManager.GetString(d.l("", 61856), resourceCulture);
            }
        }
        
        internal static string Subgrade_SurfaceStripping_Name {
            get {
                return ResourceManager.GetString(d.l("", 60891), resourceCulture);
            }
        }
        
        internal static string Takeoff_Reports_MaterialAndSiteImprovementReport_ProjectOrLibrary_Library_Name {
            get {
                return ResourceManager.GetString(d.l("", 61590), resourceCulture);
            }
        }
        
        internal static string Takeoff_Reports_MaterialAndSiteImprovementReport_ProjectOrLibrary_Project_Name {
            get {
                return ResourceManager.GetString(d.l("", 58189), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_AddFlags {
            get {
                return ResourceManager.GetString(d.l("", 59268), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Borrow {
            get {
                return ResourceManager.GetString(d.l("", 60270), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Category_Design {
            get {
                return ResourceManager.GetString(d.l("", 57692), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Category_Existing {
            get {
                return ResourceManager.GetString(d.l("", 61328), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Category_Other {
            get {
                return ResourceManager.GetString(d.l("", 60126), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Category_Unknown {
            get {
                return ResourceManager.GetString(d.l("", 59301), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Category_Utilities {
            get {
                return ResourceManager.GetString(d.l("", 61381), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Classification {
            get {
                return ResourceManager.GetString(d.l("", 62323), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_ContributingAreas_Description {
            get {
                return ResourceManager.GetString(d.l("", 59043), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_ContributingAreas_Name {
            get {
                return ResourceManager.GetString(d.l("", 62620), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_DensityStateLegend_Description {
            get {
                return ResourceManager.GetString(d.l("", 62956), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_DensityStateLegend_Name {
            get {
                return ResourceManager.GetString(d.l("", 61225), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Description {
            get {
                return ResourceManager.GetString(d.l("", 61782), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_DesignSurfaceNotCreated {
            get {
                return ResourceManager.GetString(d.l("", 59403), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_EarthworkStatistics_Description {
            get {
                return ResourceManager.GetString(d.l("", 62200), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_EarthworkStatistics_Name {
            get {
                return ResourceManager.GetString(d.l("", 59080), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_EntireSite {
            get {
                return ResourceManager.GetString(d.l("", 59966), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_ExistingSurfaceNotCreated {
            get {
                return ResourceManager.GetString(d.l("", 60703), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Exposed {
            get {
                return ResourceManager.GetString(d.l("", 61962), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_File {
            get {
                return ResourceManager.GetString(d.l("", 58847), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_FlagWarning1 {
            get {
                return ResourceManager.GetString(d.l("", 59495), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_FlagWarning2 {
            get {
                return ResourceManager.GetString(d.l("", 62300), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_FlagWarning3 {
            get {
                return ResourceManager.GetString(d.l("", 60702), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Generating {
            get {
                return ResourceManager.GetString(d.l("", 59006), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Group_GeneralContent {
            get {
                return ResourceManager.GetString(d.l("", 62966), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Group_MassEarthworkAnalysis {
            get {
                return ResourceManager.GetString(d.l("", 61675), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Group_TopsoilHandling {
            get {
                return ResourceManager.GetString(d.l("", 59537), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IncludeAOIs_Description {
            get {
                return ResourceManager.GetString(d.l("", 63683), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IncludeAOIs_Name {
            get {
                return ResourceManager.GetString(d.l("", 62224), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IncludeCost_Description {
            get {
                return ResourceManager.GetString(d.l("", 62141), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IncludeCost_Name {
            get {
                return ResourceManager.GetString(d.l("", 60580), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IndividualSiteDetail_Description {
            get {
                return ResourceManager.GetString(d.l("", 59531), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IndividualSiteDetail_Name {
            get {
                return ResourceManager.GetString(d.l("", 60783), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IndividualSiteRegions_Description {
            get {
                return ResourceManager.GetString(d.l("", 62789), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_IndividualSiteRegions_Name {
            get {
                return ResourceManager.GetString(d.l("", 59697), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Isopach {
            get {
                return ResourceManager.GetString(d.l("", 62744), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_MainVolumes {
            get {
                return ResourceManager.GetString(d.l("", 61194), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_MaterialProperties_Description {
            get {
                return ResourceManager.GetString(d.l("", 58085), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_MaterialProperties_Name {
            get {
                return ResourceManager.GetString(d.l("", 60618), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Name {
            get {
                return ResourceManager.GetString(d.l("", 57470), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Native {
            get {
                return ResourceManager.GetString(d.l("", 63409), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_None {
            get {
                return ResourceManager.GetString(d.l("", 58876), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_OptimizationSurface {
            get {
                return ResourceManager.GetString(d.l("", 57953), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Overexcavate {
            get {
                return ResourceManager.GetString(d.l("", 57656), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Plan {
            get {
                return ResourceManager.GetString(d.l("", 57598), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Project {
            get {
                return ResourceManager.GetString(d.l("", 58174), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_ProjectNameNotFound {
            get {
                return ResourceManager.GetString(d.l("", 57658), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_RemainingArea {
            get {
                return ResourceManager.GetString(d.l("", 58730), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Replaced {
            get {
                return ResourceManager.GetString(d.l("", 57810), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_ReplacementOmitted {
            get {
                return ResourceManager.GetString(d.l("", 58873), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_ReportTitle_Description {
            get {
                return ResourceManager.GetString(d.l("", 60415), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_ReportTitle_Name {
            get {
                return ResourceManager.GetString(d.l("", 61591), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_SaveDifferenceModel_Description {
            get {
                return ResourceManager.GetString(d.l("", 57542), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_SaveDifferenceModel_Name {
            get {
                return ResourceManager.GetString(d.l("", 61833), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Slope {
            get {
                return ResourceManager.GetString(d.l("", 63467), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Strata {
            get {
                return ResourceManager.GetString(d.l("", 62208), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Stratum {
            get {
                return ResourceManager.GetString(d.l("", 58470), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Stripped {
            get {
                return ResourceManager.GetString(d.l("", 62927), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_StrippingOmitted {
            get {
                return ResourceManager.GetString(d.l("", 62236), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Style_Description {
            get {
                return ResourceManager.GetString(d.l("", 62502), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Style_Name {
            get {
                return ResourceManager.GetString(d.l("", 63090), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Subgrades {
            get {
                return ResourceManager.GetString(d.l("", 58842), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Surface {
            get {
                return ResourceManager.GetString(d.l("", 60088), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_SurfaceNames_Description {
            get {
                return ResourceManager.GetString(d.l("", 62844), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_SurfaceNames_Name {
            get {
                return ResourceManager.GetString(d.l("", 57858), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note1 {
            get {
                return ResourceManager.GetString(d.l("", 60624), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note2 {
            get {
                return ResourceManager.GetString(d.l("", 59222), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note3 {
            get {
                return ResourceManager.GetString(d.l("", 63679), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note4 {
            get {
                return ResourceManager.GetString(d.l("", 61678), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note5A {
            get {
                return ResourceManager.GetString(d.l("", 60109), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note5B {
            get {
                return ResourceManager.GetString(d.l("", 61157), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note5C {
            get {
                return ResourceManager.GetString(d.l("", 59673), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note6A {
            get {
                return ResourceManager.GetString(d.l("", 60872), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note6B {
            get {
                return ResourceManager.GetString(d.l("", 57955), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note6C {
            get {
                return ResourceManager.GetString(d.l("", 58147), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note6D {
            get {
                return ResourceManager.GetString(d.l("", 60571), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note6E {
            get {
                return ResourceManager.GetString(d.l("", 58591), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note7 {
            get {
                return ResourceManager.GetString(d.l("", 60447), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note8A {
            get {
                return ResourceManager.GetString(d.l("", 61142), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note8B {
            get {
                return ResourceManager.GetString(d.l("", 60229), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note8C {
            get {
                return ResourceManager.GetString(d.l("", 62740), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note8D {
            get {
                return ResourceManager.GetString(d.l("", 58553), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note8E {
            get {
                return ResourceManager.GetString(d.l("", 58186), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note9A {
            get {
                return ResourceManager.GetString(d.l("", 62653), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note9B {
            get {
                return ResourceManager.GetString(d.l("", 63487), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Topsoil_Note9C {
            get {
                return ResourceManager.GetString(d.l("", 60887), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilMaterialProperties_Description {
            get {
                return ResourceManager.GetString(d.l("", 61262), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilMaterialProperties_Name {
            get {
                return ResourceManager.GetString(d.l("", 60081), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilRemoval {
            get {
                return ResourceManager.GetString(d.l("", 60866), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilRemovalSurfaceNotCreated {
            get {
                return ResourceManager.GetString(d.l("", 61740), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilReplacement {
            get {
                return ResourceManager.GetString(d.l("", 58996), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilReplacementSurfaceNotCreated {
            get {
                return ResourceManager.GetString(d.l("", 61768), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilRichness_Unusable {
            get {
                return ResourceManager.GetString(d.l("", 59848), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_TopsoilRichness_Usable {
            get {
                return ResourceManager.GetString(d.l("", 61673), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Undefined {
            get {
                return ResourceManager.GetString(d.l("", 59516), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Unnamed {
            get {
                return ResourceManager.GetString(d.l("", 61476), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_UppermostStratum {
            get {
                return ResourceManager.GetString(d.l("", 60846), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Volume_Note6A {
            get {
                return ResourceManager.GetString(d.l("", 58418), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Volume_Note6B {
            get {
                return ResourceManager.GetString(d.l("", 58469), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_Volume_Note6C {
            get {
                return ResourceManager.GetString(d.l("", 63459), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_VolumeDeterminations_Description {
            get {
                return ResourceManager.GetString(d.l("", 59676), resourceCulture);
            }
        }
        
        internal static string TakeoffReport_VolumeDeterminations_Name {
            get {
                return ResourceManager.GetString(d.l("", 60438), resourceCulture);
            }
        }
        
        internal static string TakeoffReportCondensed_Description {
            get {
                return ResourceManager.GetString(d.l("", 58470), resourceCulture);
            }
        }
        
        internal static string TakeoffReportCondensed_Name {
            get {
                return ResourceManager.GetString(d.l("", 63274), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AOIBdys {
            get {
                return ResourceManager.GetString(d.l("", 60280), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AOITotals {
            get {
                return ResourceManager.GetString(d.l("", 58575), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Area {
            get {
                return ResourceManager.GetString(d.l("", 61739), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AreaInCut {
            get {
                return ResourceManager.GetString(d.l("", 59839), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AreaInFill {
            get {
                return ResourceManager.GetString(d.l("", 58856), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AreaOfInterest {
            get {
                return ResourceManager.GetString(d.l("", 63480), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Areas {
            get {
                return ResourceManager.GetString(d.l("", 57613), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AreasHeader {
            get {
                return ResourceManager.GetString(d.l("", 57454), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AreaSheetName {
            get {
                return ResourceManager.GetString(d.l("", 60662), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AreaSiteImprovements {
            get {
                return ResourceManager.GetString(d.l("", 59697), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AverageCut {
            get {
                return ResourceManager.GetString(d.l("", 61617), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_AverageFill {
            get {
                return ResourceManager.GetString(d.l("", 61479), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankCutAvailable {
            get {
                return ResourceManager.GetString(d.l("", 61937), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankExcessDeficit {
            get {
                return ResourceManager.GetString(d.l("", 60892), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankExcessRequired {
            get {
                return ResourceManager.GetString(d.l("", 62221), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankFillContribution {
            get {
                return ResourceManager.GetString(d.l("", 59808), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankFillRequired {
            get {
                return ResourceManager.GetString(d.l("", 58618), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankReplacementContribution {
            get {
                return ResourceManager.GetString(d.l("", 61383), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankReplacementRequired {
            get {
                return ResourceManager.GetString(d.l("", 60828), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankStrippingAvailable {
            get {
                return ResourceManager.GetString(d.l("", 58345), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BankVolume {
            get {
                return ResourceManager.GetString(d.l("", 59739), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BidPrice {
            get {
                return ResourceManager.GetString(d.l("", 58967), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BidPriceSummary {
            get {
                return ResourceManager.GetString(d.l("", 62426), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BidPriceSummarySheetName {
            get {
                return ResourceManager.GetString(d.l("", 60131), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BidUnitPrice {
            get {
                return ResourceManager.GetString(d.l("", 58464), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Borrowed {
            get {
                return ResourceManager.GetString(d.l("", 57517), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_BorrowPitVolume {
            get {
                return ResourceManager.GetString(d.l("", 59104), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Circumstance {
            get {
                return ResourceManager.GetString(d.l("", 58534), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ContributingArea {
            get {
                return ResourceManager.GetString(d.l("", 61823), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Count {
            get {
                return ResourceManager.GetString(d.l("", 61960), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_CountImprovements {
            get {
                return ResourceManager.GetString(d.l("", 57747), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_CountImprovementsSheetName {
            get {
                return ResourceManager.GetString(d.l("", 62408), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Coverage {
            get {
                return ResourceManager.GetString(d.l("", 59320), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_CrossSectionalArea {
            get {
                return ResourceManager.GetString(d.l("", 59393), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Cut {
            get {
                return ResourceManager.GetString(d.l("", 59320), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_CutFillDepthsHeights {
            get {
                return ResourceManager.GetString(d.l("", 63019), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_CutFillHeader {
            get {
                return ResourceManager.GetString(d.l("", 62752), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_CutFillRatio {
            get {
                return ResourceManager.GetString(d.l("", 58344), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_DeficitBankVolume {
            get {
                return ResourceManager.GetString(d.l("", 63400), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_DensityVariationPercentages {
            get {
                return ResourceManager.GetString(d.l("", 60164), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Description {
            get {
                return ResourceManager.GetString(d.l("", 58033), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_DesignatedTopsoilMaterialProperties {
            get {
                return ResourceManager.GetString(d.l("", 60101), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Each {
            get {
                return ResourceManager.GetString(d.l("", 58089), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_EarthenMaterialProperties {
            get {
                return ResourceManager.GetString(d.l("", 57816), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_EarthenMaterials {
            get {
                return ResourceManager.GetString(d.l("", 61447), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_EarthenVolumnSummations {
            get {
                return ResourceManager.GetString(d.l("", 57539), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ExcessBankVolume {
            get {
                return ResourceManager.GetString(d.l("", 62923), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ExcessDeficit {
            get {
                return ResourceManager.GetString(d.l("", 61380), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ExcessTopsoilEarthFill {
            get {
                return ResourceManager.GetString(d.l("", 61075), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ExisingImprovementDemolition {
            get {
                return ResourceManager.GetString(d.l("", 59627), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ExisingImprovementDemolitionDataOnly {
            get {
                return ResourceManager.GetString(d.l("", 60010), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ExisingInGroundImprovementDemolition {
            get {
                return ResourceManager.GetString(d.l("", 57484), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ExistingSiteImprovement {
            get {
                return ResourceManager.GetString(d.l("", 63294), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Fill {
            get {
                return ResourceManager.GetString(d.l("", 63469), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_FinishedDesignClassification {
            get {
                return ResourceManager.GetString(d.l("", 59575), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_FinishedDesignSurface {
            get {
                return ResourceManager.GetString(d.l("", 58464), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_HandlingSummary {
            get {
                return ResourceManager.GetString(d.l("", 59185), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_HaulingBulkage {
            get {
                return ResourceManager.GetString(d.l("", 62325), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_HaulingCompaction {
            get {
                return ResourceManager.GetString(d.l("", 61651), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Indeterminable {
            get {
                return ResourceManager.GetString(d.l("", 58053), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_InPlaceFullyCompactedDensity {
            get {
                return ResourceManager.GetString(d.l("", 61278), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_InSituBankDensity {
            get {
                return ResourceManager.GetString(d.l("", 61855), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_InSituStrippingAvailable {
            get {
                return ResourceManager.GetString(d.l("", 61513), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Length {
            get {
                return ResourceManager.GetString(d.l("", 60748), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LengthImprovements {
            get {
                return ResourceManager.GetString(d.l("", 62521), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LengthSheetName {
            get {
                return ResourceManager.GetString(d.l("", 57743), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LengthWithCrossSectionalAreaImprovements {
            get {
                return ResourceManager.GetString(d.l("", 60102), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LengthWithCrossSectionalSheetName {
            get {
                return ResourceManager.GetString(d.l("", 58513), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LooseHaulage {
            get {
                return ResourceManager.GetString(d.l("", 63460), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LooseHaulageBorrowVolume {
            get {
                return ResourceManager.GetString(d.l("", 62468), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LooseHaulageDensity {
            get {
                return ResourceManager.GetString(d.l("", 63269), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LooseHaulageStockpile {
            get {
                return ResourceManager.GetString(d.l("", 57852), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LooseHaulageWasteVolume {
            get {
                return ResourceManager.GetString(d.l("", 63119), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_LooseWasteBorrow {
            get {
                return ResourceManager.GetString(d.l("", 59639), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Mass_Earthwork_Analysis_Header2 {
            get {
                return ResourceManager.GetString(d.l("", 62614), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Mass_Earthwork_Analysis_Header3 {
            get {
                return ResourceManager.GetString(d.l("", 63488), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MassEarthworkAnalysis {
            get {
                return ResourceManager.GetString(d.l("", 61018), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MassEarthworkStatistics {
            get {
                return ResourceManager.GetString(d.l("", 58654), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MassEarthworkSummary {
            get {
                return ResourceManager.GetString(d.l("", 62692), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MassEathworkStatistics {
            get {
                return ResourceManager.GetString(d.l("", 59278), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialCategoryName {
            get {
                return ResourceManager.GetString(d.l("", 60000), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialCostSummarySheetName {
            get {
                return ResourceManager.GetString(d.l("", 63364), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialLayer {
            get {
                return ResourceManager.GetString(d.l("", 59071), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialProcurementCostSummary {
            get {
                return ResourceManager.GetString(d.l("", 62032), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialProcurementCostSummaryBySiteI {
            get {
                return ResourceManager.GetString(d.l("", 58308), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialThickness {
            get {
                return ResourceManager.GetString(d.l("", 61593), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialTotalsSheetName {
            get {
                return ResourceManager.GetString(d.l("", 59027), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaterialVolume {
            get {
                return ResourceManager.GetString(d.l("", 62724), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaxCut {
            get {
                return ResourceManager.GetString(d.l("", 59060), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_MaxFill {
            get {
                return ResourceManager.GetString(d.l("", 57978), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Name {
            get {
                return ResourceManager.GetString(d.l("", 59944), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_OriginalGroundClassification {
            get {
                return ResourceManager.GetString(d.l("", 58295), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_OriginalGroundSurface {
            get {
                return ResourceManager.GetString(d.l("", 58528), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_PlanimetricArea {
            get {
                return ResourceManager.GetString(d.l("", 61481), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_PlanimetricLength {
            get {
                return ResourceManager.GetString(d.l("", 60687), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ProcurementCost {
            get {
                return ResourceManager.GetString(d.l("", 59068), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_ProcurementUnitCost {
            get {
                return ResourceManager.GetString(d.l("", 59615), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_RichnessGrade {
            get {
                return ResourceManager.GetString(d.l("", 59644), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Shrinkage {
            get {
                return ResourceManager.GetString(d.l("", 58733), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SiteImprovementCategory {
            get {
                return ResourceManager.GetString(d.l("", 60120), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SiteImprovementName {
            get {
                return ResourceManager.GetString(d.l("", 58825), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SiteImprovementQuantities {
            get {
                return ResourceManager.GetString(d.l("", 57913), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SiteImprovment {
            get {
                return ResourceManager.GetString(d.l("", 61933), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SlopeLength {
            get {
                return ResourceManager.GetString(d.l("", 61245), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Stripped {
            get {
                return ResourceManager.GetString(d.l("", 60003), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SupplementalQuantity {
            get {
                return ResourceManager.GetString(d.l("", 57777), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SupplementalUnitConversionFactor {
            get {
                return ResourceManager.GetString(d.l("", 61626), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_SurfaceArea {
            get {
                return ResourceManager.GetString(d.l("", 60108), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TakeoffCategory {
            get {
                return ResourceManager.GetString(d.l("", 62573), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Thickness {
            get {
                return ResourceManager.GetString(d.l("", 61598), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilAreas {
            get {
                return ResourceManager.GetString(d.l("", 59245), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilBankDeficit {
            get {
                return ResourceManager.GetString(d.l("", 59862), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilBankExcess {
            get {
                return ResourceManager.GetString(d.l("", 58659), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilHandling {
            get {
                return ResourceManager.GetString(d.l("", 60499), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilLooseBorrow {
            get {
                return ResourceManager.GetString(d.l("", 62125), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilLooseWaste {
            get {
                return ResourceManager.GetString(d.l("", 60226), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilMaterial {
            get {
                return ResourceManager.GetString(d.l("", 57581), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilMaterialProperties {
            get {
                return ResourceManager.GetString(d.l("", 60088), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilStripping {
            get {
                return ResourceManager.GetString(d.l("", 61354), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilSummary {
            get {
                return ResourceManager.GetString(d.l("", 62939), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilSummaryDataOnly {
            get {
                return ResourceManager.GetString(d.l("", 63449), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilVolumeSummationsAOIHeader {
            get {
                return ResourceManager.GetString(d.l("", 61142), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TopsoilVolumeSummationsHeader {
            get {
                return ResourceManager.GetString(d.l("", 57956), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Total {
            get {
                return ResourceManager.GetString(d.l("", 61354), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_TotalAOIArea {
            get {
                return ResourceManager.GetString(d.l("", 59546), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_UnitCost {
            get {
                return ResourceManager.GetString(d.l("", 58284), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Volume {
            get {
                return ResourceManager.GetString(d.l("", 62653), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_VolumeSummationsHeader {
            get {
                return ResourceManager.GetString(d.l("", 62961), resourceCulture);
            }
        }
        
        internal static string TakeoffReportX_Wasted {
            get {
                return ResourceManager.GetString(d.l("", 62109), resourceCulture);
            }
        }
        
        internal static string TakeoffSurface_BuildSurfaces {
            get {
                return ResourceManager.GetString(d.l("", 61129), resourceCulture);
            }
        }
        
        internal static string TakeoffSurface_CreateSurface {
            get {
                return ResourceManager.GetString(d.l("", 62378), resourceCulture);
            }
        }
        
        internal static string Topsoil_SurfaceReplacement_Name {
            get {
                return ResourceManager.GetString(d.l("", 61834), resourceCulture);
            }
        }
        
        internal static string Topsoil_SurfaceStripping_Name {
            get {
                return ResourceManager.GetString(d.l("", 62817), resourceCulture);
            }
        }
    }
}
