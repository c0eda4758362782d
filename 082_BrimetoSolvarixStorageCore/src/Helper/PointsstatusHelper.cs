using Brimeto.Solvarix.Storage.Core.Base;

namespace Brimeto.Solvarix.Storage.Core.Helper {
    /// <summary>
    /// Maps point status codes between live and deleted forms; every int overload casts and defers
    /// to the enum overload.
    /// </summary>
    public class PointsstatusHelper {
        /// <summary>
        /// Is Deleted
        /// </summary>
        /// <param name="mode">Is New, Old or Changed Row</param>
        /// <returns>Deleted</returns>
        public static bool IsDeleted(int mode) {
            if (mode == -1) {
                return true;
            }
            if (mode == 5) {
                return true;
            }
            if (mode == 6) {
                return true;
            }
            if (mode == 4) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Is "New", "Changed" or "Old" but not Deleted
        /// </summary>
        /// <param name="mode">Status</param>
        /// <returns>Status (=true) Not Deleted</returns>
        public static bool IsNewChangedNotDeleted(Pointsstatusmodes mode) {
            try {
                if ((mode == 0) || (mode == Pointsstatusmodes.PTS_CHANGED)) {
                    return true;
                }
                return false;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Is "New", "Changed" or "Old" but not Deleted
        /// </summary>
        /// <param name="mode">Status</param>
        /// <returns>Status (=true) Not Deleted</returns>
        public static bool IsNewChangedNotDeleted(int mode) {
            try {
                return IsNewChangedNotDeleted((Pointsstatusmodes)mode);
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Is Not Deleted
        /// </summary>
        /// <param name="mode">Any Status</param>
        /// <returns>Status (=true) Not Deleted</returns>
        public static bool IsNotDeleted(Pointsstatusmodes mode) {
            try {
                if (mode == Pointsstatusmodes.PTS_INVALID || mode == Pointsstatusmodes.PTS_DELETED_FROM_OLD ||
                    mode == Pointsstatusmodes.PTS_DELETED_FROM_NEW || mode == Pointsstatusmodes.PTS_DELETED_FROM_CHANGED) {
                    return false;
                }
                return true;
            } catch {
                return true;
            }
        }

        /// <summary>
        /// Is Not Deleted
        /// </summary>
        /// <param name="mode">Any Status</param>
        /// <returns>Status (=true) Not Deleted</returns>
        public static bool IsNotDeleted(int mode) {
            try {
                return IsNotDeleted((Pointsstatusmodes)mode);
            } catch {
                return true;
            }
        }

        /// <summary>
        /// Generate Delete Status
        /// </summary>
        /// <param name="mode">Deletable status</param>
        /// <returns>Delete status</returns>
        public static Pointsstatusmodes ToDeleted(Pointsstatusmodes mode) {
            switch (mode) {
                case Pointsstatusmodes.PTS_CHANGED:
                    return Pointsstatusmodes.PTS_DELETED_FROM_CHANGED;
                case Pointsstatusmodes.PTS_NEW:
                    return Pointsstatusmodes.PTS_DELETED_FROM_NEW;
                case Pointsstatusmodes.PTS_OLD:
                    return Pointsstatusmodes.PTS_DELETED_FROM_OLD;
                case Pointsstatusmodes.PTS_INVALID:
                    return Pointsstatusmodes.PTS_INVALID;
                default:
                    return mode;
            }
        }

        /// <summary>
        /// Generate Delete Status
        /// </summary>
        /// <param name="mode">Deletable status</param>
        /// <returns>Delete status</returns>
        public static int ToDeleted(int mode) {
            return (int)ToDeleted((Pointsstatusmodes)mode);
        }

        /// <summary>
        /// Generate Not Deleted Status
        /// </summary>
        /// <param name="mode">Not Deletable status</param>
        /// <returns>Not Deleted status</returns>
        public static Pointsstatusmodes FromDeleted(Pointsstatusmodes mode) {
            if (mode != Pointsstatusmodes.PTS_INVALID) {
                switch (mode) {
                    case Pointsstatusmodes.PTS_DELETED_FROM_CHANGED:
                        return Pointsstatusmodes.PTS_CHANGED;
                    case Pointsstatusmodes.PTS_DELETED_FROM_NEW:
                        return Pointsstatusmodes.PTS_NEW;
                    case Pointsstatusmodes.PTS_DELETED_FROM_OLD:
                        return Pointsstatusmodes.PTS_OLD;
                }
            } else {
                return Pointsstatusmodes.PTS_CHANGED;
            }
            return mode;
        }

        /// <summary>
        /// Generate Not Deleted Status
        /// </summary>
        /// <param name="mode">Not Deletable status</param>
        /// <returns>Not Deleted status</returns>
        public static int FromDeleted(int mode) {
            return (int)FromDeleted((Pointsstatusmodes)mode);
        }

        /// <summary>
        /// TryToChanged
        /// </summary>
        public static Pointsstatusmodes TryToChanged(Pointsstatusmodes mode) {
            if (mode == Pointsstatusmodes.PTS_NEW) {
                return Pointsstatusmodes.PTS_NEW;
            }
            return Pointsstatusmodes.PTS_CHANGED;
        }

        /// <summary>
        /// TryToChanged
        /// </summary>
        public static int TryToChanged(int mode) {
            return (int)TryToChanged((Pointsstatusmodes)mode);
        }

    }
}
