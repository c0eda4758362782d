/*
 * Byte-backed status codes numbered 0 to 22 in declaration order. csecNone is zero, which is the
 * value any default-initialised field of this type holds.
 */
namespace CoordinateSystem
{
    public enum OBDAVIOErrorCode : byte
    {
        csecNone,
        csecErrorOpeningDB,
        csecSiteExtentsDontMatchZone,
        csecInvalidNorthingEasting,
        csecErrorSettingTolerance,
        csecCouldNotConvert,
        csecCouldNotImport,
        csecCSInvalidForExtents,
        csecInvalidProject,
        csecFailedAddingImportedCS,
        csecFailedAddingCS,
        csecReduceExtents,
        csecSiteNameAlreadyExists,
        csecCSAlreadyExists,
        csecErrorComparingDB,
        csecCSFileDoesNotExist,
        csecCSIBCouldNotBeCreated,
        csecCToolBoxProblem,
        /// <summary>
        /// csecGeoidModelFileDoesNotExist is 18, and the four codes from here run 18 to 22.
        /// </summary>
        csecGeoidModelFileDoesNotExist,
        csecProblemWithSubgriddingGeoidModel,
        csecFailedToWriteSubgriddedGeoidFile,
        csecEmptyCreatedSubgriddedGeoidFile,
        csecCreatedSubgriddedGeoidFileOversized,
    }
}
