namespace Brimeto.Sdk.UI
{
    internal partial class StringTable {
        
        /// <summary>
        ///   PI must be selected to replace. Select the PI before executing set
        ///   intersection point.
        /// </summary>
        internal static string UIPj_WhatReplaceMissing {
            get {
                return ResourceManager.GetString("UIPj_WhatReplaceMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Undefined.
        /// </summary>
        internal static string Undefined {
            get {
                return ResourceManager.GetString("Undefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Unknown Command.
        /// </summary>
        internal static string UnknownCommand {
            get {
                return ResourceManager.GetString("UnknownCommand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Copy.
        /// </summary>
        internal static string UtilityLabelStyle_Copy {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_Copy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Copy Crossing Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CopyCrossingLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CopyCrossingLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Copy Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CopyLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CopyLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Copy Line Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CopyLineLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CopyLineLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Copy Node Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CopyNodeLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CopyNodeLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Copy Run Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CopyRunLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CopyRunLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create.
        /// </summary>
        internal static string UtilityLabelStyle_Create {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_Create", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create Crossing Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateCrossingLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateCrossingLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create Line Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateLineLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateLineLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create New Crossing Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateNewCrossingStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateNewCrossingStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create New Line Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateNewLineStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateNewLineStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create New Node Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateNewNodeStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateNewNodeStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create New Run Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateNewRunStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateNewRunStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create Node Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateNodeLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateNodeLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Create Run Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_CreateRunLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_CreateRunLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete.
        /// </summary>
        internal static string UtilityLabelStyle_Delete {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete Crossing Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_DeleteCrossingLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_DeleteCrossingLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_DeleteLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_DeleteLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete Line Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_DeleteLineLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_DeleteLineLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete Node Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_DeleteNodeLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_DeleteNodeLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Delete Run Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_DeleteRunLabelStyle {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_DeleteRunLabelStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rename.
        /// </summary>
        internal static string UtilityLabelStyle_Rename {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_Rename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Crossing Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_TreeCrossing {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_TreeCrossing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Line Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_TreeLine {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_TreeLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Node Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_TreeNode {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_TreeNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Run Label Style.
        /// </summary>
        internal static string UtilityLabelStyle_TreeRun {
            get {
                return ResourceManager.GetString("UtilityLabelStyle_TreeRun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Name Must be unique.
        /// </summary>
        internal static string UtilityLabelSytle_NameMustBeUnique {
            get {
                return ResourceManager.GetString("UtilityLabelSytle_NameMustBeUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Interval must be greater than 0.
        /// </summary>
        internal static string UtilityTakeoffReport_InvalidStationInterval {
            get {
                return ResourceManager.GetString("UtilityTakeoffReport_InvalidStationInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A Disjointed Utility Line needs to be selected.
        /// </summary>
        internal static string UtilityTakeoffReport_MissingDisjointedUtilityLines {
            get {
                return ResourceManager.GetString("UtilityTakeoffReport_MissingDisjointedUtilityLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trench Templates are missing from the selection set. Please select a set of Trench Templates to check to the take off report.
        /// </summary>
        internal static string UtilityTakeoffReport_MissingTrenchTemplates {
            get {
                return ResourceManager.GetString("UtilityTakeoffReport_MissingTrenchTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A Utility Line Pipe, Structure or Combination needs to be selected.
        /// </summary>
        internal static string UtilityTakeoffReport_MissingUtilityLines {
            get {
                return ResourceManager.GetString("UtilityTakeoffReport_MissingUtilityLines", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Takeoff &amp; Report option
        /// </summary>
        internal static string UtilityTakeoffReport_UndoRedoCaption {
            get {
                return ResourceManager.GetString("UtilityTakeoffReport_UndoRedoCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No Utility Networks in drawing. You must have a network to create a TakeOffReport.
        /// </summary>
        internal static string UtilityTakeoffReport_UtilityNetworkMissing {
            get {
                return ResourceManager.GetString("UtilityTakeoffReport_UtilityNetworkMissing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cross slope required!
        /// </summary>
        internal static string VariableOffsetLineCommand_CrossSlopeRequired {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_CrossSlopeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Error creating variable offset line!
        /// </summary>
        internal static string VariableOffsetLineCommand_ErrorCreatingVariableOffsetLine {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_ErrorCreatingVariableOffsetLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The input line to offset does not return a finite 3d position at the start station. Please try another approach.
        /// </summary>
        internal static string VariableOffsetLineCommand_ErrorLineToOffsetHasNoVertical {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_ErrorLineToOffsetHasNoVertical", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A grade of infinity is not supported!
        /// </summary>
        internal static string VariableOffsetLineCommand_GradeOfInfinityIsNotSupported {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_GradeOfInfinityIsNotSupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A location point is required!
        /// </summary>
        internal static string VariableOffsetLineCommand_LocationPointRequired {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_LocationPointRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   One of the points or points file indicated cannot be flown to an elevation surface or is at infinity.  Please choose a slope from the options or combine with other slope types in order to fully define the slope to grade to the surface.
        /// </summary>
        internal static string VariableOffsetLineCommand_Message2dAndElevationPointsOnly {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_Message2dAndElevationPointsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   One or more points or the slope points file indicated cannot be flown to the elevation surface and has a 2D and Elevation slope.  
        ///Please choose a non infinite slope from the options or combine with other slope types in order to fully define the slope to grade to the surface.
        /// </summary>
        internal static string VariableOffsetLineCommand_Message2DElevationAndSlopesSelected {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_Message2DElevationAndSlopesSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   One or more points used to define the slope is missing or cannot be flown.  Please choose a slope from the options or combine with other slope types in order to fully define the slope to grade to a plane, line or null slope.
        /// </summary>
        internal static string VariableOffsetLineCommand_Message2dPointsOnly {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_Message2dPointsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   One of the points or points file indicated cannot be flown to an elevation surface or is at infinity. Please choose a slope from the options or combine with other slope types in order to fully define the slope to grade to the surface.
        /// </summary>
        internal static string VariableOffsetLineCommand_MessageElevationPointsOnly {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_MessageElevationPointsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   One or more points or the slope points file indicated cannot be flown to the elevation surface and has a combination of elevation and 2D points.
        ///Please choose a non infinite slope from the options or combine with other slope types in order to fully define the slope to grade to the surface.
        /// </summary>
        internal static string VariableOffsetLineCommand_MessageSlopeAndElevationPoints {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_MessageSlopeAndElevationPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   One or more points used to define the slope is missing or cannot be flown. Please choose a slope from the options or combine with other slope types in order to fully define the slope to grade to a plane, line or null slope.
        /// </summary>
        internal static string VariableOffsetLineCommand_MessageSlopePointsOnly {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_MessageSlopePointsOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Variable Offset Line.
        /// </summary>
        internal static string VariableOffsetLineCommand_Name {
            get {
                return ResourceManager.GetString("VariableOffsetLineCommand_Name", resourceCulture);
            }
        }
    }
}
