// The string table's entries the cross-section transform panel reads and no Designer file declares: looked up in the table like the others.
namespace GARTEBEX.UI.Commands
{
    public partial class StrongTypedStringTable
    {
        /// <summary>
        /// Every property reads its entry again on each access, in the culture held by
        /// resourceCulture. The key string must match the entry's name in the table exactly, so
        /// renaming a property does not rename its key. If the table has no entry for a key,
        /// ResourceManager.GetString returns null rather than throwing, and callers get null.
        /// </summary>
        public static string BlocksPerSideOutsideOfAreaSettingName => ResourceManager.GetString("BlocksPerSideOutsideOfAreaSettingName", resourceCulture);
        public static string BlocksTransformationOutsideOfAreaSettingName => ResourceManager.GetString("BlocksTransformationOutsideOfAreaSettingName", resourceCulture);
        public static string CreatesDepictionSettingName => ResourceManager.GetString("CreatesDepictionSettingName", resourceCulture);
        public static string HorizontalSectionPtCountSettingName => ResourceManager.GetString("HorizontalSectionPtCountSettingName", resourceCulture);
        public static string SelectedContourStyleSerialNumberSettingName => ResourceManager.GetString("SelectedContourStyleSerialNumberSettingName", resourceCulture);
        public static string SelectedMappingSettingsNameSettingName => ResourceManager.GetString("SelectedMappingSettingsNameSettingName", resourceCulture);
        public static string SelectedMarkupCodeStyleSerialNumberSettingName => ResourceManager.GetString("SelectedMarkupCodeStyleSerialNumberSettingName", resourceCulture);
        public static string SelectedMarkupLayerNameSettingName => ResourceManager.GetString("SelectedMarkupLayerNameSettingName", resourceCulture);
        public static string SelectedRegenerationCrossSectionLayerStyleSerialNumberSettingName => ResourceManager.GetString("SelectedRegenerationCrossSectionLayerStyleSerialNumberSettingName", resourceCulture);
        public static string SelectedRegenerationMarkupLayerStyleSerialNumberSettingName => ResourceManager.GetString("SelectedRegenerationMarkupLayerStyleSerialNumberSettingName", resourceCulture);
        public static string SelectedRegenerationSheetLayerStyleSerialNumberSettingName => ResourceManager.GetString("SelectedRegenerationSheetLayerStyleSerialNumberSettingName", resourceCulture);
        public static string SelectedSurfaceStyleSerialNumberSettingName => ResourceManager.GetString("SelectedSurfaceStyleSerialNumberSettingName", resourceCulture);
        public static string SelectedVerticalAlignmentSerialNumberSettingName => ResourceManager.GetString("SelectedVerticalAlignmentSerialNumberSettingName", resourceCulture);
        public static string SheetMarginBottomSettingName => ResourceManager.GetString("SheetMarginBottomSettingName", resourceCulture);
        public static string SheetMarginLeftSettingName => ResourceManager.GetString("SheetMarginLeftSettingName", resourceCulture);
        public static string SheetMarginRightSettingName => ResourceManager.GetString("SheetMarginRightSettingName", resourceCulture);
        public static string SheetMarginTopSettingName => ResourceManager.GetString("SheetMarginTopSettingName", resourceCulture);
        public static string SlopeTriangleIndentPtCountSettingName => ResourceManager.GetString("SlopeTriangleIndentPtCountSettingName", resourceCulture);
        public static string ThresholdDistanceRatioSettingName => ResourceManager.GetString("ThresholdDistanceRatioSettingName", resourceCulture);
        public static string ThresholdZRatioSettingName => ResourceManager.GetString("ThresholdZRatioSettingName", resourceCulture);
        /// <summary>
        /// These two keys carry the command's name and an OptionKey part, unlike the plain
        /// SettingName entries above. Their spelling must match the table entries exactly.
        /// </summary>
        public static string TransformCrossSectionSheetTo3DCmdUI_OptionKey_CloseFormAndDisplayInAllView => ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_OptionKey_CloseFormAndDisplayInAllView", resourceCulture);
        public static string TransformCrossSectionSheetTo3DCmdUI_OptionKey_MergeColinearLines => ResourceManager.GetString("TransformCrossSectionSheetTo3DCmdUI_OptionKey_MergeColinearLines", resourceCulture);
    }
}
