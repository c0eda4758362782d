namespace Brimeto.Sdk.UI
{
    internal partial class StringTable {
        
        internal static string CSDSystemAndZoneProperties_NoCoordinateSystem {
            get {
                return ResourceManager.GetString("CSDSystemAndZoneProperties_NoCoordinateSystem", resourceCulture);
            }
        }
        
        internal static string CSDSystemAndZoneProperties_NoDatum {
            get {
                return ResourceManager.GetString("CSDSystemAndZoneProperties_NoDatum", resourceCulture);
            }
        }
        
        internal static string CSDSystemAndZoneProperties_NoZone {
            get {
                return ResourceManager.GetString("CSDSystemAndZoneProperties_NoZone", resourceCulture);
            }
        }
        
        internal static string CuttingPlaneSlider_Error_EndBeforeStart {
            get {
                return ResourceManager.GetString("CuttingPlaneSlider_Error_EndBeforeStart", resourceCulture);
            }
        }
        
        internal static string CuttingPlaneSlider_Error_NoCurrent {
            get {
                return ResourceManager.GetString("CuttingPlaneSlider_Error_NoCurrent", resourceCulture);
            }
        }
        
        internal static string CuttingPlaneSlider_Error_NoEnd {
            get {
                return ResourceManager.GetString("CuttingPlaneSlider_Error_NoEnd", resourceCulture);
            }
        }
        
        internal static string CuttingPlaneSlider_Error_NoStart {
            get {
                return ResourceManager.GetString("CuttingPlaneSlider_Error_NoStart", resourceCulture);
            }
        }
        
        internal static string Delete_Execute_NumberOfDeletedObjects {
            get {
                return ResourceManager.GetString("Delete_Execute_NumberOfDeletedObjects", resourceCulture);
            }
        }
        
        internal static string Delete_Execute_Project_required_to_delete {
            get {
                return ResourceManager.GetString("Delete_Execute_Project_required_to_delete", resourceCulture);
            }
        }
        
        internal static string DepthZone_DepthZone {
            get {
                return ResourceManager.GetString("DepthZone_DepthZone", resourceCulture);
            }
        }
        
        internal static string DepthZone_EndingDepthGreaterThanNextZoneEndingDepth {
            get {
                return ResourceManager.GetString("DepthZone_EndingDepthGreaterThanNextZoneEndingDepth", resourceCulture);
            }
        }
        
        internal static string DepthZone_EndingDepthGreaterThanStartingDepth {
            get {
                return ResourceManager.GetString("DepthZone_EndingDepthGreaterThanStartingDepth", resourceCulture);
            }
        }
        
        internal static string DepthZone_ToString {
            get {
                return ResourceManager.GetString("DepthZone_ToString", resourceCulture);
            }
        }
        
        internal static string DepthZone_WidthGreaterThanZero {
            get {
                return ResourceManager.GetString("DepthZone_WidthGreaterThanZero", resourceCulture);
            }
        }
        
        internal static string DivideArea_Error_DivisionNotPossible {
            get {
                return ResourceManager.GetString("DivideArea_Error_DivisionNotPossible", resourceCulture);
            }
        }
        
        internal static string DivideArea_Label_Max {
            get {
                return ResourceManager.GetString("DivideArea_Label_Max", resourceCulture);
            }
        }
        
        internal static string DivideArea_Label_Min {
            get {
                return ResourceManager.GetString("DivideArea_Label_Min", resourceCulture);
            }
        }
        
        internal static string DivideArea_Label_Options_Amount {
            get {
                return ResourceManager.GetString("DivideArea_Label_Options_Amount", resourceCulture);
            }
        }
        
        internal static string DivideArea_Label_Options_Area {
            get {
                return ResourceManager.GetString("DivideArea_Label_Options_Area", resourceCulture);
            }
        }
        
        internal static string DivideArea_Label_Options_Distance {
            get {
                return ResourceManager.GetString("DivideArea_Label_Options_Distance", resourceCulture);
            }
        }
        
        internal static string DivideArea_Warning_DivisionOfRemainderNotPossible {
            get {
                return ResourceManager.GetString("DivideArea_Warning_DivisionOfRemainderNotPossible", resourceCulture);
            }
        }
        
        internal static string DriveThrugh_AutomaticFileNameFmt {
            get {
                return ResourceManager.GetString("DriveThrugh_AutomaticFileNameFmt", resourceCulture);
            }
        }
        
        internal static string DynamicCompactionQualityReportViewModel_SelectDynamicCompactionPlan {
            get {
                return ResourceManager.GetString("DynamicCompactionQualityReportViewModel_SelectDynamicCompactionPlan", resourceCulture);
            }
        }
        
        internal static string EarthworkData_MultipleMaterials {
            get {
                return ResourceManager.GetString("EarthworkData_MultipleMaterials", resourceCulture);
            }
        }
        
        internal static string EarthworkSummary {
            get {
                return ResourceManager.GetString("EarthworkSummary", resourceCulture);
            }
        }
        
        internal static string EarthworkSummary_FinalSurfaceDoesNotDefineValidArea {
            get {
                return ResourceManager.GetString("EarthworkSummary_FinalSurfaceDoesNotDefineValidArea", resourceCulture);
            }
        }
        
        internal static string EarthworkSummary_FinalSurfaceNotDefined {
            get {
                return ResourceManager.GetString("EarthworkSummary_FinalSurfaceNotDefined", resourceCulture);
            }
        }
        
        internal static string EarthworkSummary_InitialAndFinalSurfaceSame {
            get {
                return ResourceManager.GetString("EarthworkSummary_InitialAndFinalSurfaceSame", resourceCulture);
            }
        }
        
        internal static string EarthworkSummary_InitialSurfaceDoesNotDefineValidArea {
            get {
                return ResourceManager.GetString("EarthworkSummary_InitialSurfaceDoesNotDefineValidArea", resourceCulture);
            }
        }
        
        internal static string EarthworkSummary_InitialSurfaceNotDefined {
            get {
                return ResourceManager.GetString("EarthworkSummary_InitialSurfaceNotDefined", resourceCulture);
            }
        }
        
        internal static string EarthworkSummary_TheSurfaceDoesNotDefineValidArea {
            get {
                return ResourceManager.GetString("EarthworkSummary_TheSurfaceDoesNotDefineValidArea", resourceCulture);
            }
        }
        
        internal static string Editor_SaveChanges {
            get {
                return ResourceManager.GetString("Editor_SaveChanges", resourceCulture);
            }
        }
        
        internal static string Editor_SaveChangesCaption {
            get {
                return ResourceManager.GetString("Editor_SaveChangesCaption", resourceCulture);
            }
        }
        
        internal static string EditorOfItems_AreYouSureYouWantToLoseYourChanges {
            get {
                return ResourceManager.GetString("EditorOfItems_AreYouSureYouWantToLoseYourChanges", resourceCulture);
            }
        }
        
        internal static string EditorOfItems_FixErrorsCaption {
            get {
                return ResourceManager.GetString("EditorOfItems_FixErrorsCaption", resourceCulture);
            }
        }
        
        internal static string EditorOfItems_FixErrorsInNewItemBeforeSaving {
            get {
                return ResourceManager.GetString("EditorOfItems_FixErrorsInNewItemBeforeSaving", resourceCulture);
            }
        }
        
        internal static string EditorOfItems_FixErrorsInSelectedItem {
            get {
                return ResourceManager.GetString("EditorOfItems_FixErrorsInSelectedItem", resourceCulture);
            }
        }
        
        internal static string EditorOfItems_Item {
            get {
                return ResourceManager.GetString("EditorOfItems_Item", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_AnInvertPointIsRequiredToDefineTheShape {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_AnInvertPointIsRequiredToDefineTheShape", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_ApplyCustomShape {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_ApplyCustomShape", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_ApplyMaterials {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_ApplyMaterials", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_DefinedUserDefinedShapeWithLines {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_DefinedUserDefinedShapeWithLines", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_InternalRegionsMustBeOpen {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_InternalRegionsMustBeOpen", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_NewMaterial {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_NewMaterial", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_NoneMaterial {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_NoneMaterial", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_OuterRegionMustHaveAMaterial {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_OuterRegionMustHaveAMaterial", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_PickAPointWithinTheDefinedRegions {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_PickAPointWithinTheDefinedRegions", resourceCulture);
            }
        }
        
        internal static string EditUserDefinedShapeCommand_PickEntitiesToCreateSomeRegions {
            get {
                return ResourceManager.GetString("EditUserDefinedShapeCommand_PickEntitiesToCreateSomeRegions", resourceCulture);
            }
        }
    }
}
