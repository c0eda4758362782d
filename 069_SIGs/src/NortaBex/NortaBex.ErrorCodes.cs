/*
 * Declares two byte-based error code enumerations. TCTCTComponentErrorCode has 71 members, from
 * cecOK = 0 to cecNFFContainsNoSurfaces = 70. TPROImportErrorCode has 48 members, from proerrOK =
 * 0 to proerrDCFileIOErr_Error = 47. Many names appear in both with a different prefix, but the
 * numbers do not line up, so converting between them has to go name by name, not by cast.
 */
namespace NortaBex {
    [Borland.Delphi.TUnitName("NortaBex")]
    public enum TCTCTComponentErrorCode : byte {
        cecOK = 0, cecFileExists = 1, cecPathDoesNotExist = 2, cecFileTypeNotSupported = 3, cecFileTypeMismatch = 4, cecInvalidFileExtension = 5, cecTINTooDense = 6, cecNothingToExport = 7, cecCanceledByClient = 8, 
        cecError = 9, cecCATFileTypeInfoUnspecified = 10, cecUnsupportedCATDataStorageCombination = 11, cecInvalidFileFormatVersion = 12, cecInappropriateFileFormatVersion = 13, cecFileDoesNotExist = 14, cecFailedToLoadFile = 15, cecNothingToConvert = 16, cecFailedToSaveFile = 17, cecFailedToConvertFile = 18, cecExtentsTooLarge = 19, 
        /// <summary>
        /// The PRO-file codes start at cecPROFileContainsNoLayers = 23 and match
        /// TPROImportErrorCode names in the same order but at other numbers:
        /// proerrPROFileContainsNoLayers is 2, while the cec member is 23.
        /// </summary>
        cecElevationExtentsBad = 20, cecNoLinework3DSelected = 21, cecNoGuidanceAlignmentExported = 22, cecPROFileContainsNoLayers = 23, cecFailedToOpenPROFile = 24, cecFailedToImportLineworkFromPROFile = 25, cecFailedToExportDataFromPROFileToDXFFile = 26, cecNoBackgroundLineworksInPROFile = 27, cecFailedToImportSurfacesFromPROFile = 28, cecNoLoadableSurfacesInPROFile = 29, 
        cecPROFileContainsNoTrianges = 30, cecNoRoadDataFoundInPROFile = 31, cecUnableToCalculateRoadGeometryDistance = 32, cecUnhandledCenterlineSegmentTypeInPROFile = 33, cecUnknownCenterlineSegmentTypeInPROFile = 34, cecFailedToImportRoadDataFromPROFile = 35, cecDCFileIOErr_EX_DLLFailed = 36, cecDCFileIOErr_EX_FunctionFailed = 37, cecDCFileIOErr_EX_BadFileFailed = 38, cecDCFileIOErr_EX_DCFailed = 39, 
        cecDCFileIOErr_EX_RoadJobFailed = 40, cecDCFileIOErr_EX_NoVAL = 41, cecDCFileIOErr_EX_HALFailed = 42, cecDCFileIOErr_EX_VALFailed = 43, cecDCFileIOErr_EX_XSECFailed = 44, cecDCFileIOErr_EX_WriteFailed = 45, cecDCFileIOErr_EX_NegativeOffsetWritten = 46, cecDCFileIOErr_IM_DLLFailed = 47, cecDCFileIOErr_IM_FunctionFailed = 48, cecDCFileIOErr_IM_BadName = 49, 
        cecDCFileIOErr_IM_ReadFailed = 50, cecDCFileIOErr_IM_NoFile = 51, cecDCFileIOErr_IM_Memory = 52, cecDCFileIOErr_IM_Parse = 53, cecDCFileIOErr_IM_Unknown = 54, cecDCFileIOErr_IM_HALFailed = 55, cecDCFileIOErr_IM_VALFailed = 56, cecDCFileIOErr_IM_RoadJobFailed = 57, cecDCFileIOErr_IM_SuperFailed = 58, cecDCFileIOErr_IM_XSECFailed = 59, 
        /// <summary>
        /// The DCFileIO codes end at 63, and members 64 to 70 cover the remaining road import and
        /// NFF names.
        /// </summary>
        cecDCFileIOErr_IM_PlacementFailed = 60, cecDCFileIOErr_IM_RoadNameExists = 61, cecDCFileIOErr_IM_TemplateWiden = 62, cecDCFileIOErr_IM_SuperPivotNotCenter = 63, cecExceptionOnRoadImportFromPROFile = 64, cecNoRoadDesignForRegionInPROFile = 65, cecNoRoadDataFoundInDCFile = 66, cecFailedToImportRoadDataFromDCFile = 67, cecNFFUnsupportedVersion = 68, cecNFFContainsGuidanceAlignmentsOnly = 69, 
        cecNFFContainsNoSurfaces = 70
    }
    /// <summary>
    /// This enum has DCFileIO OK codes at 15 and 27 that TCTCTComponentErrorCode lacks, so the gap
    /// between matching names shrinks after each one. proerrDCFileIOErr_EX_DLLFailed (16) matches
    /// cec 36, a gap of 20, and proerrDCFileIOErr_IM_DLLFailed (28) matches cec 47, a gap of 19.
    /// </summary>
    [Borland.Delphi.TUnitName("NortaBex")]
    public enum TPROImportErrorCode : byte {
        proerrOK = 0, proerrNothingToExport = 1, proerrPROFileContainsNoLayers = 2, proerrFailedToOpenPROFile = 3, proerrFailedToImportLineworkFromPROFile = 4, proerrFailedToExportDataFromPROFileToDXFFile = 5, proerrNoBackgroundLineworksInPROFile = 6, proerrFailedToImportSurfacesFromPROFile = 7, proerrNoLoadableSurfacesInPROFile = 8, proerrPROFileContainsNoTrianges = 9, 
        proerrNoRoadDataFoundInPROFile = 10, proerrUnableToCalculateRoadGeometryDistance = 11, proerrUnhandledCenterlineSegmentTypeInPROFile = 12, proerrUnknownCenterlineSegmentTypeInPROFile = 13, proerrFailedToImportRoadDataFromPROFile = 14, proerrDCFileIOErr_EX_OK = 15, proerrDCFileIOErr_EX_DLLFailed = 16, proerrDCFileIOErr_EX_FunctionFailed = 17, proerrDCFileIOErr_EX_BadFileFailed = 18, proerrDCFileIOErr_EX_DCFailed = 19, 
        proerrDCFileIOErr_EX_RoadJobFailed = 20, proerrDCFileIOErr_EX_NoVAL = 21, proerrDCFileIOErr_EX_HALFailed = 22, proerrDCFileIOErr_EX_VALFailed = 23, proerrDCFileIOErr_EX_XSECFailed = 24, proerrDCFileIOErr_EX_WriteFailed = 25, proerrDCFileIOErr_EX_NegativeOffsetWritten = 26, proerrDCFileIOErr_IM_OK = 27, proerrDCFileIOErr_IM_DLLFailed = 28, proerrDCFileIOErr_IM_FunctionFailed = 29, 
        proerrDCFileIOErr_IM_BadName = 30, proerrDCFileIOErr_IM_ReadFailed = 31, proerrDCFileIOErr_IM_NoFile = 32, proerrDCFileIOErr_IM_Memory = 33, proerrDCFileIOErr_IM_Parse = 34, proerrDCFileIOErr_IM_Unknown = 35, proerrDCFileIOErr_IM_HALFailed = 36, proerrDCFileIOErr_IM_VALFailed = 37, proerrDCFileIOErr_IM_RoadJobFailed = 38, proerrDCFileIOErr_IM_SuperFailed = 39, 
        /// <summary>
        /// proerrDCFileIOErr_Error = 47 has no member of the same name in TCTCTComponentErrorCode.
        /// </summary>
        proerrDCFileIOErr_IM_XSECFailed = 40, proerrDCFileIOErr_IM_PlacementFailed = 41, proerrDCFileIOErr_IM_RoadNameExists = 42, proerrDCFileIOErr_IM_TemplateWiden = 43, proerrDCFileIOErr_IM_SuperPivotNotCenter = 44, proerrExceptionOnRoadImportFromPROFile = 45, proerrNoRoadDesignForRegionInPROFile = 46, proerrDCFileIOErr_Error = 47
    }
}
