namespace Brimeto.Vce.UI.ScanningCommands {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class StringTable {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringTable() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brimeto.Vce.UI.ScanningCommands.Properties.Resources", typeof(StringTable).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AddToRegionCmd_Caption {
            get {
                return ResourceManager.GetString("AddToRegionCmd_Caption", resourceCulture);
            }
        }
        
        public static string AddToRegionCmd_CommandName {
            get {
                return ResourceManager.GetString("AddToRegionCmd_CommandName", resourceCulture);
            }
        }
        
        public static string AddToRegionCmd_ShortCaption {
            get {
                return ResourceManager.GetString("AddToRegionCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string AddToRegionCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("AddToRegionCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string AddToRegionCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("AddToRegionCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string AmbientNormalShadingCmd_Caption {
            get {
                return ResourceManager.GetString("AmbientNormalShadingCmd_Caption", resourceCulture);
            }
        }
        
        public static string AmbientNormalShadingCmd_CommandName {
            get {
                return ResourceManager.GetString("AmbientNormalShadingCmd_CommandName", resourceCulture);
            }
        }
        
        public static string AmbientNormalShadingCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("AmbientNormalShadingCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string AmbientNormalShadingCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("AmbientNormalShadingCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string AutomaticScanRegistrationCmd_Progress {
            get {
                return ResourceManager.GetString("AutomaticScanRegistrationCmd_Progress", resourceCulture);
            }
        }
        
        public static string AutomaticTab_tooltip {
            get {
                return ResourceManager.GetString("AutomaticTab_tooltip", resourceCulture);
            }
        }
        
        public static string BigPointSizeCmd_Caption {
            get {
                return ResourceManager.GetString("BigPointSizeCmd_Caption", resourceCulture);
            }
        }
        
        public static string BigPointSizeCmd_CommandName {
            get {
                return ResourceManager.GetString("BigPointSizeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string BigPointSizeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("BigPointSizeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string BigPointSizeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("BigPointSizeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string BlendedDisplayCmd_Caption {
            get {
                return ResourceManager.GetString("BlendedDisplayCmd_Caption", resourceCulture);
            }
        }
        
        public static string BlendedDisplayCmd_CommandName {
            get {
                return ResourceManager.GetString("BlendedDisplayCmd_CommandName", resourceCulture);
            }
        }
        
        public static string BlendedDisplayCmd_ShortCaption {
            get {
                return ResourceManager.GetString("BlendedDisplayCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string BlendedDisplayCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("BlendedDisplayCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string BlendedDisplayCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("BlendedDisplayCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ClipInCmd_Caption {
            get {
                return ResourceManager.GetString("ClipInCmd_Caption", resourceCulture);
            }
        }
        
        public static string ClipInCmd_CommandName {
            get {
                return ResourceManager.GetString("ClipInCmd_CommandName", resourceCulture);
            }
        }
        
        public static string ClipInCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("ClipInCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ClipInCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("ClipInCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ClipOutCmd_Caption {
            get {
                return ResourceManager.GetString("ClipOutCmd_Caption", resourceCulture);
            }
        }
        
        public static string ClipOutCmd_CommandName {
            get {
                return ResourceManager.GetString("ClipOutCmd_CommandName", resourceCulture);
            }
        }
        
        public static string ClipOutCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("ClipOutCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ClipOutCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("ClipOutCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ColorRegionCmd_Caption {
            get {
                return ResourceManager.GetString("ColorRegionCmd_Caption", resourceCulture);
            }
        }
        
        public static string ColorRegionCmd_CommandName {
            get {
                return ResourceManager.GetString("ColorRegionCmd_CommandName", resourceCulture);
            }
        }
        
        public static string ColorRegionCmd_ShortCaption {
            get {
                return ResourceManager.GetString("ColorRegionCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string ColorRegionCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("ColorRegionCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ColorRegionCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("ColorRegionCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ConvertToScanStation_ToolTip_Text {
            get {
                return ResourceManager.GetString("ConvertToScanStation_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ConvertToScanStation_ToolTip_Title {
            get {
                return ResourceManager.GetString("ConvertToScanStation_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string CreateCadFromScan_ShortCaption {
            get {
                return ResourceManager.GetString("CreateCadFromScan_ShortCaption", resourceCulture);
            }
        }
        
        public static string CreateCadFromScan_ToolTip_Text {
            get {
                return ResourceManager.GetString("CreateCadFromScan_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string CreateCadFromScan_ToolTip_Title {
            get {
                return ResourceManager.GetString("CreateCadFromScan_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string CreateRegionCmd_Caption {
            get {
                return ResourceManager.GetString("CreateRegionCmd_Caption", resourceCulture);
            }
        }
        
        public static string CreateRegionCmd_CommandName {
            get {
                return ResourceManager.GetString("CreateRegionCmd_CommandName", resourceCulture);
            }
        }
        
        public static string CreateRegionCmd_NewRegionName {
            get {
                return ResourceManager.GetString("CreateRegionCmd_NewRegionName", resourceCulture);
            }
        }
        
        public static string CreateRegionCmd_ShortCaption {
            get {
                return ResourceManager.GetString("CreateRegionCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string CreateRegionCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("CreateRegionCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string CreateRegionCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("CreateRegionCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ECognitionEngineExtractionCommand_CantOpen {
            get {
                return ResourceManager.GetString("ECognitionEngineExtractionCommand_CantOpen", resourceCulture);
            }
        }
        
        public static string ECognitionEngineExtractionCommand_OtherIsOpen {
            get {
                return ResourceManager.GetString("ECognitionEngineExtractionCommand_OtherIsOpen", resourceCulture);
            }
        }
        
        public static string EnhancedAmbientShadingCmd_Caption {
            get {
                return ResourceManager.GetString("EnhancedAmbientShadingCmd_Caption", resourceCulture);
            }
        }
        
        public static string EnhancedAmbientShadingCmd_CommandName {
            get {
                return ResourceManager.GetString("EnhancedAmbientShadingCmd_CommandName", resourceCulture);
            }
        }
        
        public static string EnhancedAmbientShadingCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("EnhancedAmbientShadingCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string EnhancedAmbientShadingCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("EnhancedAmbientShadingCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_AddNode {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_AddNode", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Apply {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Apply", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_AutoFit {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_AutoFit", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Confidence {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Confidence", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Continue {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Continue", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_DefineCurbNodes {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_DefineCurbNodes", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_DefineCurbPatter {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_DefineCurbPatter", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Draw {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Draw", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_EastWestDefinition {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_EastWestDefinition", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_EditTemplate {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_EditTemplate", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Extract {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Extract", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_ExtractionFailed {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_ExtractionFailed", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_ExtractionOptions {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_ExtractionOptions", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Manual {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Manual", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_MinConfidence {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_MinConfidence", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Node {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Node", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_PassPoints {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_PassPoints", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Point1 {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Point1", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Point2 {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Point2", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Reference {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Reference", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_RemoveNode {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_RemoveNode", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_SearchParameters {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_SearchParameters", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_SearchRange {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_SearchRange", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_Stop {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_Stop", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_SwitchDirection {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_SwitchDirection", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_SwitchMovingDirection {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_SwitchMovingDirection", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_TemplateDefinition {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_TemplateDefinition", resourceCulture);
            }
        }
        
        public static string ExtractCurbAndGutter_VerticalPlane {
            get {
                return ResourceManager.GetString("ExtractCurbAndGutter_VerticalPlane", resourceCulture);
            }
        }
        
        public static string Extraction_NoPointCloud {
            get {
                return ResourceManager.GetString("Extraction_NoPointCloud", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_AddPoints {
            get {
                return ResourceManager.GetString("ExtractLineCmd_AddPoints", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_AdjacentSearch {
            get {
                return ResourceManager.GetString("ExtractLineCmd_AdjacentSearch", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_AdvancedSettings {
            get {
                return ResourceManager.GetString("ExtractLineCmd_AdvancedSettings", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Apply {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Apply", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ApplyToAll {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ApplyToAll", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_AutoDashed {
            get {
                return ResourceManager.GetString("ExtractLineCmd_AutoDashed", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Buffer {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Buffer", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Caption {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Caption", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ChangeSearchParams {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ChangeSearchParams", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Close {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Close", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_CommandName {
            get {
                return ResourceManager.GetString("ExtractLineCmd_CommandName", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Continue {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Continue", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ContinueStraight {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ContinueStraight", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_CreateLine {
            get {
                return ResourceManager.GetString("ExtractLineCmd_CreateLine", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_CreateLineAndPoints {
            get {
                return ResourceManager.GetString("ExtractLineCmd_CreateLineAndPoints", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_CreateLines {
            get {
                return ResourceManager.GetString("ExtractLineCmd_CreateLines", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_CreateNodePoints {
            get {
                return ResourceManager.GetString("ExtractLineCmd_CreateNodePoints", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_CreatePoints {
            get {
                return ResourceManager.GetString("ExtractLineCmd_CreatePoints", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Dashed {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Dashed", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_DidNotReachPole {
            get {
                return ResourceManager.GetString("ExtractLineCmd_DidNotReachPole", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Discard {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Discard", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_EmptyExtractionResult {
            get {
                return ResourceManager.GetString("ExtractLineCmd_EmptyExtractionResult", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_EndPoint {
            get {
                return ResourceManager.GetString("ExtractLineCmd_EndPoint", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Extract {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Extract", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Extraction {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Extraction", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ExtractionStopped {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ExtractionStopped", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ExtractionType {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ExtractionType", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ExtractLines {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ExtractLines", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_FeatureCode {
            get {
                return ResourceManager.GetString("ExtractLineCmd_FeatureCode", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_FindWires {
            get {
                return ResourceManager.GetString("ExtractLineCmd_FindWires", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Finish {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Finish", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_FinishEnd {
            get {
                return ResourceManager.GetString("ExtractLineCmd_FinishEnd", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_FirstDash {
            get {
                return ResourceManager.GetString("ExtractLineCmd_FirstDash", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Ignore {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Ignore", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_IntensityThreshold {
            get {
                return ResourceManager.GetString("ExtractLineCmd_IntensityThreshold", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_IntermediatePoints {
            get {
                return ResourceManager.GetString("ExtractLineCmd_IntermediatePoints", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_LaneLineType {
            get {
                return ResourceManager.GetString("ExtractLineCmd_LaneLineType", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_LineColor {
            get {
                return ResourceManager.GetString("ExtractLineCmd_LineColor", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_LineLayer {
            get {
                return ResourceManager.GetString("ExtractLineCmd_LineLayer", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_LineName {
            get {
                return ResourceManager.GetString("ExtractLineCmd_LineName", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_LinePoint {
            get {
                return ResourceManager.GetString("ExtractLineCmd_LinePoint", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Lines {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Lines", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_LineSettings {
            get {
                return ResourceManager.GetString("ExtractLineCmd_LineSettings", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_LineStyle {
            get {
                return ResourceManager.GetString("ExtractLineCmd_LineStyle", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ManualSelection {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ManualSelection", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Mark {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Mark", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_MaximumInterval {
            get {
                return ResourceManager.GetString("ExtractLineCmd_MaximumInterval", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Navigation {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Navigation", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Normal {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Normal", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_PointCloudToSparse {
            get {
                return ResourceManager.GetString("ExtractLineCmd_PointCloudToSparse", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_PointsExtracted {
            get {
                return ResourceManager.GetString("ExtractLineCmd_PointsExtracted", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_PostQa_Add {
            get {
                return ResourceManager.GetString("ExtractLineCmd_PostQa_Add", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_PostQa_AddAll {
            get {
                return ResourceManager.GetString("ExtractLineCmd_PostQa_AddAll", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_PostQAQC {
            get {
                return ResourceManager.GetString("ExtractLineCmd_PostQAQC", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_PreparationStep {
            get {
                return ResourceManager.GetString("ExtractLineCmd_PreparationStep", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_RuleSet_CurbAndGutter {
            get {
                return ResourceManager.GetString("ExtractLineCmd_RuleSet_CurbAndGutter", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_RuleSet_OverHeadLines {
            get {
                return ResourceManager.GetString("ExtractLineCmd_RuleSet_OverHeadLines", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_RuleSet_RoadMarkings {
            get {
                return ResourceManager.GetString("ExtractLineCmd_RuleSet_RoadMarkings", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SearchLength {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SearchLength", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SearchSize {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SearchSize", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SearchWidth {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SearchWidth", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SecondDash {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SecondDash", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Selected {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Selected", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Selected_ForgotToIncludeCaption {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Selected_ForgotToIncludeCaption", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Selected_ForgotToIncludeText {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Selected_ForgotToIncludeText", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SelectNextPoint {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SelectNextPoint", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SmoothLineOptions {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SmoothLineOptions", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SnappingPoints {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SnappingPoints", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SnapToDashCenter {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SnapToDashCenter", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SnapToLineCenter {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SnapToLineCenter", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SolidDouble {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SolidDouble", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SolidSingle {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SolidSingle", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_StartingPointID {
            get {
                return ResourceManager.GetString("ExtractLineCmd_StartingPointID", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_StartPoint {
            get {
                return ResourceManager.GetString("ExtractLineCmd_StartPoint", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_Stop {
            get {
                return ResourceManager.GetString("ExtractLineCmd_Stop", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SureToDiscardAllLines {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SureToDiscardAllLines", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SureToDiscardOneLine {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SureToDiscardOneLine", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_SwitchDirection {
            get {
                return ResourceManager.GetString("ExtractLineCmd_SwitchDirection", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_TwoDashedDiffer {
            get {
                return ResourceManager.GetString("ExtractLineCmd_TwoDashedDiffer", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_UndoLastSegment {
            get {
                return ResourceManager.GetString("ExtractLineCmd_UndoLastSegment", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_WouldLikeTo {
            get {
                return ResourceManager.GetString("ExtractLineCmd_WouldLikeTo", resourceCulture);
            }
        }
        
        public static string ExtractLineCmd_ZeroPointsFound {
            get {
                return ResourceManager.GetString("ExtractLineCmd_ZeroPointsFound", resourceCulture);
            }
        }
        
        public static string ExtractOverlapDialog_Continue {
            get {
                return ResourceManager.GetString("ExtractOverlapDialog_Continue", resourceCulture);
            }
        }
        
        public static string ExtractOverlapDialog_OverlapDetected {
            get {
                return ResourceManager.GetString("ExtractOverlapDialog_OverlapDetected", resourceCulture);
            }
        }
        
        public static string ExtractOverlapDialog_Question {
            get {
                return ResourceManager.GetString("ExtractOverlapDialog_Question", resourceCulture);
            }
        }
        
        public static string ExtractOverlapDialog_Snap {
            get {
                return ResourceManager.GetString("ExtractOverlapDialog_Snap", resourceCulture);
            }
        }
        
        public static string ExtractOverlapDialog_Stop {
            get {
                return ResourceManager.GetString("ExtractOverlapDialog_Stop", resourceCulture);
            }
        }
        
        public static string ExtractPointCmd_Caption {
            get {
                return ResourceManager.GetString("ExtractPointCmd_Caption", resourceCulture);
            }
        }
        
        public static string ExtractPointCmd_CommandName {
            get {
                return ResourceManager.GetString("ExtractPointCmd_CommandName", resourceCulture);
            }
        }
        
        public static string ExtractPointCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("ExtractPointCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ExtractPointCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("ExtractPointCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ExtractRoadMarkings_FindDashedLine {
            get {
                return ResourceManager.GetString("ExtractRoadMarkings_FindDashedLine", resourceCulture);
            }
        }
        
        public static string FrontNormalShadingCmd_Caption {
            get {
                return ResourceManager.GetString("FrontNormalShadingCmd_Caption", resourceCulture);
            }
        }
        
        public static string FrontNormalShadingCmd_CommandName {
            get {
                return ResourceManager.GetString("FrontNormalShadingCmd_CommandName", resourceCulture);
            }
        }
        
        public static string FrontNormalShadingCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("FrontNormalShadingCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string FrontNormalShadingCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("FrontNormalShadingCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string GeoreferencingCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("GeoreferencingCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string GeoreferencingCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("GeoreferencingCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string GridVolumeName {
            get {
                return ResourceManager.GetString("GridVolumeName", resourceCulture);
            }
        }
        
        public static string GroundExtractionCmd_Caption {
            get {
                return ResourceManager.GetString("GroundExtractionCmd_Caption", resourceCulture);
            }
        }
        
        public static string GroundExtractionCmd_CommandName {
            get {
                return ResourceManager.GetString("GroundExtractionCmd_CommandName", resourceCulture);
            }
        }
        
        public static string GroundExtractionCmd_NewRegionName {
            get {
                return ResourceManager.GetString("GroundExtractionCmd_NewRegionName", resourceCulture);
            }
        }
        
        public static string GroundExtractionCmd_Progress {
            get {
                return ResourceManager.GetString("GroundExtractionCmd_Progress", resourceCulture);
            }
        }
        
        public static string GroundExtractionCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("GroundExtractionCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string GroundExtractionCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("GroundExtractionCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string IndoorOutdoorClassifierCmd_Progress {
            get {
                return ResourceManager.GetString("IndoorOutdoorClassifierCmd_Progress", resourceCulture);
            }
        }
        
        public static string IndoorOutdoorClassifierCmd_ToolTip_CommandName {
            get {
                return ResourceManager.GetString("IndoorOutdoorClassifierCmd_ToolTip_CommandName", resourceCulture);
            }
        }
        
        public static string IndoorOutdoorClassifierCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("IndoorOutdoorClassifierCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string IndoorOutdoorClassifierCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("IndoorOutdoorClassifierCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string LargePointSizeCmd_Caption {
            get {
                return ResourceManager.GetString("LargePointSizeCmd_Caption", resourceCulture);
            }
        }
        
        public static string LargePointSizeCmd_CommandName {
            get {
                return ResourceManager.GetString("LargePointSizeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string LargePointSizeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("LargePointSizeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string LargePointSizeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("LargePointSizeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string LimitSlice_TypeSliceCombo_Item0 {
            get {
                return ResourceManager.GetString("LimitSlice_TypeSliceCombo_Item0", resourceCulture);
            }
        }
        
        public static string LimitSlice_TypeSliceCombo_Item1 {
            get {
                return ResourceManager.GetString("LimitSlice_TypeSliceCombo_Item1", resourceCulture);
            }
        }
        
        public static string LimitSliceCmd_Caption {
            get {
                return ResourceManager.GetString("LimitSliceCmd_Caption", resourceCulture);
            }
        }
        
        public static string LimitSliceCmd_CommandName {
            get {
                return ResourceManager.GetString("LimitSliceCmd_CommandName", resourceCulture);
            }
        }
        
        public static string LuminanceFilterCmd_ShortCaption {
            get {
                return ResourceManager.GetString("LuminanceFilterCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string LuminanceFilterCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("LuminanceFilterCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string LuminanceFilterCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("LuminanceFilterCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MediumPointSizeCmd_Caption {
            get {
                return ResourceManager.GetString("MediumPointSizeCmd_Caption", resourceCulture);
            }
        }
        
        public static string MediumPointSizeCmd_CommandName {
            get {
                return ResourceManager.GetString("MediumPointSizeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string MediumPointSizeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("MediumPointSizeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MediumPointSizeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("MediumPointSizeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string MergeRegionsCmd_Caption {
            get {
                return ResourceManager.GetString("MergeRegionsCmd_Caption", resourceCulture);
            }
        }
        
        public static string MergeRegionsCmd_CommandName {
            get {
                return ResourceManager.GetString("MergeRegionsCmd_CommandName", resourceCulture);
            }
        }
        
        public static string MergeRegionsCmd_NewRegionName {
            get {
                return ResourceManager.GetString("MergeRegionsCmd_NewRegionName", resourceCulture);
            }
        }
        
        public static string MergeRegionsCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("MergeRegionsCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string MergeRegionsCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("MergeRegionsCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string NoNormalShadingCmd_Caption {
            get {
                return ResourceManager.GetString("NoNormalShadingCmd_Caption", resourceCulture);
            }
        }
        
        public static string NoNormalShadingCmd_CommandName {
            get {
                return ResourceManager.GetString("NoNormalShadingCmd_CommandName", resourceCulture);
            }
        }
        
        public static string NoNormalShadingCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("NoNormalShadingCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string NoNormalShadingCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("NoNormalShadingCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string NormalShadingDisplayCmd_ShortCaption {
            get {
                return ResourceManager.GetString("NormalShadingDisplayCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string NormalShadingDisplayCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("NormalShadingDisplayCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string NormalShadingDisplayCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("NormalShadingDisplayCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string NormalShadingSwitchCmd_Caption {
            get {
                return ResourceManager.GetString("NormalShadingSwitchCmd_Caption", resourceCulture);
            }
        }
        
        public static string NormalShadingSwitchCmd_CommandName {
            get {
                return ResourceManager.GetString("NormalShadingSwitchCmd_CommandName", resourceCulture);
            }
        }
        
        public static string NoVisibilityModeCmd_Caption {
            get {
                return ResourceManager.GetString("NoVisibilityModeCmd_Caption", resourceCulture);
            }
        }
        
        public static string NoVisibilityModeCmd_CommandName {
            get {
                return ResourceManager.GetString("NoVisibilityModeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string NoVisibilityModeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("NoVisibilityModeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string NoVisibilityModeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("NoVisibilityModeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string OrthophotoCmd_Caption {
            get {
                return ResourceManager.GetString("OrthophotoCmd_Caption", resourceCulture);
            }
        }
        
        public static string OrthophotoCmd_Command {
            get {
                return ResourceManager.GetString("OrthophotoCmd_Command", resourceCulture);
            }
        }
        
        public static string OrthophotoCmd_ShortCaption {
            get {
                return ResourceManager.GetString("OrthophotoCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string OrthophotoCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("OrthophotoCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string OrthophotoCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("OrthophotoCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string OrthorectifiedImage_ShortCaption {
            get {
                return ResourceManager.GetString("OrthorectifiedImage_ShortCaption", resourceCulture);
            }
        }
        
        public static string OrthorectifiedImage_ToolTip_Text {
            get {
                return ResourceManager.GetString("OrthorectifiedImage_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string OrthorectifiedImage_ToolTip_Title {
            get {
                return ResourceManager.GetString("OrthorectifiedImage_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string OutlineModeCmd_Caption {
            get {
                return ResourceManager.GetString("OutlineModeCmd_Caption", resourceCulture);
            }
        }
        
        public static string OutlineModeCmd_CommandName {
            get {
                return ResourceManager.GetString("OutlineModeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string OutlineModeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("OutlineModeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string OutlineModeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("OutlineModeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string OverallRefinementCmd_Progress {
            get {
                return ResourceManager.GetString("OverallRefinementCmd_Progress", resourceCulture);
            }
        }
        
        public static string OverallRefinementCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("OverallRefinementCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string OverallRefinementCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("OverallRefinementCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string PairwiseTab_tooltip {
            get {
                return ResourceManager.GetString("PairwiseTab_tooltip", resourceCulture);
            }
        }
        
        public static string PointCloudRegionClassifierCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("PointCloudRegionClassifierCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string PointCloudRegionClassifierCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("PointCloudRegionClassifierCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string PointCloudSamplingCmd_Caption {
            get {
                return ResourceManager.GetString("PointCloudSamplingCmd_Caption", resourceCulture);
            }
        }
        
        public static string PointCloudSamplingCmd_Command {
            get {
                return ResourceManager.GetString("PointCloudSamplingCmd_Command", resourceCulture);
            }
        }
        
        public static string PointCloudSamplingCmd_ShortCaption {
            get {
                return ResourceManager.GetString("PointCloudSamplingCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string PointCloudSamplingCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("PointCloudSamplingCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string PointCloudSamplingCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("PointCloudSamplingCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ReinitDefaultRegionCmd_Caption {
            get {
                return ResourceManager.GetString("ReinitDefaultRegionCmd_Caption", resourceCulture);
            }
        }
        
        public static string ReinitDefaultRegionCmd_CommandName {
            get {
                return ResourceManager.GetString("ReinitDefaultRegionCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RemovePointsCmd_Caption {
            get {
                return ResourceManager.GetString("RemovePointsCmd_Caption", resourceCulture);
            }
        }
        
        public static string RemovePointsCmd_CommandName {
            get {
                return ResourceManager.GetString("RemovePointsCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RemovePointsCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RemovePointsCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RemovePointsCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RemovePointsCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RemoveRedundancyDefaultRegionCmd_Caption {
            get {
                return ResourceManager.GetString("RemoveRedundancyDefaultRegionCmd_Caption", resourceCulture);
            }
        }
        
        public static string RemoveRedundancyDefaultRegionCmd_CommandName {
            get {
                return ResourceManager.GetString("RemoveRedundancyDefaultRegionCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RemoveRedundancyDefaultRegionCmd_Progress {
            get {
                return ResourceManager.GetString("RemoveRedundancyDefaultRegionCmd_Progress", resourceCulture);
            }
        }
        
        public static string RenderingSettingsCmd_Caption {
            get {
                return ResourceManager.GetString("RenderingSettingsCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderingSettingsCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderingSettingsCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderingSettingsCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderingSettingsCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderingSettingsCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderingSettingsCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByColorCodedIntensityCmd_Caption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByColorCodedIntensityCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByColorCodedIntensityCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderPointCloudsByColorCodedIntensityCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByColorCodedIntensityCmd_ShortCaption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByColorCodedIntensityCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByColorCodedIntensityCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderPointCloudsByColorCodedIntensityCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByColorCodedIntensityCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderPointCloudsByColorCodedIntensityCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByElevationCmd_Caption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByElevationCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByElevationCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderPointCloudsByElevationCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByElevationCmd_ShortCaption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByElevationCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByElevationCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderPointCloudsByElevationCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByElevationCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderPointCloudsByElevationCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByIntensityCmd_Caption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByIntensityCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByIntensityCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderPointCloudsByIntensityCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByIntensityCmd_ShortCaption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByIntensityCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByIntensityCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderPointCloudsByIntensityCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByIntensityCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderPointCloudsByIntensityCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByRegionCmd_Caption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByRegionCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByRegionCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderPointCloudsByRegionCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByRegionCmd_ShortCaption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByRegionCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByRegionCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderPointCloudsByRegionCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByRegionCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderPointCloudsByRegionCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByScanCmd_Caption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByScanCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByScanCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderPointCloudsByScanCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByScanCmd_ShortCaption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByScanCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByScanCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderPointCloudsByScanCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByScanCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderPointCloudsByScanCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByTrueColorCmd_Caption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByTrueColorCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByTrueColorCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderPointCloudsByTrueColorCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByTrueColorCmd_ShortCaption {
            get {
                return ResourceManager.GetString("RenderPointCloudsByTrueColorCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByTrueColorCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderPointCloudsByTrueColorCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderPointCloudsByTrueColorCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderPointCloudsByTrueColorCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string RenderPointCloudSwitchCmd_Caption {
            get {
                return ResourceManager.GetString("RenderPointCloudSwitchCmd_Caption", resourceCulture);
            }
        }
        
        public static string RenderPointCloudSwitchCmd_CommandName {
            get {
                return ResourceManager.GetString("RenderPointCloudSwitchCmd_CommandName", resourceCulture);
            }
        }
        
        public static string RenderPointCloudSwitchCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("RenderPointCloudSwitchCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string RenderPointCloudSwitchCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("RenderPointCloudSwitchCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ScanRegistrationCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("ScanRegistrationCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ScanRegistrationCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("ScanRegistrationCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string ScanRegistrationEngineCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("ScanRegistrationEngineCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string ScanRegistrationEngineCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("ScanRegistrationEngineCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string SeeInsideModeCmd_Caption {
            get {
                return ResourceManager.GetString("SeeInsideModeCmd_Caption", resourceCulture);
            }
        }
        
        public static string SeeInsideModeCmd_CommandName {
            get {
                return ResourceManager.GetString("SeeInsideModeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string SeeInsideModeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("SeeInsideModeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string SeeInsideModeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("SeeInsideModeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string SmallPointSizeCmd_Caption {
            get {
                return ResourceManager.GetString("SmallPointSizeCmd_Caption", resourceCulture);
            }
        }
        
        public static string SmallPointSizeCmd_CommandName {
            get {
                return ResourceManager.GetString("SmallPointSizeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string SmallPointSizeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("SmallPointSizeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string SmallPointSizeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("SmallPointSizeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string SwitchPointSizeCmd_Caption {
            get {
                return ResourceManager.GetString("SwitchPointSizeCmd_Caption", resourceCulture);
            }
        }
        
        public static string SwitchPointSizeCmd_CommandName {
            get {
                return ResourceManager.GetString("SwitchPointSizeCmd_CommandName", resourceCulture);
            }
        }
        
        public static string SwitchPointSizeCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("SwitchPointSizeCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string SwitchPointSizeCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("SwitchPointSizeCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string Brimeto_Sdk_FeatureExtraction_SmoothLine_BestFitLine {
            get {
                return ResourceManager.GetString("Brimeto_Sdk_FeatureExtraction_SmoothLine_BestFitLine", resourceCulture);
            }
        }
        
        public static string Brimeto_Sdk_FeatureExtraction_SmoothLine_Original {
            get {
                return ResourceManager.GetString("Brimeto_Sdk_FeatureExtraction_SmoothLine_Original", resourceCulture);
            }
        }
        
        public static string Brimeto_Sdk_FeatureExtraction_SmoothLine_SmoothCurve {
            get {
                return ResourceManager.GetString("Brimeto_Sdk_FeatureExtraction_SmoothLine_SmoothCurve", resourceCulture);
            }
        }
        
        public static string Brimeto_Vce_UI_ScanningCommands_ViewModels_SmoothLine_BestFitLine {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_ScanningCommands_ViewModels_SmoothLine_BestFitLine", resourceCulture);
            }
        }
        
        public static string Brimeto_Vce_UI_ScanningCommands_ViewModels_SmoothLine_Original {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_ScanningCommands_ViewModels_SmoothLine_Original", resourceCulture);
            }
        }
        
        public static string Brimeto_Vce_UI_ScanningCommands_ViewModels_SmoothLine_SmoothCurve {
            get {
                return ResourceManager.GetString("Brimeto_Vce_UI_ScanningCommands_ViewModels_SmoothLine_SmoothCurve", resourceCulture);
            }
        }
        
        public static string TunnelClassifierCmd_Progress {
            get {
                return ResourceManager.GetString("TunnelClassifierCmd_Progress", resourceCulture);
            }
        }
        
        public static string TunnelClassifierCmd_ToolTip_CommandName {
            get {
                return ResourceManager.GetString("TunnelClassifierCmd_ToolTip_CommandName", resourceCulture);
            }
        }
        
        public static string TunnelClassifierCmd_ToolTip_CommandName2 {
            get {
                return ResourceManager.GetString("TunnelClassifierCmd_ToolTip_CommandName2", resourceCulture);
            }
        }
        
        public static string TunnelClassifierCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("TunnelClassifierCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string TunnelClassifierCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("TunnelClassifierCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string UnclipAllCmd_Caption {
            get {
                return ResourceManager.GetString("UnclipAllCmd_Caption", resourceCulture);
            }
        }
        
        public static string UnclipAllCmd_CommandName {
            get {
                return ResourceManager.GetString("UnclipAllCmd_CommandName", resourceCulture);
            }
        }
        
        public static string UnclipAllCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("UnclipAllCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string UnclipAllCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("UnclipAllCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string UnclipCmd_Caption {
            get {
                return ResourceManager.GetString("UnclipCmd_Caption", resourceCulture);
            }
        }
        
        public static string UnclipCmd_CommandName {
            get {
                return ResourceManager.GetString("UnclipCmd_CommandName", resourceCulture);
            }
        }
        
        public static string UnclipCmd_ShortCaption {
            get {
                return ResourceManager.GetString("UnclipCmd_ShortCaption", resourceCulture);
            }
        }
        
        public static string UnclipCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("UnclipCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string UnclipCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("UnclipCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string VisibilitySwitchCmd_Caption {
            get {
                return ResourceManager.GetString("VisibilitySwitchCmd_Caption", resourceCulture);
            }
        }
        
        public static string VisibilitySwitchCmd_CommandName {
            get {
                return ResourceManager.GetString("VisibilitySwitchCmd_CommandName", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmd_Caption {
            get {
                return ResourceManager.GetString("VolumeComputationCmd_Caption", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmd_Command {
            get {
                return ResourceManager.GetString("VolumeComputationCmd_Command", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmd_ToolTip_Text {
            get {
                return ResourceManager.GetString("VolumeComputationCmd_ToolTip_Text", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmd_ToolTip_Title {
            get {
                return ResourceManager.GetString("VolumeComputationCmd_ToolTip_Title", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmdUI_Error_InvalidElevationValue {
            get {
                return ResourceManager.GetString("VolumeComputationCmdUI_Error_InvalidElevationValue", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmdUI_Error_NoSelection {
            get {
                return ResourceManager.GetString("VolumeComputationCmdUI_Error_NoSelection", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmdUI_Error_NoValidEntities {
            get {
                return ResourceManager.GetString("VolumeComputationCmdUI_Error_NoValidEntities", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmdUI_Error_UnableToCompute {
            get {
                return ResourceManager.GetString("VolumeComputationCmdUI_Error_UnableToCompute", resourceCulture);
            }
        }
        
        public static string VolumeComputationCmdUI_Error_UnableToDisplayResults {
            get {
                return ResourceManager.GetString("VolumeComputationCmdUI_Error_UnableToDisplayResults", resourceCulture);
            }
        }
    }
}
