namespace Takeoff.UI
{
    internal partial class StringTable
    {
        internal static string CreateStoredCrossSectionsCADDrawings_ToolTip_Title {
            get {
                return ResourceManager.GetString("CreateStoredCrossSectionsCADDrawings_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_AlreadyExist {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_AlreadyExist", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_ChartType_0 {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_ChartType_0", resourceCulture);
            }
        }

        internal static string CreateXSectionCadDrawings_ChartType_1 {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_ChartType_1", resourceCulture);
            }
        }

        internal static string CreateXSectionCadDrawings_ChartType_2 {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_ChartType_2", resourceCulture);
            }
        }

        internal static string CreateXSectionCadDrawings_ConfirmStationLocation {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_ConfirmStationLocation", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_DuplicateLayer {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_DuplicateLayer", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_EnterValue {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_EnterValue", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_NoCrossSectionLines {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_NoCrossSectionLines", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_NoGridTextFound {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_NoGridTextFound", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_NoItemsSelected {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_NoItemsSelected", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_NoStationValue {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_NoStationValue", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_NotEnoughLineGridData {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_NotEnoughLineGridData", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_NotEnoughTextGridData {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_NotEnoughTextGridData", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_PlanView {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_PlanView", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_StationNotValid {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_StationNotValid", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_Updated {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_Updated", resourceCulture);
            }
        }
        
        internal static string CreateXSectionCadDrawings_VerifyGridTextDistance {
            get {
                return ResourceManager.GetString("CreateXSectionCadDrawings_VerifyGridTextDistance", resourceCulture);
            }
        }

        internal static string DefineAreasOfInterest_Caption {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest_Caption", resourceCulture);
            }
        }
        
        internal static string DefineAreasOfInterest_CommandName {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest_CommandName", resourceCulture);
            }
        }
        
        internal static string DefineAreasOfInterest_ToolTip_Text {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string DefineAreasOfInterest_ToolTip_Title {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest_ToolTip_Title", resourceCulture);
            }
        }

        internal static string DefineAreasOfInterest2_Boundary {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest2_Boundary", resourceCulture);
            }
        }
        
        internal static string DefineAreasOfInterest2_Created {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest2_Created", resourceCulture);
            }
        }

        internal static string DefineAreasOfInterest2_Located {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest2_Located", resourceCulture);
            }
        }
        
        internal static string DefineAreasOfInterest2_Select {
            get {
                return ResourceManager.GetString("DefineAreasOfInterest2_Select", resourceCulture);
            }
        }
        
        internal static string DefineStrata_Caption {
            get {
                return ResourceManager.GetString("DefineStrata_Caption", resourceCulture);
            }
        }
        
        internal static string DefineStrata_CommandName {
            get {
                return ResourceManager.GetString("DefineStrata_CommandName", resourceCulture);
            }
        }
        
        internal static string DefineStrata_NoMaterialsDefined {
            get {
                return ResourceManager.GetString("DefineStrata_NoMaterialsDefined", resourceCulture);
            }
        }
        
        internal static string DefineStrata_NoSurfaceGround {
            get {
                return ResourceManager.GetString("DefineStrata_NoSurfaceGround", resourceCulture);
            }
        }
        
        internal static string DefineStrata_ToolTip_Text {
            get {
                return ResourceManager.GetString("DefineStrata_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string DefineStrata_ToolTip_Title {
            get {
                return ResourceManager.GetString("DefineStrata_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string DefineStrata_Undefined {
            get {
                return ResourceManager.GetString("DefineStrata_Undefined", resourceCulture);
            }
        }

        internal static string DefineTopsoilStrippingAreas_Caption {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_Caption", resourceCulture);
            }
        }
        
        internal static string DefineTopsoilStrippingAreas_CommandName {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_CommandName", resourceCulture);
            }
        }

        internal static string DefineTopsoilStrippingAreas_None {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_None", resourceCulture);
            }
        }
        
        internal static string DefineTopsoilStrippingAreas_NoStrata {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_NoStrata", resourceCulture);
            }
        }
        
        internal static string DefineTopsoilStrippingAreas_ShortCaption {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_ShortCaption", resourceCulture);
            }
        }

        internal static string DefineTopsoilStrippingAreas_Strata {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_Strata", resourceCulture);
            }
        }
        
        internal static string DefineTopsoilStrippingAreas_ToolTip_Text {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string DefineTopsoilStrippingAreas_ToolTip_Title {
            get {
                return ResourceManager.GetString("DefineTopsoilStrippingAreas_ToolTip_Title", resourceCulture);
            }
        }

        internal static string Design_Layer_Surface_Name {
            get {
                return ResourceManager.GetString("Design_Layer_Surface_Name", resourceCulture);
            }
        }

        internal static string EdgePropertiesDlg_EdgeMaxSpacing {
            get {
                return ResourceManager.GetString("EdgePropertiesDlg_EdgeMaxSpacing", resourceCulture);
            }
        }
        
        internal static string EditBoringLog_Caption {
            get {
                return ResourceManager.GetString("EditBoringLog_Caption", resourceCulture);
            }
        }
        
        internal static string EditBoringLog_CommandName {
            get {
                return ResourceManager.GetString("EditBoringLog_CommandName", resourceCulture);
            }
        }

        internal static string EditBoringLog_NoObjectSelected {
            get {
                return ResourceManager.GetString("EditBoringLog_NoObjectSelected", resourceCulture);
            }
        }
        
        internal static string EditBoringLog_NotBoringLog {
            get {
                return ResourceManager.GetString("EditBoringLog_NotBoringLog", resourceCulture);
            }
        }
        
        internal static string EditBoringLog_ToolTip_Text {
            get {
                return ResourceManager.GetString("EditBoringLog_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string EditBoringLog_ToolTip_Title {
            get {
                return ResourceManager.GetString("EditBoringLog_ToolTip_Title", resourceCulture);
            }
        }

        internal static string EditBoringLog_Updated {
            get {
                return ResourceManager.GetString("EditBoringLog_Updated", resourceCulture);
            }
        }
        
        internal static string Elevate_NoElevation {
            get {
                return ResourceManager.GetString("Elevate_NoElevation", resourceCulture);
            }
        }
        
        internal static string Elevate_NoInterval {
            get {
                return ResourceManager.GetString("Elevate_NoInterval", resourceCulture);
            }
        }
        
        internal static string ElevateContour_Caption {
            get {
                return ResourceManager.GetString("ElevateContour_Caption", resourceCulture);
            }
        }
        
        internal static string ElevateContour_CommandName {
            get {
                return ResourceManager.GetString("ElevateContour_CommandName", resourceCulture);
            }
        }
        
        internal static string ElevateContour_Decrement {
            get {
                return ResourceManager.GetString("ElevateContour_Decrement", resourceCulture);
            }
        }
        
        internal static string ElevateContour_ElevatedContours {
            get {
                return ResourceManager.GetString("ElevateContour_ElevatedContours", resourceCulture);
            }
        }
        
        internal static string ElevateContour_Increment {
            get {
                return ResourceManager.GetString("ElevateContour_Increment", resourceCulture);
            }
        }
    }
}
