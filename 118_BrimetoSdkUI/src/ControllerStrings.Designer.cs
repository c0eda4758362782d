namespace Brimeto.Sdk.UI {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class ControllerStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ControllerStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brimeto.Sdk.UI.ControllerStrings", typeof(ControllerStrings).Assembly);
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
        
        internal static string AlignmentNameComputer_ItemText {
            get {
                return ResourceManager.GetString("AlignmentNameComputer_ItemText", resourceCulture);
            }
        }
        
        internal static string ComboBoxEntityPicker_ToolTip {
            get {
                return ResourceManager.GetString("ComboBoxEntityPicker_ToolTip", resourceCulture);
            }
        }
        
        internal static string ComboBoxMaterialPicker_All {
            get {
                return ResourceManager.GetString("ComboBoxMaterialPicker_All", resourceCulture);
            }
        }
        
        internal static string ComboBoxMaterialPicker_All1 {
            get {
                return ResourceManager.GetString("ComboBoxMaterialPicker_All1", resourceCulture);
            }
        }
        
        internal static string ComboBoxMaterialPicker_Undefined {
            get {
                return ResourceManager.GetString("ComboBoxMaterialPicker_Undefined", resourceCulture);
            }
        }
        
        internal static string ComboBoxMaterialPicker_Undefined1 {
            get {
                return ResourceManager.GetString("ComboBoxMaterialPicker_Undefined1", resourceCulture);
            }
        }
        
        internal static string Control_ContextMenu_Clear {
            get {
                return ResourceManager.GetString("Control_ContextMenu_Clear", resourceCulture);
            }
        }
        
        internal static string CoordEdit_ParseFailed {
            get {
                return ResourceManager.GetString("CoordEdit_ParseFailed", resourceCulture);
            }
        }
        
        internal static string CoordinateEditor_NoImageInSearchWindowError {
            get {
                return ResourceManager.GetString("CoordinateEditor_NoImageInSearchWindowError", resourceCulture);
            }
        }
        
        internal static string CoordinateEditor_NoScanPointInSearchWindowError {
            get {
                return ResourceManager.GetString("CoordinateEditor_NoScanPointInSearchWindowError", resourceCulture);
            }
        }
        
        internal static string CoordinateScrollOffsetLabel {
            get {
                return ResourceManager.GetString("CoordinateScrollOffsetLabel", resourceCulture);
            }
        }
        
        internal static string CoordinateScrollStationLabel {
            get {
                return ResourceManager.GetString("CoordinateScrollStationLabel", resourceCulture);
            }
        }
        
        internal static string CoordScroll_Area_Label {
            get {
                return ResourceManager.GetString("CoordScroll_Area_Label", resourceCulture);
            }
        }
        
        internal static string CoordScroll_CutMaterial_Label {
            get {
                return ResourceManager.GetString("CoordScroll_CutMaterial_Label", resourceCulture);
            }
        }
        
        internal static string CoordScroll_DefaultSubgrade_Name {
            get {
                return ResourceManager.GetString("CoordScroll_DefaultSubgrade_Name", resourceCulture);
            }
        }
        
        internal static string CoordScroll_FillMaterial_Label {
            get {
                return ResourceManager.GetString("CoordScroll_FillMaterial_Label", resourceCulture);
            }
        }
        
        internal static string CoordScroll_UndefinedMaterial_Name {
            get {
                return ResourceManager.GetString("CoordScroll_UndefinedMaterial_Name", resourceCulture);
            }
        }
        
        internal static string DDComp_ItemText {
            get {
                return ResourceManager.GetString("DDComp_ItemText", resourceCulture);
            }
        }
        
        internal static string DistanceEdit_ValueRequired {
            get {
                return ResourceManager.GetString("DistanceEdit_ValueRequired", resourceCulture);
            }
        }
        
        internal static string DxDyComp_ItemText {
            get {
                return ResourceManager.GetString("DxDyComp_ItemText", resourceCulture);
            }
        }
        
        internal static string ElevationComputer_ItemText {
            get {
                return ResourceManager.GetString("ElevationComputer_ItemText", resourceCulture);
            }
        }
        
        internal static string EndArea_Computer_ItemText {
            get {
                return ResourceManager.GetString("EndArea_Computer_ItemText", resourceCulture);
            }
        }
        
        internal static string EntityPicker_ContextMenu_Select {
            get {
                return ResourceManager.GetString("EntityPicker_ContextMenu_Select", resourceCulture);
            }
        }
        
        internal static string EntityPicker_Name {
            get {
                return ResourceManager.GetString("EntityPicker_Name", resourceCulture);
            }
        }
        
        internal static string EntityPicker_ToolTip {
            get {
                return ResourceManager.GetString("EntityPicker_ToolTip", resourceCulture);
            }
        }
        
        internal static string FeatureCodeAttributeLabelVisibilityController_AllEnabled {
            get {
                return ResourceManager.GetString("FeatureCodeAttributeLabelVisibilityController_AllEnabled", resourceCulture);
            }
        }
        
        internal static string FeatureCodesEdit_FeatureCodesEdit_Copy {
            get {
                return ResourceManager.GetString("FeatureCodesEdit_FeatureCodesEdit_Copy", resourceCulture);
            }
        }
        
        internal static string FeatureCodesEdit_FeatureCodesEdit_Cut {
            get {
                return ResourceManager.GetString("FeatureCodesEdit_FeatureCodesEdit_Cut", resourceCulture);
            }
        }
        
        internal static string FeatureCodesEdit_FeatureCodesEdit_Paste {
            get {
                return ResourceManager.GetString("FeatureCodesEdit_FeatureCodesEdit_Paste", resourceCulture);
            }
        }
        
        internal static string FeatureCodesEdit_Name {
            get {
                return ResourceManager.GetString("FeatureCodesEdit_Name", resourceCulture);
            }
        }
        
        internal static string FeatureCodesEdit_ToolTip {
            get {
                return ResourceManager.GetString("FeatureCodesEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string FeatureDiffersFromAnObservationsFeatureCode {
            get {
                return ResourceManager.GetString("FeatureDiffersFromAnObservationsFeatureCode", resourceCulture);
            }
        }
        
        internal static string LineStyle_ShowAllLinesSolidWarning {
            get {
                return ResourceManager.GetString("LineStyle_ShowAllLinesSolidWarning", resourceCulture);
            }
        }
        
        internal static string LLComp_ItemText {
            get {
                return ResourceManager.GetString("LLComp_ItemText", resourceCulture);
            }
        }
        
        internal static string LLComp_Latitude {
            get {
                return ResourceManager.GetString("LLComp_Latitude", resourceCulture);
            }
        }
        
        internal static string LLComp_Longitude {
            get {
                return ResourceManager.GetString("LLComp_Longitude", resourceCulture);
            }
        }
        
        internal static string MSelect_Button {
            get {
                return ResourceManager.GetString("MSelect_Button", resourceCulture);
            }
        }
        
        internal static string MSelection_CMenuClear {
            get {
                return ResourceManager.GetString("MSelection_CMenuClear", resourceCulture);
            }
        }
        
        internal static string MSelection_CMenuUndo {
            get {
                return ResourceManager.GetString("MSelection_CMenuUndo", resourceCulture);
            }
        }
        
        internal static string MSelection_SelectedCount {
            get {
                return ResourceManager.GetString("MSelection_SelectedCount", resourceCulture);
            }
        }
        
        internal static string NameEdit_Name {
            get {
                return ResourceManager.GetString("NameEdit_Name", resourceCulture);
            }
        }
        
        internal static string NameEdit_ToolTip {
            get {
                return ResourceManager.GetString("NameEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string PositionComp_ItemText {
            get {
                return ResourceManager.GetString("PositionComp_ItemText", resourceCulture);
            }
        }
        
        internal static string RaptorComputer_ItemText {
            get {
                return ResourceManager.GetString("RaptorComputer_ItemText", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_InvalidResolution {
            get {
                return ResourceManager.GetString("ResolutionEdit_InvalidResolution", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_InvalidResolutionValue {
            get {
                return ResourceManager.GetString("ResolutionEdit_InvalidResolutionValue", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_Name {
            get {
                return ResourceManager.GetString("ResolutionEdit_Name", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_Resolution_Custom {
            get {
                return ResourceManager.GetString("ResolutionEdit_Resolution_Custom", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_Resolution_Full {
            get {
                return ResourceManager.GetString("ResolutionEdit_Resolution_Full", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_Resolution_Minimum {
            get {
                return ResourceManager.GetString("ResolutionEdit_Resolution_Minimum", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_Resolution_Optimal {
            get {
                return ResourceManager.GetString("ResolutionEdit_Resolution_Optimal", resourceCulture);
            }
        }
        
        internal static string ResolutionEdit_ToolTip {
            get {
                return ResourceManager.GetString("ResolutionEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string SelectionSetsEditController_SelectionSetsEditController_A_Selection_Set_with_the_same_name_already_exists_ {
            get {
                return ResourceManager.GetString("SelectionSetsEditController_SelectionSetsEditController_A_Selection_Set_with_the_same_name_already_exists_", resourceCulture);
            }
        }
        
        internal static string SelectionSetsEditController_SelectionSetsEditController_Allows_editing_membership_of_entities_to_selection_sets {
            get {
                return ResourceManager.GetString("SelectionSetsEditController_SelectionSetsEditController_Allows_editing_membership_of_entities_to_selection_sets", resourceCulture);
            }
        }
        
        internal static string SelectionSetsEditController_SelectionSetsEditController_Create_new_Selection_Set {
            get {
                return ResourceManager.GetString("SelectionSetsEditController_SelectionSetsEditController_Create_new_Selection_Set", resourceCulture);
            }
        }
        
        internal static string SelectionSetsEditController_SelectionSetsEditController_Create_Selection_Set {
            get {
                return ResourceManager.GetString("SelectionSetsEditController_SelectionSetsEditController_Create_Selection_Set", resourceCulture);
            }
        }
        
        internal static string SelectionSetsEditController_SelectionSetsEditController_Enter_name_for_Selection_Set_ {
            get {
                return ResourceManager.GetString("SelectionSetsEditController_SelectionSetsEditController_Enter_name_for_Selection_Set_", resourceCulture);
            }
        }
        
        internal static string SelectionSetsEditController_SelectionSetsEditController_Selection_Sets_Edit {
            get {
                return ResourceManager.GetString("SelectionSetsEditController_SelectionSetsEditController_Selection_Sets_Edit", resourceCulture);
            }
        }
        
        internal static string SelectionSetsEditController_Text__Varies_ {
            get {
                return ResourceManager.GetString("SelectionSetsEditController_Text__Varies_", resourceCulture);
            }
        }
        
        internal static string SlopeComputer_ItemText {
            get {
                return ResourceManager.GetString("SlopeComputer_ItemText", resourceCulture);
            }
        }
        
        internal static string StationOffsetComputer_ItemText {
            get {
                return ResourceManager.GetString("StationOffsetComputer_ItemText", resourceCulture);
            }
        }
        
        internal static string StreamingCoordinateEdit_CoordinatesStreamed {
            get {
                return ResourceManager.GetString("StreamingCoordinateEdit_CoordinatesStreamed", resourceCulture);
            }
        }
        
        internal static string StreamingCoordinateEdit_Name {
            get {
                return ResourceManager.GetString("StreamingCoordinateEdit_Name", resourceCulture);
            }
        }
        
        internal static string StreamingCoordinateEdit_StreamingText {
            get {
                return ResourceManager.GetString("StreamingCoordinateEdit_StreamingText", resourceCulture);
            }
        }
        
        internal static string StreamingCoordinateEdit_ToolTip {
            get {
                return ResourceManager.GetString("StreamingCoordinateEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string StylePickerController_NewStyle {
            get {
                return ResourceManager.GetString("StylePickerController_NewStyle", resourceCulture);
            }
        }
        
        internal static string SurfaceNameComputer_ItemText {
            get {
                return ResourceManager.GetString("SurfaceNameComputer_ItemText", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_AngularEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_AngularEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_AngularEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_AngularEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_BearingEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_BearingEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_BearingEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_BearingEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ComboBoxEntityPicker_NewObject {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ComboBoxEntityPicker_NewObject", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ComboBoxEntityPicker_None {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ComboBoxEntityPicker_None", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_CoordinateEdit_CoordinateDefinitionNeeded {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_CoordinateEdit_CoordinateDefinitionNeeded", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_CoordinateEdit_CoordinateDefinitionNotSupported {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_CoordinateEdit_CoordinateDefinitionNotSupported", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_CoordinateEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_CoordinateEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_CoordinateEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_CoordinateEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_DistanceEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_DistanceEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_DistanceEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_DistanceEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_DistanceEdit_ToolTip_NoView {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_DistanceEdit_ToolTip_NoView", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ElevationEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ElevationEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ElevationEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ElevationEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ElevationEdit_ToolTipWithAnchor {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ElevationEdit_ToolTipWithAnchor", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ErrorProvider_ValueGreaterThanMax {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ErrorProvider_ValueGreaterThanMax", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_ErrorProvider_ValueLessThanMin {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_ErrorProvider_ValueLessThanMin", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_FeatureCodesEdit_InvalidValue {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_FeatureCodesEdit_InvalidValue", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_HeightEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_HeightEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_Layer_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_Layer_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_Layer_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_Layer_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_LeftRight_Left {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_LeftRight_Left", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_LeftRight_Right {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_LeftRight_Right", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_LeftRightEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_LeftRightEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_LeftRightEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_LeftRightEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_LineStyle_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_LineStyle_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_LineStyle_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_LineStyle_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_MemberSelection_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_MemberSelection_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_MemberSelection_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_MemberSelection_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_OffsetEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_OffsetEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_OffsetEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_OffsetEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_SimplePlaneEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_SimplePlaneEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_SimplePlaneEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_SimplePlaneEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_SimplePLaneEdit_ToolTip_Scan {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_SimplePLaneEdit_ToolTip_Scan", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_StationEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_StationEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_StationEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_StationEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_TextStyle_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_TextStyle_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_TextStyle_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_TextStyle_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_BrimetoColor_MoreColors {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_BrimetoColor_MoreColors", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_BrimetoColor_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_BrimetoColor_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_BrimetoColor_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_BrimetoColor_ToolTip", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_VerticalAngleEdit_Name {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_VerticalAngleEdit_Name", resourceCulture);
            }
        }
        
        internal static string Brimeto_Vce_UI_Controls_VerticalAngleEdit_ToolTip {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_Controls_VerticalAngleEdit_ToolTip", resourceCulture);
            }
        }
        
        internal static string TypeConverterComboBoxEditController_TypeConverterComboBoxEditController_Lineweight_picker {
            get {
                return ResourceManager.GetString("TypeConverterComboBoxEditController_TypeConverterComboBoxEditController_Lineweight_picker", resourceCulture);
            }
        }
        
        internal static string TypeConverterComboBoxEditController_TypeConverterComboBoxEditController_The_lineweight_of_the_object {
            get {
                return ResourceManager.GetString("TypeConverterComboBoxEditController_TypeConverterComboBoxEditController_The_lineweight_of_the_object", resourceCulture);
            }
        }
        
        internal static string UnitsEdit_MaximumValueError {
            get {
                return ResourceManager.GetString("UnitsEdit_MaximumValueError", resourceCulture);
            }
        }
        
        internal static string UnitsEdit_MinimumValueError {
            get {
                return ResourceManager.GetString("UnitsEdit_MinimumValueError", resourceCulture);
            }
        }
        
        internal static string UpdateProjectVariable {
            get {
                return ResourceManager.GetString("UpdateProjectVariable", resourceCulture);
            }
        }
        
        internal static string WrapperHelper_AlternativeText {
            get {
                return ResourceManager.GetString("WrapperHelper_AlternativeText", resourceCulture);
            }
        }
    }
}
