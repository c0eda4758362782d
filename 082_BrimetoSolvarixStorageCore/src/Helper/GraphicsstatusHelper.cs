/*
 * Converts GraphicsStatusModes values to and from byte codes, import integers and export strings,
 * and sorts modes into deleted, hidden and active groups. The byte codes and the import codes use
 * different numbers for the same modes. GPH_INVALID counts as deleted in every check. ToDeleted
 * and FromDeleted map NEW, CHANGED and OLD to their deleted forms and back.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Helper
{
    public static class GraphicsstatusHelper
    {
        /// <summary>
        /// Uses the codes 0–6, with 255 for INVALID and any unlisted mode; each listed mode
        /// round-trips through ToGraphicsstatusmode(byte).
        /// </summary>
        public static byte ToByte(GraphicsStatusModes statusmode)
        {
            switch (statusmode)
            {
                case GraphicsStatusModes.GPH_INVALID: return 255;
                case GraphicsStatusModes.GPH_NEW: return 0;
                case GraphicsStatusModes.GPH_CHANGED: return 1;
                case GraphicsStatusModes.GPH_OLD: return 2;
                case GraphicsStatusModes.GPH_HIDDEN: return 3;
                case GraphicsStatusModes.GPH_DELETED_FROM_OLD: return 4;
                case GraphicsStatusModes.GPH_DELETED_FROM_NEW: return 5;
                case GraphicsStatusModes.GPH_DELETED_FROM_CHANGED: return 6;
                default: return 255;
            }
        }

        /// <summary>
        /// Any byte outside 0–6, such as 7 or 255, becomes GPH_INVALID.
        /// </summary>
        public static GraphicsStatusModes ToGraphicsstatusmode(byte b)
        {
            switch (b)
            {
                case 0: return GraphicsStatusModes.GPH_NEW;
                case 1: return GraphicsStatusModes.GPH_CHANGED;
                case 2: return GraphicsStatusModes.GPH_OLD;
                case 3: return GraphicsStatusModes.GPH_HIDDEN;
                case 4: return GraphicsStatusModes.GPH_DELETED_FROM_OLD;
                case 5: return GraphicsStatusModes.GPH_DELETED_FROM_NEW;
                case 6: return GraphicsStatusModes.GPH_DELETED_FROM_CHANGED;
                default: return GraphicsStatusModes.GPH_INVALID;
            }
        }

        /// <summary>
        /// In an unchecked context the cast keeps only the low 8 bits, so 257 maps to 1
        /// (GPH_CHANGED) and -1 maps to 255 (GPH_INVALID).
        /// </summary>
        public static GraphicsStatusModes ToGraphicsstatusmode(int i)
        {
            return ToGraphicsstatusmode((byte)i);
        }

        /// <summary>
        /// GPH_INVALID is treated as deleted alongside the three DELETED_FROM modes.
        /// </summary>
        public static bool IsDeleted(GraphicsStatusModes mode)
        {
            if (mode == GraphicsStatusModes.GPH_INVALID)
                return true;
            if (mode == GraphicsStatusModes.GPH_DELETED_FROM_NEW)
                return true;
            if (mode == GraphicsStatusModes.GPH_DELETED_FROM_CHANGED)
                return true;
            if (mode == GraphicsStatusModes.GPH_DELETED_FROM_OLD)
                return true;

            return false;
        }

        public static bool IsDeletedOrHidden(GraphicsStatusModes mode)
        {
            if (mode == GraphicsStatusModes.GPH_HIDDEN)
                return true;
            return IsDeleted(mode);
        }
        /// <summary>
        /// True only for GPH_NEW and GPH_CHANGED; OLD is excluded as well as hidden and deleted.
        /// </summary>
        public static bool IsNewChangedNotDeletedOrHidden(GraphicsStatusModes mode)
        {
            try
            {
                return mode == GraphicsStatusModes.GPH_NEW || mode == GraphicsStatusModes.GPH_CHANGED;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// The exact complement of IsDeleted.
        /// </summary>
        public static bool IsNotDeleted(GraphicsStatusModes mode)
        {
            try
            {
                return (mode != GraphicsStatusModes.GPH_INVALID && mode != GraphicsStatusModes.GPH_DELETED_FROM_CHANGED
                    && mode != GraphicsStatusModes.GPH_DELETED_FROM_NEW && mode != GraphicsStatusModes.GPH_DELETED_FROM_OLD);
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// The exact complement of IsDeletedOrHidden.
        /// </summary>
        public static bool IsNotDeletedOrHidden(GraphicsStatusModes mode)
        {
            try
            {
                return (mode != GraphicsStatusModes.GPH_INVALID && mode != GraphicsStatusModes.GPH_HIDDEN
                    && mode != GraphicsStatusModes.GPH_DELETED_FROM_CHANGED && mode != GraphicsStatusModes.GPH_DELETED_FROM_NEW
                    && mode != GraphicsStatusModes.GPH_DELETED_FROM_OLD);
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// GPH_HIDDEN and modes that are already deleted are returned unchanged, so applying this
        /// twice changes nothing further.
        /// </summary>
        public static GraphicsStatusModes ToDeleted(GraphicsStatusModes mode)
        {
            switch (mode)
            {
                case GraphicsStatusModes.GPH_CHANGED: return GraphicsStatusModes.GPH_DELETED_FROM_CHANGED;
                case GraphicsStatusModes.GPH_NEW: return GraphicsStatusModes.GPH_DELETED_FROM_NEW;
                case GraphicsStatusModes.GPH_OLD: return GraphicsStatusModes.GPH_DELETED_FROM_OLD;
                case GraphicsStatusModes.GPH_INVALID: return GraphicsStatusModes.GPH_INVALID;
                default: return mode;
            }
        }

        /// <summary>
        /// Every mode except NEW becomes GPH_CHANGED, including the deleted modes, HIDDEN and
        /// INVALID.
        /// </summary>
        public static GraphicsStatusModes TryToChanged(GraphicsStatusModes mode)
        {
            if (mode == GraphicsStatusModes.GPH_NEW) return GraphicsStatusModes.GPH_NEW;
            return GraphicsStatusModes.GPH_CHANGED;
        }

        /// <summary>
        /// Undoes ToDeleted for NEW, CHANGED and OLD; GPH_INVALID becomes GPH_CHANGED, and other
        /// modes pass through unchanged.
        /// </summary>
        public static GraphicsStatusModes FromDeleted(GraphicsStatusModes mode)
        {
            switch (mode)
            {
                case GraphicsStatusModes.GPH_DELETED_FROM_CHANGED: return GraphicsStatusModes.GPH_CHANGED;
                case GraphicsStatusModes.GPH_DELETED_FROM_NEW: return GraphicsStatusModes.GPH_NEW;
                case GraphicsStatusModes.GPH_DELETED_FROM_OLD: return GraphicsStatusModes.GPH_OLD;
                case GraphicsStatusModes.GPH_INVALID: return GraphicsStatusModes.GPH_CHANGED;
                default: return mode;
            }
        }

        public static bool IsValid(GraphicsStatusModes status)
        {
            return (status != GraphicsStatusModes.GPH_INVALID);
        }

        /// <summary>
        /// Import codes are 0 for OLD, 1 for NEW and 2 for CHANGED, which differs from the byte
        /// codes; every other value gives GPH_INVALID.
        /// </summary>
        public static GraphicsStatusModes GetFromImport(int status)
        {
            switch (status)
            {
                case 0: return GraphicsStatusModes.GPH_OLD;
                case 1: return GraphicsStatusModes.GPH_NEW;
                case 2: return GraphicsStatusModes.GPH_CHANGED;
                case 3: return GraphicsStatusModes.GPH_INVALID;
                case 4: return GraphicsStatusModes.GPH_INVALID;
                case 5: return GraphicsStatusModes.GPH_INVALID;
                case 6: return GraphicsStatusModes.GPH_INVALID;
            }
            return GraphicsStatusModes.GPH_INVALID;
        }

        /// <summary>
        /// Inverse of GetFromImport for OLD, NEW and CHANGED; all other modes export as "3". A
        /// hidden item exported and imported again therefore comes back as GPH_INVALID.
        /// </summary>
        internal static string GetExportStatus(GraphicsStatusModes status)
        {
            switch (status)
            {
                case GraphicsStatusModes.GPH_NEW: return "1";
                case GraphicsStatusModes.GPH_CHANGED: return "2";
                case GraphicsStatusModes.GPH_OLD: return "0";
                case GraphicsStatusModes.GPH_HIDDEN:
                case GraphicsStatusModes.GPH_DELETED_FROM_OLD:
                case GraphicsStatusModes.GPH_DELETED_FROM_NEW:
                case GraphicsStatusModes.GPH_DELETED_FROM_CHANGED: return "3";
                default: return "3";
            }
        }
    }
}
