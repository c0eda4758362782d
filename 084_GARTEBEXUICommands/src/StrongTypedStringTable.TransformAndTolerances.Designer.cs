namespace GARTEBEX.UI.Commands {
    /// <summary>
    ///   Provides information for strongly-typed resources.
    /// </summary>
    public partial class StrongTypedStringTable {

        /// <summary>
        ///   Looks up a localized string similar to Cannot be open drawing because the detection of SheetMapping has not been executed..
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Error_DetectionHasNotBeenExecutedYet {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Error_DetectionHasNotBeenExecutedYet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot be open drawing because the result of detection of SheetMapping has not changed..
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Error_DetectionResultHasNotChanged {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Error_DetectionResultHasNotChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Horizontal Alignment&gt; includes an invalid path..
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Error_InvalidHorizontalAlignment {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Error_InvalidHorizontalAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Profile With Design Surface&gt; includes an invalid path..
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Error_InvalidVerticalAlignment {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Error_InvalidVerticalAlignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;Configured 3D View&gt; is unavailable..
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Error_InvalidView {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Error_InvalidView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one Cross Section Sheet must be checked, and it must have Current View.
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Error_NoCrossSectionChecked {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Error_NoCrossSectionChecked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} mapped data added..
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Message_AddedNumber {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Message_AddedNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applying to Mapped Data {0}>>>.
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Message_CreatedMappedData {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Message_CreatedMappedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} mapped data removed..
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Message_RemovedNumber {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Message_RemovedNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transformation is complete.
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_Message_Transformed {
            get {
                return ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_Message_Transformed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transform Point Cloud Report.
        /// </summary>
        public static string TransformPointCloudReport_Caption {
            get {
                return ResourceManager.GetString("TransformPointCloudReport_Caption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GARTEBEX_TransformPointCloudReport.
        /// </summary>
        public static string TransformPointCloudReport_CommandName {
            get {
                return ResourceManager.GetString("TransformPointCloudReport_CommandName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adding verification points.
        /// </summary>
        public static string TransformPointCloudReportCmd_AddVerificationPoints {
            get {
                return ResourceManager.GetString("TransformPointCloudReportCmd_AddVerificationPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more strokes were not extracted..
        /// </summary>
        public static string TransformPointCloudReportCmd_Extracted {
            get {
                return ResourceManager.GetString("TransformPointCloudReportCmd_Extracted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Extracting measured data.
        /// </summary>
        public static string TransformPointCloudReportCmd_ExtractMeasured {
            get {
                return ResourceManager.GetString("TransformPointCloudReportCmd_ExtractMeasured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the point cloud(s) to transform..
        /// </summary>
        public static string TransformPointCloudReportCmd_SelectPointCloud {
            get {
                return ResourceManager.GetString("TransformPointCloudReportCmd_SelectPointCloud", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Processing: Select point and designate target design line.
        /// </summary>
        public static string TransformPointCloudReportCmd_SelectPoints {
            get {
                return ResourceManager.GetString("TransformPointCloudReportCmd_SelectPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One or more streaks of frogs were not extracted..
        /// </summary>
        public static string TransformPointCloudReportCmd_SomethingNotExtracted {
            get {
                return ResourceManager.GetString("TransformPointCloudReportCmd_SomethingNotExtracted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AdjustingConnections.
        /// </summary>
        public static string Trimesh_AdjustingConnections {
            get {
                return ResourceManager.GetString("Trimesh_AdjustingConnections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ComputingIntersections.
        /// </summary>
        public static string Trimesh_ComputingIntersections {
            get {
                return ResourceManager.GetString("Trimesh_ComputingIntersections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ConstructingMeshes.
        /// </summary>
        public static string Trimesh_ConstructingMeshes {
            get {
                return ResourceManager.GetString("Trimesh_ConstructingMeshes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ConstructingProfileLine.
        /// </summary>
        public static string Trimesh_ConstructingProfileLine {
            get {
                return ResourceManager.GetString("Trimesh_ConstructingProfileLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GettingTriangles.
        /// </summary>
        public static string Trimesh_GettingTriangles {
            get {
                return ResourceManager.GetString("Trimesh_GettingTriangles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JoiningConnectedLines.
        /// </summary>
        public static string Trimesh_JoiningConnectedLines {
            get {
                return ResourceManager.GetString("Trimesh_JoiningConnectedLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RemovingUnnecessaryLines.
        /// </summary>
        public static string Trimesh_RemovingUnnecessaryLines {
            get {
                return ResourceManager.GetString("Trimesh_RemovingUnnecessaryLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OffsetElevationEntry.
        /// </summary>
        public static string UIName_OffsetElevationInstruction {
            get {
                return ResourceManager.GetString("UIName_OffsetElevationInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OffsetSlopeEntry.
        /// </summary>
        public static string UIName_OffsetSlopeInstruction {
            get {
                return ResourceManager.GetString("UIName_OffsetSlopeInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SideSlopeEntry.
        /// </summary>
        public static string UIName_SideSlopeInstruction {
            get {
                return ResourceManager.GetString("UIName_SideSlopeInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to open PDF Help..
        /// </summary>
        public static string VCEPDFHelp_PDFHelpError {
            get {
                return ResourceManager.GetString("VCEPDFHelp_PDFHelpError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Tolerance.
        /// </summary>
        public static string VerificationToleranceSettingDialog_AddTolerance {
            get {
                return ResourceManager.GetString("VerificationToleranceSettingDialog_AddTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EnterType.
        /// </summary>
        public static string VerificationToleranceSettingDialog_EnterType {
            get {
                return ResourceManager.GetString("VerificationToleranceSettingDialog_EnterType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to InputTolerance.
        /// </summary>
        public static string VerificationToleranceSettingDialog_InputTolerance {
            get {
                return ResourceManager.GetString("VerificationToleranceSettingDialog_InputTolerance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add as this name already exists..
        /// </summary>
        public static string VerificationToleranceSettingDialog_NameDuplicate {
            get {
                return ResourceManager.GetString("VerificationToleranceSettingDialog_NameDuplicate", resourceCulture);
            }
        }
    }
}
