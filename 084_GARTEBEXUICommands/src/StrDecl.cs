namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// The resource keys part of the string table reads: as everywhere else in the table, each key is the name of the
    /// property that reads it.
    /// </summary>
    internal static class StrDecl
    {
        /// <summary>
        /// Each value equals its own constant name through nameof. Renaming a constant therefore
        /// changes the resource key it looks up, and the resource entry must be renamed along with
        /// it. Spelling in these names, such as Guss, must match the resource entries character for
        /// character.
        /// </summary>
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementHeatedStabilization = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementHeatedStabilization);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementSurfaceCourse = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementSurfaceCourse);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementRoadbedTLessFifteen = nameof(FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementRoadbedTLessFifteen);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementRoadbedTMoreFifteen = nameof(FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementRoadbedTMoreFifteen);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementSurfaceCourse = nameof(FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementSurfaceCourse);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementBaseline = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementBaseline);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementCementBaseCourse = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementCementBaseCourse);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementHeatedStabilization = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementHeatedStabilization);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementParticleBaseCourse = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementParticleBaseCourse);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementSubBase = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementSubBase);
        internal const string FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementSurfaceCourse = nameof(FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementSurfaceCourse);
        internal const string FinishedPavementReportCmdUI_EditStandardName = nameof(FinishedPavementReportCmdUI_EditStandardName);
        internal const string FinishedPavementReportCmdUI_Error_SameSurfaceDefined = nameof(FinishedPavementReportCmdUI_Error_SameSurfaceDefined);
        internal const string FinishedPavementReportCmdUI_Question_FilterRemoveAreaSelection = nameof(FinishedPavementReportCmdUI_Question_FilterRemoveAreaSelection);
        internal const string FinishedPavementReportPreview_NumOfSheets = nameof(FinishedPavementReportPreview_NumOfSheets);
        internal const string FinishedPavementReportPreview_Sheet = nameof(FinishedPavementReportPreview_Sheet);
        /// <summary>
        /// The FinishedSurfaceReport keys begin here. They follow the same rule: constant name and
        /// resource key are one string.
        /// </summary>
        internal const string FinishedSurfaceReport_AnalyzingTriangleLines = nameof(FinishedSurfaceReport_AnalyzingTriangleLines);
        internal const string FinishedSurfaceReport_AnalyzingTriangles = nameof(FinishedSurfaceReport_AnalyzingTriangles);
        internal const string FinishedSurfaceReport_Caption = nameof(FinishedSurfaceReport_Caption);
        internal const string FinishedSurfaceReport_CommandName = nameof(FinishedSurfaceReport_CommandName);
        internal const string FinishedSurfaceReport_ComputingBoundaries = nameof(FinishedSurfaceReport_ComputingBoundaries);
        internal const string FinishedSurfaceReport_CreatingBoundaries = nameof(FinishedSurfaceReport_CreatingBoundaries);
        internal const string FinishedSurfaceReport_EnterBiggerZero = nameof(FinishedSurfaceReport_EnterBiggerZero);
        internal const string FinishedSurfaceReport_ExcludeSmallAreaDatas = nameof(FinishedSurfaceReport_ExcludeSmallAreaDatas);
        /// <summary>
        /// One key per inspection value option. Adding an option needs both a constant here and a
        /// resource entry with the identical name.
        /// </summary>
        internal const string FinishedSurfaceReport_InspectionValue_AverageError = nameof(FinishedSurfaceReport_InspectionValue_AverageError);
        internal const string FinishedSurfaceReport_InspectionValue_GridAverage = nameof(FinishedSurfaceReport_InspectionValue_GridAverage);
        internal const string FinishedSurfaceReport_InspectionValue_HighestPoint = nameof(FinishedSurfaceReport_InspectionValue_HighestPoint);
        internal const string FinishedSurfaceReport_InspectionValue_IDW = nameof(FinishedSurfaceReport_InspectionValue_IDW);
        internal const string FinishedSurfaceReport_InspectionValue_LowestPoint = nameof(FinishedSurfaceReport_InspectionValue_LowestPoint);
        internal const string FinishedSurfaceReport_InspectionValue_MedianPoint = nameof(FinishedSurfaceReport_InspectionValue_MedianPoint);
        internal const string FinishedSurfaceReport_InspectionValue_ModeError = nameof(FinishedSurfaceReport_InspectionValue_ModeError);
        internal const string FinishedSurfaceReport_InspectionValue_ModePoint = nameof(FinishedSurfaceReport_InspectionValue_ModePoint);
        internal const string FinishedSurfaceReport_InspectionValue_NearestNeighbor = nameof(FinishedSurfaceReport_InspectionValue_NearestNeighbor);
        internal const string FinishedSurfaceReport_InspectionValue_TIN = nameof(FinishedSurfaceReport_InspectionValue_TIN);
        internal const string FinishedSurfaceReport_InvalidValue = nameof(FinishedSurfaceReport_InvalidValue);
        internal const string FinishedSurfaceReport_SettingsHandlerDescription = nameof(FinishedSurfaceReport_SettingsHandlerDescription);
    }
}
