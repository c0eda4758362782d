namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum GisStatusModes : int
    {
        /// <summary>
        /// Values are not flags: 4 is deleted-new, while 5, 6 and 7 each name a separate
        /// deleted-from state, and 99 lies outside the normal range.
        /// </summary>
        GIS_OLD = 0,             // as originally opened
        GIS_NEW = 1,             // added after file loaded
        GIS_CHANGED = 2,			// changed after file loaded
        GIS_DELETED = 4,         // was NEW, deleted again without being saved
        GIS_DELETED_FROM_OLD = 5,		// remove on next save
        GIS_DELETED_FROM_NEW = 6,		// Avoid saving out unnecessary additions
        GIS_DELETED_FROM_CHANGED = 7,	// Avoid saving out unnecessary additions
        GIS_UNKNOWN = 99,		// used by save+convert
    }
}
