/*
 * Converts and combines record statuses held as GisStatusModes values, as digit strings and as
 * plain integers. GetStatus turns a digit string into a mode, and every other helper here that
 * takes a string parses it through GetStatus, so null, "3" or any string outside "0" to "7" is
 * treated as new. Deletion uses a plain deleted mode plus three "deleted from" modes that remember
 * the earlier state; ToDeleted and FromDeleted move between these modes. GetResultStatus merges a
 * stored status with an incoming one. GetStatusString and GetDBFStatus produce the forms that are
 * written out, and GetDBFStatus collapses all deleted variants into one.
 */
using System;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Helper {
    public class GISstatusHelper {
        /// <summary>
        /// GetStatus
        /// </summary>
        public static GisStatusModes GetStatus(string status) {
            // A null string matches no case and falls to the default, as "3" does, so both read as
            // GIS_NEW. "4" gives the plain deleted mode, while "5" to "7" give the variants that
            // remember the earlier state.
            switch (status) {
                case "0":
                    return GisStatusModes.GIS_OLD;
                case "1":
                    return GisStatusModes.GIS_NEW;
                case "2":
                    return GisStatusModes.GIS_CHANGED;
                case "4":
                    return GisStatusModes.GIS_DELETED;
                case "5":
                    return GisStatusModes.GIS_DELETED_FROM_OLD;
                case "6":
                    return GisStatusModes.GIS_DELETED_FROM_NEW;
                case "7":
                    return GisStatusModes.GIS_DELETED_FROM_CHANGED;
                default:
                    return GisStatusModes.GIS_NEW;
            }
        }

        /// <summary>
        /// Is Deleted
        /// </summary>
        /// <param name="mode">Is New, Old, Changed, Deleted or Deleted from Row</param>
        /// <returns>Deleted</returns>
        public static bool IsDeleted(int mode) {
            // Tests the raw codes 4 to 7, the same digits GetStatus maps to the four deleted
            // modes. Any other integer, negatives included, counts as not deleted.
            if (mode == 4) {
                return true;
            }
            if (mode == 6) {
                return true;
            }
            if (mode == 7) {
                return true;
            }
            if (mode == 5) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Is Deleted
        /// </summary>
        /// <param name="mode">Is New, Old, Changed, Deleted or Deleted from Row</param>
        /// <returns>Deleted</returns>
        public static bool IsDeleted(GisStatusModes mode) {
            // Accepts the plain deleted mode and all three "deleted from" variants, the same set
            // GetDBFStatus collapses into one.
            if ((mode == GisStatusModes.GIS_DELETED) || (mode == GisStatusModes.GIS_DELETED_FROM_NEW) ||
                (mode == GisStatusModes.GIS_DELETED_FROM_CHANGED) || (mode == GisStatusModes.GIS_DELETED_FROM_OLD)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Generate Delete Status
        /// </summary>
        /// <param name="mode">Deletable status</param>
        /// <returns>Delete status</returns>
        public static GisStatusModes ToDeleted(GisStatusModes mode) {
            // Each live state maps to the deleted variant that remembers it, so FromDeleted can
            // restore it later. Modes that are already deleted, or that no case names, come back
            // unchanged, so applying this twice gives the same result as once.
            switch (mode) {
                case GisStatusModes.GIS_CHANGED:
                    return GisStatusModes.GIS_DELETED_FROM_CHANGED;
                case GisStatusModes.GIS_NEW:
                    return GisStatusModes.GIS_DELETED_FROM_NEW;
                case GisStatusModes.GIS_OLD:
                    return GisStatusModes.GIS_DELETED_FROM_OLD;
                case GisStatusModes.GIS_DELETED:
                    return GisStatusModes.GIS_DELETED;
                default:
                    return mode;
            }
        }

        /// <summary>
        /// Generate Not Deleted Status
        /// </summary>
        /// <param name="mode">Not Deletable status</param>
        /// <returns>Not Deleted status</returns>
        public static GisStatusModes FromDeleted(GisStatusModes mode) {
            // Inverse of ToDeleted for the three "deleted from" variants; live modes pass through
            // unchanged in the default branch.
            switch (mode) {
                case GisStatusModes.GIS_DELETED_FROM_CHANGED:
                    return GisStatusModes.GIS_CHANGED;
                case GisStatusModes.GIS_DELETED_FROM_NEW:
                    return GisStatusModes.GIS_NEW;
                case GisStatusModes.GIS_DELETED_FROM_OLD:
                    return GisStatusModes.GIS_OLD;
                case GisStatusModes.GIS_DELETED:
                    // The plain deleted mode records no earlier state, so undeleting it yields
                    // changed rather than new or old.
                    return GisStatusModes.GIS_CHANGED;
                default:
                    return mode;
            }
        }

        /// <summary>
        /// Get Status for Dbase file
        /// </summary>
        public static string GetStatusString(int status, bool asOld) {
            // With asOld set, every branch yields "0", so all records are written as old.
            // Otherwise codes 4 to 7 collapse to "4", 2 stays "2", 0 stays "0", and everything
            // else, including 1, 3 and negative numbers, becomes "1". For example, status 6 with
            // asOld false gives "4".
            switch (status) {
                case 7:
                case 6:
                case 4:
                case 5:
                    if (asOld) {
                        return "0";
                    }
                    return "4";
                case 2:
                    if (asOld) {
                        return "0";
                    }
                    return "2";
                case 0:
                    return "0";
                default:
                    if (asOld) {
                        return "0";
                    }
                    return "1";
            }
        }
        /// <summary>
        /// GetStatus
        /// </summary>
        public static string GetStatusString(GisStatusModes status) {
            // Writes the enum's underlying integer as decimal text, so the result depends on the
            // numeric values GisStatusModes assigns.
            return ((int)status).ToString();
        }

        /// <summary>
        /// Get the Result of Statusupdate
        /// </summary>
        /// <param name="oldStatusString">Old Status String</param>
        /// <param name="newStatus">New Status</param>
        /// <returns>Status String</returns>
        public static string GetResultStatus(string oldStatusString, GisStatusModes newStatus) {
            // Starts from the incoming status, and the switches below only override it. Any
            // newStatus not listed, such as a "deleted from" variant, is returned as given.
            GisStatusModes result = newStatus;
            GisStatusModes oldStatus = GetStatus(oldStatusString);

            switch (newStatus) {
                case GisStatusModes.GIS_NEW:
                case GisStatusModes.GIS_OLD:
                    // An incoming new or old status never replaces a stored state. A stored live
                    // state is kept, and a stored "deleted from" variant is restored to its live
                    // state; for example, stored "6" with incoming GIS_OLD gives GIS_NEW. A stored
                    // plain deleted status ("4") matches no case, so the incoming status stands.
                    switch (oldStatus) {
                        case GisStatusModes.GIS_OLD:
                            result = GisStatusModes.GIS_OLD;
                            break;
                        case GisStatusModes.GIS_NEW:
                            result = GisStatusModes.GIS_NEW;
                            break;
                        case GisStatusModes.GIS_CHANGED:
                            result = GisStatusModes.GIS_CHANGED;
                            break;
                        case GisStatusModes.GIS_DELETED_FROM_OLD:
                            result = GisStatusModes.GIS_OLD;
                            break;
                        case GisStatusModes.GIS_DELETED_FROM_NEW:
                            result = GisStatusModes.GIS_NEW;
                            break;
                        case GisStatusModes.GIS_DELETED_FROM_CHANGED:
                            result = GisStatusModes.GIS_CHANGED;
                            break;
                    }
                    break;
                case GisStatusModes.GIS_CHANGED:
                    // A record that is still new stays new when edited; any other stored status
                    // yields changed.
                    if (oldStatus == GisStatusModes.GIS_NEW) {
                        result = GisStatusModes.GIS_NEW;
                    }
                    break;
                case GisStatusModes.GIS_DELETED:
                    // Deleting keeps a stored deleted status as it is and otherwise records which
                    // live state was deleted. For example, stored "0" with incoming GIS_DELETED
                    // gives GIS_DELETED_FROM_OLD.
                    switch (oldStatus) {
                        case GisStatusModes.GIS_DELETED:
                        case GisStatusModes.GIS_DELETED_FROM_OLD:
                        case GisStatusModes.GIS_DELETED_FROM_NEW:
                        case GisStatusModes.GIS_DELETED_FROM_CHANGED:
                            result = oldStatus;
                            break;
                        case GisStatusModes.GIS_OLD:
                            result = GisStatusModes.GIS_DELETED_FROM_OLD;
                            break;
                        case GisStatusModes.GIS_NEW:
                            result = GisStatusModes.GIS_DELETED_FROM_NEW;
                            break;
                        case GisStatusModes.GIS_CHANGED:
                            result = GisStatusModes.GIS_DELETED_FROM_CHANGED;
                            break;
                    }
                    break;
            }

            return GetStatusString(result);
        }

        /// <summary>
        /// TryToChanged
        /// </summary>
        public static GisStatusModes TryToChanged(GisStatusModes mode) {
            // Only a new record keeps its status; every other mode, deleted ones included, becomes
            // changed.
            if (mode == GisStatusModes.GIS_NEW) {
                return GisStatusModes.GIS_NEW;
            }
            return GisStatusModes.GIS_CHANGED;
        }

        /// <summary>
        /// Is "New" or "Changed", also when deleted from these
        /// </summary>
        /// <param name="statusString">Old Status String</param>
        /// <returns>Status (=true)</returns>
        public static bool IsNewChanged(string statusString) {
            // Deleted records count as new or changed when they were deleted from those states, so
            // "6" and "7" give true while "4" and "5" give false. Null and unrecognized strings
            // parse as new and give true.
            GisStatusModes mode = GetStatus(statusString);
            try {
                switch (mode) {
                    case GisStatusModes.GIS_OLD:
                        return false;
                    case GisStatusModes.GIS_NEW:
                        return true;
                    case GisStatusModes.GIS_CHANGED:
                        return true;
                    case GisStatusModes.GIS_DELETED:
                        return false;
                    case GisStatusModes.GIS_DELETED_FROM_OLD:
                        return false;
                    case GisStatusModes.GIS_DELETED_FROM_NEW:
                        return true;
                    case GisStatusModes.GIS_DELETED_FROM_CHANGED:
                        return true;
                    case GisStatusModes.GIS_UNKNOWN:
                        return false;
                    default:
                        return true;
                }
            } catch {
                return true;
            }
        }

        /// <summary>
        /// Is "New" or "Changed" but not Deleted
        /// </summary>
        /// <param name="statusString">Old Status String</param>
        /// <returns>Status (=true)</returns>
        public static bool IsNewChangedNotDeleted(string statusString) {
            try {
                GisStatusModes mode = GetStatus(statusString);
                // Only live new or changed records count. A null or unrecognized string parses as
                // new and so returns true.
                if ((mode == GisStatusModes.GIS_CHANGED) || (mode == GisStatusModes.GIS_NEW)) {
                    return true;
                }
                return false;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Is Not Deleted
        /// </summary>
        /// <param name="statusString">Old Status String</param>
        /// <returns>Status (=true)</returns>
        public static bool IsNotDeleted(string statusString) {
            try {
                GisStatusModes mode = GetStatus(statusString);
                // The four deleted modes checked here are the ones IsDeleted(GisStatusModes)
                // accepts. Unknown strings parse as new and therefore count as not deleted.
                if (mode == GisStatusModes.GIS_DELETED || mode == GisStatusModes.GIS_DELETED_FROM_NEW ||
                    mode == GisStatusModes.GIS_DELETED_FROM_CHANGED || mode == GisStatusModes.GIS_DELETED_FROM_OLD) {
                    return false;
                }
                return true;
            } catch {
                return true;
            }
        }

        /// <summary>
        /// Get Status for Dbase file, every deleted status becomes GisStatusModes.GIS_DELETED
        /// </summary>
        /// <param name="statusString">Old Status String</param>
        /// <returns>Status(int)</returns>
        public static int GetDBFStatus(string statusString) {
            // Collapses every deleted variant to GIS_DELETED before the integer cast, so "5" and
            // "6" both give the value of GIS_DELETED. Other modes keep their own integer.
            GisStatusModes mode = GetStatus(statusString);
            switch (mode) {
                case GisStatusModes.GIS_DELETED:
                case GisStatusModes.GIS_DELETED_FROM_OLD:
                case GisStatusModes.GIS_DELETED_FROM_NEW:
                case GisStatusModes.GIS_DELETED_FROM_CHANGED:
                    mode = GisStatusModes.GIS_DELETED;
                    break;
            }
            return (int)mode;
        }
    }
}
