namespace Takeoff.UI {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class StringTable {

        internal static string MiscAreaPage_VerticalOffset_Caption {
            get {
                return ResourceManager.GetString(d.l("", 59528), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Caption {
            get {
                return ResourceManager.GetString(d.l("", 58451), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ChangedLayer {
            get {
                return ResourceManager.GetString(d.l("", 62347), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ChangedTextInsertionPoint {
            get {
                return ResourceManager.GetString(d.l("", 61849), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ChangedTextStyle {
            get {
                return ResourceManager.GetString(d.l("", 58774), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 62477), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_DeleteLeaderWithInvalidPoint {
            get {
                return ResourceManager.GetString(d.l("", 61286), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_DeleteTextWithInvalidPoint {
            get {
                return ResourceManager.GetString(d.l("", 62316), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ExploreLabel {
            get {
                return ResourceManager.GetString(d.l("", 62297), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_GroupHeading {
            get {
                return ResourceManager.GetString(d.l("", 59945), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_InfoLabel {
            get {
                return ResourceManager.GetString(d.l("", 59030), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_InitialMessage {
            get {
                return ResourceManager.GetString(d.l("", 63027), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_LabelHeading {
            get {
                return ResourceManager.GetString(d.l("", 63160), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_LabelLabel {
            get {
                return ResourceManager.GetString(d.l("", 58978), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_NotFound {
            get {
                return ResourceManager.GetString(d.l("", 58699), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_RegionLabel {
            get {
                return ResourceManager.GetString(d.l("", 58526), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_SaveSettings {
            get {
                return ResourceManager.GetString(d.l("", 63195), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ShortCaption {
            get {
                return ResourceManager.GetString(d.l("", 60980), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ShortCaption_ {
            get {
                return ResourceManager.GetString(d.l("", 57599), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Text_Basic {
            get {
                return ResourceManager.GetString(d.l("", 60842), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Text_Generic {
            get {
                return ResourceManager.GetString(d.l("", 61423), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Text_Subgrade {
            get {
                return ResourceManager.GetString(d.l("", 60297), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Text_Topsoil_Excess {
            get {
                return ResourceManager.GetString(d.l("", 57549), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Text_Topsoil_Replacement {
            get {
                return ResourceManager.GetString(d.l("", 63090), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 57757), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 61341), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_UndoCreateText {
            get {
                return ResourceManager.GetString(d.l("", 62976), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Update {
            get {
                return ResourceManager.GetString(d.l("", 59866), resourceCulture);
            }
        }

        internal static string NameLabelSiteRegions_Updated {
            get {
                return ResourceManager.GetString(d.l("", 58423), resourceCulture);
            }
        }

        internal static string NewTakeoffReport_Caption {
            get {
                return ResourceManager.GetString(d.l("", 59085), resourceCulture);
            }
        }

        internal static string NewTakeoffReport_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 58996), resourceCulture);
            }
        }

        internal static string Original_Name {
            get {
                return ResourceManager.GetString(d.l("", 60986), resourceCulture);
            }
        }

        internal static string Other_Layer_Category {
            get {
                return ResourceManager.GetString(d.l("", 58932), resourceCulture);
            }
        }

        internal static string OverExcavation_Add {
            get {
                return ResourceManager.GetString(d.l("", 63723), resourceCulture);
            }
        }

        internal static string OverExcavation_AlreadySelected {
            get {
                return ResourceManager.GetString(d.l("", 63079), resourceCulture);
            }
        }

        internal static string OverExcavation_Caption {
            get {
                return ResourceManager.GetString(d.l("", 63615), resourceCulture);
            }
        }

        internal static string OverExcavation_CommandName {
            get {
                return ResourceManager.GetString(d.l("", 59345), resourceCulture);
            }
        }

        internal static string OverExcavation_EnterDepth {
            get {
                return ResourceManager.GetString(d.l("", 58262), resourceCulture);
            }
        }

        internal static string OverExcavation_NoItemsSelected {
            get {
                return ResourceManager.GetString(d.l("", 59348), resourceCulture);
            }
        }

        internal static string OverExcavation_NotClosed {
            get {
                return ResourceManager.GetString(d.l("", 62188), resourceCulture);
            }
        }

        internal static string OverExcavation_NotInList {
            get {
                return ResourceManager.GetString(d.l("", 59130), resourceCulture);
            }
        }

        internal static string OverExcavation_NotLine {
            get {
                return ResourceManager.GetString(d.l("", 62748), resourceCulture);
            }
        }

        internal static string OverExcavation_Remove {
            get {
                return ResourceManager.GetString(d.l("", 57481), resourceCulture);
            }
        }

        internal static string OverExcavation_SelectionSet_Name {
            get {
                return ResourceManager.GetString(d.l("", 62703), resourceCulture);
            }
        }

        internal static string OverExcavation_SelectionSetNotCreated {
            get {
                return ResourceManager.GetString(d.l("", 60468), resourceCulture);
            }
        }

        internal static string OverExcavation_ToolTip_Text {
            get {
                return ResourceManager.GetString(d.l("", 61628), resourceCulture);
            }
        }

        internal static string OverExcavation_ToolTip_Title {
            get {
                return ResourceManager.GetString(d.l("", 60522), resourceCulture);
            }
        }

        internal static string OverExcavation_Undo_AddRemoveAreas {
            get {
                return ResourceManager.GetString(d.l("", 61761), resourceCulture);
            }
        }

        internal static string OverExcavation_Undo_Assign {
            get {
                return ResourceManager.GetString(d.l("", 57524), resourceCulture);
            }
        }

        internal static string OverExcavation_Undo_Create {
            get {
                return ResourceManager.GetString(d.l("", 60780), resourceCulture);
            }
        }

        internal static string OverExcavation_Updated {
            get {
                return ResourceManager.GetString(d.l("", 63141), resourceCulture);
            }
        }

        internal static string OX_Error_ExistingSurfacesNotDefined {
            get {
                return ResourceManager.GetString(d.l("", 58567), resourceCulture);
            }
        }

        internal static string OX_Error_FinishExistingSurfacesSame {
            get {
                return ResourceManager.GetString(d.l("", 61559), resourceCulture);
            }
        }

        internal static string OX_Error_FinishSurfacesNotDefined {
            get {
                return ResourceManager.GetString(d.l("", 57913), resourceCulture);
            }
        }

        internal static string OX_OutputSurfaceExists {
            get {
                return ResourceManager.GetString(d.l("", 59126), resourceCulture);
            }
        }

        internal static string OX_WrongTypeOutputSurfaceExists {
            get {
                return ResourceManager.GetString(d.l("", 59049), resourceCulture);
            }
        }

        internal static string PadTextDlg_PrefixSuffix_Caption {
            get {
                return ResourceManager.GetString(d.l("", 60791), resourceCulture);
            }
        }

        internal static string PadTextDlg_VerticalOffset_Caption {
            get {
                return ResourceManager.GetString(d.l("", 61230), resourceCulture);
            }
        }

        internal static string ProjectCleanup_BlankTextEntitiesRemoved {
            get {
                return ResourceManager.GetString(d.l("", 62060), resourceCulture);
            }
        }

        internal static string ProjectCleanup_BlocksRemoved {
            get {
                return ResourceManager.GetString(d.l("", 59445), resourceCulture);
            }
        }
    }
}
