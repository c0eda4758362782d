/*
 * Three byte enums: export result codes, the kind of file to generate, and text alignment. The
 * result codes are mostly implicit and consecutive, but two explicit assignments break the run. A
 * block in the middle carries the coordinate-system failures of OBDAVIOErrorCode under exp names.
 * The file-type and alignment values are plain ordinals starting at 0.
 */
namespace MivaDex
{
    public enum TxTELLANIAExportDesignErrorCode : byte
    {
        /// <summary>
        /// Zero, so a default-initialised result reads as expOK.
        /// </summary>
        expOK,
        expFileExists,
        expPathDoesNotExist,
        expFileTypeNotSupported,
        expFileTypeMismatch,
        expInvalidFileExtension,
        expTINTooDense,
        expNothingToExport,
        expCanceledByClient,
        expError,
        expInvalidFileFormatVersion,
        expInappropriateFileFormatVersion,
        expFileDoesNotExist,
        expFailedToloadFile,
        expNothingToConvert,
        expFailedToSaveFile,
        expFailedToConvertFile,
        expSiteMapContainsNoData,
        expAvoidanceZoneContainsNoData,
        expDesignContainsNoData,
        expInvalidDataSiteMap,
        expInvalidDataAvoidanceZone,
        expInvalidDesignGuidanceFile,
        expInvalidBackgroundFile,
        expInvalidSiteMapFile,
        expInvalidAvoidanceZoneFile,
        expSiteMapTooLarge,
        expAvoidanceZoneTooLarge,
        expDesignAndBackgroundFilesTooLarge,
        expGeoidNotSupported,
        expProblemWithCoordSystem,
        expUnableToAccessCoordSystem,
        /// <summary>
        /// Value 32. This member and the sixteen after it mirror csecErrorOpeningDB (1) through
        /// csecCToolBoxProblem (17), each exp value being its csec value plus 31; for example,
        /// csecReduceExtents 11 corresponds to expReduceExtents 42.
        /// </summary>
        expErrorOpeningDB,
        expSiteExtentsDontMatchZone,
        expInvalidNorthingEasting,
        /// <summary>
        /// The run from expErrorOpeningDB to expCToolBoxProblem uses the same names as the csec
        /// codes in OBDAVIOErrorCode, in the same order, but sits at different numbers, so converting
        /// between the two needs a lookup rather than a cast.
        /// </summary>
        expErrorSettingTolerance,
        expCouldNotConvert,
        expCouldNotImport,
        expCSInvalidForExtents,
        expInvalidProject,
        expFailedAddingImportedCS,
        expFailedAddingCS,
        expReduceExtents,
        expSiteNameAlreadyExists,
        expCSAlreadyExists,
        expErrorComparingDB,
        expCSFileDoesNotExist,
        expCSIBCouldNotBeCreated,
        expCToolBoxProblem,
        expReduceExtentsSiteMap,
        expElevationExtentsBad,
        expNoLinework3DSelected,
        expNoGuidanceAlignmentExported,
        expUnsupportedCSConventions,
        expUnsupportedDatum,
        expUnsupportedProjection,
        expUnsupportedShiftGrid,
        /// <summary>
        /// The explicit 57 equals the value it would take implicitly after expUnsupportedShiftGrid
        /// at 56. It mirrors csecGeoidModelFileDoesNotExist, which is 18.
        /// </summary>
        expGeoidModelFileDoesNotExist = 57,
        /// <summary>
        /// Jumps to 74, leaving 58 to 73 unnamed. The next three members run 75 to 77 and mirror
        /// csec 20 to 22, so from csec 19 onward the offset is 55 rather than the 31 used earlier.
        /// </summary>
        expProblemWithSubgriddingGeoidModel = 74,
        expFailedToWriteSubgriddedGeoidFile,
        expEmptyCreatedSubgriddedGeoidFile,
        expCreatedSubgriddedGeoidFileOversized,
        expTSDFileNotSuppplied,
        expNoHardwareSupportForExistingCSGridData,
        expUnsupportedSnakeGrid,
    }

    public enum TxTELLANIAFileTypeToGenerate : byte
    {
        fttgSVDFile,
        fttgSVLBackkgndFile,
        fttgSVLSiteBackgndFile,
        fttgSVLAvoidZoneFile,
        fttgSVL3DLineGuidanceFile,
        fttgSVLGuidanceAlignmentFile,
    }

    public enum TxTextAlignment : byte
    {
        kTextAlignBaseLineLeft,
        kTextAlignBaseLineCenter,
        kTextAlignBaseLineRight,
        kTextAlignBottomLeft,
        kTextAlignBottomCenter,
        kTextAlignBottomRight,
        kTextAlignMiddleLeft,
        kTextAlignMiddleCenter,
        kTextAlignMiddleRight,
        /// <summary>
        /// The top row is ordered Right, Center, Left, unlike the baseline, bottom and middle rows,
        /// so kTextAlignTopLeft is 11 rather than 9. The formula row*3 + column, with Left 0,
        /// Center 1 and Right 2, matches only the first three rows.
        /// </summary>
        kTextAlignTopRight,
        kTextAlignTopCenter,
        kTextAlignTopLeft,
        kTextAlignAligned,
        kTextAlignCenter,
        kTextAlignFit,
    }
}
