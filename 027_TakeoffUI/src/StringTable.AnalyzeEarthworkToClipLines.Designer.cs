namespace Takeoff.UI {
    using System.Resources;
    
    
    internal partial class StringTable {
        
        internal static string AnalyzeEarthworkBalance_OffsiteNetWasteBankExcess {
            get {
                return ResourceManager.GetString(d.l("Analyze_Earthwork_Balance__Offsite_natural_soil_waste_bank__1", 61733), resourceCulture);
            }
        }
        
        internal static string AnalyzeEarthworkBalance_OffsiteWasteBankExcess {
            get {
                return ResourceManager.GetString(d.l("Analyze_Earthwork_Balance__Offsite_waste_bank__1", 58026), resourceCulture);
            }
        }
        
        internal static string AnalyzeEarthworkBalance_OffsiteWasteBankExcessStrata {
            get {
                return ResourceManager.GetString(d.l("Analyze_Earthwork_Balance__Offsite_waste_bank__1_strata", 58608), resourceCulture);
            }
        }
        
        internal static string AnalyzeEarthworkBalance_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("Earthwork_Balance", 59537), resourceCulture);
            }
        }
        
        internal static string AnalyzeEarthworkBalance_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("Analyze_whether_cut_volumes_are_adequate_to_fill_areas_or_excess_material_can", 59415), resourceCulture);
            }
        }
        
        internal static string AnalyzeEarthworkBalance_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("Analyze_Earthwork_Balance", 62719), resourceCulture);
            }
        }
        
        internal static string AnalyzeEarthworkBalance_Unnamed {
            get {
                return ResourceManager.GetString(d.l("Unnamed", 59650), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Add {
            get {
                return ResourceManager.GetString(d.l("Add", 59732), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_AOIAreaOverlap {
            get {
                return ResourceManager.GetString(d.l("Area_of_interest", 63199), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_AOIOverlap {
            get {
                return ResourceManager.GetString(d.l("Areas_of_interest", 57879), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Boundaries {
            get {
                return ResourceManager.GetString(d.l("Boundaries", 63653), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Create {
            get {
                return ResourceManager.GetString(d.l("Create", 62537), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Delete {
            get {
                return ResourceManager.GetString(d.l("Delete", 62518), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_DuplicateName {
            get {
                return ResourceManager.GetString(d.l("An_area_of_interest_with_the_same_name_new_line_already_exists", 61518), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_EnterName {
            get {
                return ResourceManager.GetString(d.l("Enter_the_name_of_the_area_of_interest", 59128), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_InList {
            get {
                return ResourceManager.GetString(d.l("_0_already_exists_in_the_list_", 59653), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_NoAreaOfInterestSelected {
            get {
                return ResourceManager.GetString(d.l("No_area_of_interest_selected", 58102), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_NoItemsSelected {
            get {
                return ResourceManager.GetString(d.l("No_items_selected", 61755), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_NotClosed {
            get {
                return ResourceManager.GetString(d.l("B", 61633), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_NotInList {
            get {
                return ResourceManager.GetString(d.l("_0_does_not_exist_in_the_list_", 60158), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_NotLine {
            get {
                return ResourceManager.GetString(d.l("Areas_of_interest_must_be_lines_new_line_Ignoring", 61683), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Remove {
            get {
                return ResourceManager.GetString(d.l("Remove", 57352), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Rename {
            get {
                return ResourceManager.GetString(d.l("Rename", 58796), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Renamed {
            get {
                return ResourceManager.GetString(d.l("Renamed", 60115), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Undo_AddRemoveLines {
            get {
                return ResourceManager.GetString(d.l("Update_area_of_interest", 63093), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Undo_Create {
            get {
                return ResourceManager.GetString(d.l("Create_area_of_interest", 62837), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Undo_Delete {
            get {
                return ResourceManager.GetString(d.l("Delete_area_of_interest", 58996), resourceCulture);
            }
        }
        
        internal static string AreasOfInterest_Undo_Rename {
            get {
                return ResourceManager.GetString(d.l("Area_of_interest", 63199), resourceCulture);
            }
        }
        
        internal static string BoringLog_Depth {
            get {
                return ResourceManager.GetString(d.l("Depth", 58362), resourceCulture);
            }
        }
        
        internal static string BoringLog_Depth_Caption {
            get {
                return ResourceManager.GetString(d.l("Depth_Caption", 58119), resourceCulture);
            }
        }
        
        internal static string BoringLog_Elevation {
            get {
                return ResourceManager.GetString(d.l("Elevatio", 61821), resourceCulture);
            }
        }
        
        internal static string BoringLog_Elevation_Caption {
            get {
                return ResourceManager.GetString(d.l("Elevation_Caption", 63025), resourceCulture);
            }
        }
        
        internal static string BoringLog_Material_Caption {
            get {
                return ResourceManager.GetString(d.l("Material_Caption", 57389), resourceCulture);
            }
        }
        
        internal static string BoringLog_ModelType_Caption {
            get {
                return ResourceManager.GetString(d.l("Model_Type_Caption", 60420), resourceCulture);
            }
        }
        
        internal static string BoringLog_Name_Caption {
            get {
                return ResourceManager.GetString(d.l("Utility_Caption", 63537), resourceCulture);
            }
        }
        
        internal static string BoringLog_Thickness_Caption {
            get {
                return ResourceManager.GetString(d.l("Thickness_Caption", 63183), resourceCulture);
            }
        }
        
        internal static string BoringLogSettings_EnterPositiveValue {
            get {
                return ResourceManager.GetString(d.l("Enter_a_positive_value", 63423), resourceCulture);
            }
        }
        
        internal static string BuildTakeoffSurfaces_Caption {
            get {
                return ResourceManager.GetString(d.l("Takeoff_Caption", 60449), resourceCulture);
            }
        }
        
        internal static string BuildTakeoffSurfaces_CommandName {
            get {
                return ResourceManager.GetString(d.l("Build_Takeoff_Suraces", 60817), resourceCulture);
            }
        }
        
        internal static string BuildTakeoffSurfaces_NoBoundariesWarning {
            get {
                return ResourceManager.GetString(d.l("No_area_selected", 59265), resourceCulture);
            }
        }
        
        internal static string BuildTakeoffSurfaces_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("Takeoff_Surfaces", 58463), resourceCulture);
            }
        }
        
        internal static string BuildTakeoffSurfaces_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("Build_surfaces_of_existing_ground_tops_of_and_bottoms_of_lifts_etc__inside_ar" +
                        "eas_of_interest", 63233), resourceCulture);
            }
        }
        
        internal static string BuildTakeoffSurfaces_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("Build_Takeoff_Surfaces", 62427), resourceCulture);
            }
        }
        
        internal static string CategorizeTakeoffLayers_Caption {
            get {
                return ResourceManager.GetString(d.l("Categorize_Takeoff_Layers_Caption", 60876), resourceCulture);
            }
        }
        
        internal static string CategorizeTakeoffLayers_CommandName {
            get {
                return ResourceManager.GetString(d.l("Categorize_Takeoff_Layers", 62421), resourceCulture);
            }
        }
        
        internal static string CategorizeTakeoffLayers_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("Layer_Category", 59775), resourceCulture);
            }
        }
        
        internal static string CategorizeTakeoffLayers_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("Assign_each_takeoff_layer_to_a_category__for_example__existing_ground__bottom" +
                        "s_of_proposed_lifts__new_bottoms", 61038), resourceCulture);
            }
        }
        
        internal static string CategorizeTakeoffLayers_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("Categorize_Takeoff_Layers", 60624), resourceCulture);
            }
        }
        
        internal static string ClipLines_BoundaryNotClosed {
            get {
                return ResourceManager.GetString(d.l("Ignoring_that_the_surface_boundary_is_not_closed", 59297), resourceCulture);
            }
        }
        
        internal static string ClipLines_BoundaryNotClosedNumber {
            get {
                return ResourceManager.GetString(d.l("Ignoring_that_the_boundary_of_surface_number_0_is_not_closed_new_line", 57694), resourceCulture);
            }
        }
        
        internal static string ClipLines_Broken {
            get {
                return ResourceManager.GetString(d.l("Broken", 59144), resourceCulture);
            }
        }
        
        internal static string ClipLines_Caption {
            get {
                return ResourceManager.GetString(d.l("Clip_lines_to_surface_boundary_caption", 61434), resourceCulture);
            }
        }
        
        internal static string ClipLines_Clipped {
            get {
                return ResourceManager.GetString(d.l("Clipped", 60240), resourceCulture);
            }
        }
        
        internal static string ClipLines_CommandName {
            get {
                return ResourceManager.GetString(d.l("Clip_Lines", 63361), resourceCulture);
            }
        }
        
        internal static string ClipLines_Deleted {
            get {
                return ResourceManager.GetString(d.l("Deleted", 59795), resourceCulture);
            }
        }
        
        internal static string ClipLines_LabelBoundaryBreak {
            get {
                return ResourceManager.GetString(d.l("Boundary_breaks", 58362), resourceCulture);
            }
        }
        
        internal static string ClipLines_LabelBoundaryClip {
            get {
                return ResourceManager.GetString(d.l("Boundary_clips", 62531), resourceCulture);
            }
        }
        
        internal static string ClipLines_LabelLinesBreak {
            get {
                return ResourceManager.GetString(d.l("Lines_broken", 61104), resourceCulture);
            }
        }
        
        internal static string ClipLines_LabelLinesClip {
            get {
                return ResourceManager.GetString(d.l("Lines_clipped", 60548), resourceCulture);
            }
        }
        
        internal static string ClipLines_NoClosedBoundary {
            get {
                return ResourceManager.GetString(d.l("No_closed_boundary_to_clip_to", 58238), resourceCulture);
            }
        }
        
        internal static string ClipLines_NoItemsSelected {
            get {
                return ResourceManager.GetString(d.l("No_items_selected", 62771), resourceCulture);
            }
        }
        
        internal static string ClipLines_NumberOfUtilityLinesIgnored {
            get {
                return ResourceManager.GetString(d.l("Ignoring_some_utility_lines_because_they_are_already_broken_and_clipped_", 63622), resourceCulture);
            }
        }
    }
}
