namespace Takeoff.UI {
    internal partial class StringTable {
        
        internal static string ClipLines_OnlyPipesAreCurrentlySelected {
            get {
                return ResourceManager.GetString(d.l("", 62117), resourceCulture);
            }
        }
        
        internal static string ClipLines_SameLineUsed {
            get {
                return ResourceManager.GetString(d.l("", 63225), resourceCulture);
            }
        }
        
        internal static string ClipLines_SelectionUcsNotSupported {
            get {
                return ResourceManager.GetString(d.l("", 61481), resourceCulture);
            }
        }
        
        internal static string ClipLines_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("", 63497), resourceCulture);
            }
        }
        
        internal static string ClipLines_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 62650), resourceCulture);
            }
        }
        
        internal static string ClipLines_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 62978), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_Caption {
            get {
                return ResourceManager.GetString(d.l("", 59414), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_CenterOfMass {
            get {
                return ResourceManager.GetString(d.l("", 62867), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 62195), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_Cut {
            get {
                return ResourceManager.GetString(d.l("", 59600), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_CutArea {
            get {
                return ResourceManager.GetString(d.l("", 62079), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_CutVolume {
            get {
                return ResourceManager.GetString(d.l("", 57401), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_Difference {
            get {
                return ResourceManager.GetString(d.l("", 58303), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_Fill {
            get {
                return ResourceManager.GetString(d.l("", 58187), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_FillArea {
            get {
                return ResourceManager.GetString(d.l("", 63730), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_FillVolume {
            get {
                return ResourceManager.GetString(d.l("", 58638), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_NoCutFillMap {
            get {
                return ResourceManager.GetString(d.l("", 58616), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_NotClosed {
            get {
                return ResourceManager.GetString(d.l("", 61522), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("", 62146), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 63270), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 58914), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_VolumeNameLabel {
            get {
                return ResourceManager.GetString(d.l("", 59563), resourceCulture);
            }
        }
        
        internal static string ComputeRegionVolume_VolumesForArea {
            get {
                return ResourceManager.GetString(d.l("", 58232), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_Caption {
            get {
                return ResourceManager.GetString(d.l("", 62800), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 60427), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_NotFound {
            get {
                return ResourceManager.GetString(d.l("", 62866), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("", 57552), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 62232), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 63702), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_TotalThickness {
            get {
                return ResourceManager.GetString(d.l("", 57973), resourceCulture);
            }
        }
        
        internal static string ConfigureSubgradeAdjustments_Updated {
            get {
                return ResourceManager.GetString(d.l("", 60466), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_Caption {
            get {
                return ResourceManager.GetString(d.l("", 59685), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 63296), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_Created {
            get {
                return ResourceManager.GetString(d.l("", 62432), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_InvalidCoordinate {
            get {
                return ResourceManager.GetString(d.l("", 58835), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_NoCoordinate {
            get {
                return ResourceManager.GetString(d.l("", 57710), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_NoDepth {
            get {
                return ResourceManager.GetString(d.l("", 62093), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_NoElevation {
            get {
                return ResourceManager.GetString(d.l("", 63383), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_NoStrataDefined {
            get {
                return ResourceManager.GetString(d.l("", 60447), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 57974), resourceCulture);
            }
        }
        
        internal static string CreateBoringLog_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 62380), resourceCulture);
            }
        }
        
        internal static string CreateBoundaryBySiteImprovement_Caption {
            get {
                return ResourceManager.GetString(d.l("", 62232), resourceCulture);
            }
        }
        
        internal static string CreateBoundaryBySiteImprovement_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 62929), resourceCulture);
            }
        }
        
        internal static string CreateBoundaryBySiteImprovement_NotFound {
            get {
                return ResourceManager.GetString(d.l("", 63538), resourceCulture);
            }
        }
        
        internal static string CreateBoundaryBySiteImprovement_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("", 58741), resourceCulture);
            }
        }
        
        internal static string CreateBoundaryBySiteImprovement_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 59943), resourceCulture);
            }
        }
        
        internal static string CreateBoundaryBySiteImprovement_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 61573), resourceCulture);
            }
        }
        
        internal static string CreatePointsFromSpotElevations_Caption {
            get {
                return ResourceManager.GetString(d.l("", 62035), resourceCulture);
            }
        }
        
        internal static string CreatePointsFromSpotElevations_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 62536), resourceCulture);
            }
        }
        
        internal static string CreatePointsFromSpotElevations_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("", 59457), resourceCulture);
            }
        }
        
        internal static string CreatePointsFromSpotElevations_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 63576), resourceCulture);
            }
        }
        
        internal static string CreatePointsFromSpotElevations_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 62971), resourceCulture);
            }
        }
        
        internal static string CreateStoredCrossSectionsCADDrawings_Caption {
            get {
                return ResourceManager.GetString(d.l("", 63460), resourceCulture);
            }
        }
        
        internal static string CreateStoredCrossSectionsCADDrawings_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 61907), resourceCulture);
            }
        }
        
        internal static string CreateStoredCrossSectionsCADDrawings_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("", 63324), resourceCulture);
            }
        }
        
        internal static string CreateStoredCrossSectionsCADDrawings_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 62915), resourceCulture);
            }
        }
    }
}
