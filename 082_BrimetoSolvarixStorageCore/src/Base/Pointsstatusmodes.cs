/*
 * Numeric status codes for points. The deleted values record whether a point was new, changed or
 * old before it was deleted.
 */
namespace Brimeto.Solvarix.Storage.Core.Base {
    public enum Pointsstatusmodes {
        PTS_INVALID = -1,
        PTS_NEW = 0,
        PTS_CHANGED = 1,
        PTS_OLD = 2,
        PTS_RELEGATED = 3,
        PTS_DELETED_FROM_OLD = 4,
        PTS_DELETED_FROM_NEW = 5,
        PTS_DELETED_FROM_CHANGED = 6,
    }
}
