#pragma warning disable 1591

namespace Takeoff.UI {
    
    
    internal partial class StringTable {
        
        internal static string ElevateContour_NoLineSelected {
            get {
                return ResourceManager.GetString("ElevateContour_NoLineSelected", resourceCulture);
            }
        }
        
        internal static string ElevateContour_NotLine {
            get {
                return ResourceManager.GetString("ElevateContour_NotLine", resourceCulture);
            }
        }
        
        internal static string ElevateContour_ShortCaption {
            get {
                return ResourceManager.GetString("ElevateContour_ShortCaption", resourceCulture);
            }
        }
        
        internal static string ElevateContour_ToolTip_Text {
            get {
                return ResourceManager.GetString("ElevateContour_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string ElevateContour_ToolTip_Title {
            get {
                return ResourceManager.GetString("ElevateContour_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_Caption {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_Caption", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_CommandName {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_CommandName", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_ComputeCrossings {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_ComputeCrossings", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_ElevatedContours {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_ElevatedContours", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_InvalidView {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_InvalidView", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_NoContoursCrossed {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_NoContoursCrossed", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_NoUnElevatedContoursCrossed {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_NoUnElevatedContoursCrossed", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_ShortCaption {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_ShortCaption", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_ToolTip_Text {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_ToolTip_Title {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByCrossing_TwoElevatedContoursRequired {
            get {
                return ResourceManager.GetString("ElevateContoursByCrossing_TwoElevatedContoursRequired", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_AnalyzingEntireSelection {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_AnalyzingEntireSelection", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_Caption {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_Caption", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_CommandName {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_CommandName", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_ElevatedContours {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_ElevatedContours", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_Joined {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_Joined", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_NoContoursFound {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_NoContoursFound", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_NoItemsSelected {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_NoItemsSelected", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_NotElevated {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_NotElevated", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_NoTextItemsFound {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_NoTextItemsFound", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_ShortCaption {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_ShortCaption", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_ToolTip_Text {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string ElevateContoursByLabel_ToolTip_Title {
            get {
                return ResourceManager.GetString("ElevateContoursByLabel_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string ElevateLines_Caption {
            get {
                return ResourceManager.GetString("ElevateLines_Caption", resourceCulture);
            }
        }
        
        internal static string ElevateLines_CommandName {
            get {
                return ResourceManager.GetString("ElevateLines_CommandName", resourceCulture);
            }
        }
        
        internal static string ElevateLines_ConvertToLinestring {
            get {
                return ResourceManager.GetString("ElevateLines_ConvertToLinestring", resourceCulture);
            }
        }
        
        internal static string ElevateLines_ElevatedIntersectionLines {
            get {
                return ResourceManager.GetString("ElevateLines_ElevatedIntersectionLines", resourceCulture);
            }
        }
        
        internal static string ElevateLines_ElevatedLines {
            get {
                return ResourceManager.GetString("ElevateLines_ElevatedLines", resourceCulture);
            }
        }
        
        internal static string ElevateLines_FindingIntersections {
            get {
                return ResourceManager.GetString("ElevateLines_FindingIntersections", resourceCulture);
            }
        }
        
        internal static string ElevateLines_IntersectingLines {
            get {
                return ResourceManager.GetString("ElevateLines_IntersectingLines", resourceCulture);
            }
        }
        
        internal static string ElevateLines_LinesUsed {
            get {
                return ResourceManager.GetString("ElevateLines_LinesUsed", resourceCulture);
            }
        }
        
        internal static string ElevateLines_NoElevationTextItemsFound {
            get {
                return ResourceManager.GetString("ElevateLines_NoElevationTextItemsFound", resourceCulture);
            }
        }
        
        internal static string ElevateLines_NoItemsSelected {
            get {
                return ResourceManager.GetString("ElevateLines_NoItemsSelected", resourceCulture);
            }
        }
        
        internal static string ElevateLines_NoLeaderLinesFound {
            get {
                return ResourceManager.GetString("ElevateLines_NoLeaderLinesFound", resourceCulture);
            }
        }
        
        internal static string ElevateLines_NoLinesElevated {
            get {
                return ResourceManager.GetString("ElevateLines_NoLinesElevated", resourceCulture);
            }
        }
        
        internal static string ElevateLines_NoLinesSelected {
            get {
                return ResourceManager.GetString("ElevateLines_NoLinesSelected", resourceCulture);
            }
        }
        
        internal static string ElevateLines_NoPointsSelected {
            get {
                return ResourceManager.GetString("ElevateLines_NoPointsSelected", resourceCulture);
            }
        }
        
        internal static string ElevateLines_Points {
            get {
                return ResourceManager.GetString("ElevateLines_Points", resourceCulture);
            }
        }
        
        internal static string ElevateLines_PointsUsed {
            get {
                return ResourceManager.GetString("ElevateLines_PointsUsed", resourceCulture);
            }
        }
        
        internal static string ElevateLines_SameLineUsed {
            get {
                return ResourceManager.GetString("ElevateLines_SameLineUsed", resourceCulture);
            }
        }
        
        internal static string ElevateLines_ShortCaption {
            get {
                return ResourceManager.GetString("ElevateLines_ShortCaption", resourceCulture);
            }
        }
        
        internal static string ElevateLines_Text {
            get {
                return ResourceManager.GetString("ElevateLines_Text", resourceCulture);
            }
        }
        
        internal static string ElevateLines_TextLeader {
            get {
                return ResourceManager.GetString("ElevateLines_TextLeader", resourceCulture);
            }
        }
        
        internal static string ElevateLines_ToolTip_Text {
            get {
                return ResourceManager.GetString("ElevateLines_ToolTip_Text", resourceCulture);
            }
        }
        
        internal static string ElevateLines_ToolTip_Title {
            get {
                return ResourceManager.GetString("ElevateLines_ToolTip_Title", resourceCulture);
            }
        }
        
        internal static string ElevateLines_UsedLeaders {
            get {
                return ResourceManager.GetString("ElevateLines_UsedLeaders", resourceCulture);
            }
        }
        
        internal static string ElevateLines_UsedText {
            get {
                return ResourceManager.GetString("ElevateLines_UsedText", resourceCulture);
            }
        }
        
        internal static string ElevatePad_AnalyzingEntireSelection {
            get {
                return ResourceManager.GetString("ElevatePad_AnalyzingEntireSelection", resourceCulture);
            }
        }
        
        internal static string ElevatePad_CantElevate {
            get {
                return ResourceManager.GetString("ElevatePad_CantElevate", resourceCulture);
            }
        }
        
        internal static string ElevatePad_ElevatedPads {
            get {
                return ResourceManager.GetString("ElevatePad_ElevatedPads", resourceCulture);
            }
        }
        
        internal static string ElevatePad_NoHorizontalOffset {
            get {
                return ResourceManager.GetString("ElevatePad_NoHorizontalOffset", resourceCulture);
            }
        }
        
        internal static string ElevatePad_NoItemsSelected {
            get {
                return ResourceManager.GetString("ElevatePad_NoItemsSelected", resourceCulture);
            }
        }
        
        internal static string ElevatePad_NotClosed {
            get {
                return ResourceManager.GetString("ElevatePad_NotClosed", resourceCulture);
            }
        }
    }
}
