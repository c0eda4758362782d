/*
 * Holds a coil symbol's Tag and Location as they were when the status was made, beside optional
 * new values. The tracker fills only the original pair when marking. It fills the new pair only
 * when reporting a change, where a null new value means that field did not change.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using System;

namespace EVNETO.Command.Helper
{
    /// <summary>
    /// コイル状態を保持するクラス
    /// </summary>
    public class CoilStatus
    {

        public string OriginalTag { get; private set; }
        public string OriginalLocation { get; private set; }

        public string NewTag { get; set; }
        public string NewLocation { get; set; }

        /// <summary>
        /// Loads the symbol before reading its Tag and Location; both new values start null.
        /// </summary>
        public CoilStatus(Transaction tran, Database db, CircuitSymbol coilSymbol)
        {
            coilSymbol.AppLoad(tran, db);
            OriginalTag = coilSymbol.Tag;
            OriginalLocation = coilSymbol.Location;

            NewTag = null;
            NewLocation = null;
        }
        public CoilStatus(string originalTag, string originalLocation, string newTag, string newLocation)
        {
            OriginalTag = originalTag;
            OriginalLocation = originalLocation;

            NewTag = newTag;
            NewLocation = newLocation;
        }
        public CoilStatus(CoilStatus coilStatus)
        {
            OriginalTag = coilStatus.OriginalTag;
            OriginalLocation = coilStatus.OriginalLocation;

            NewTag = coilStatus.NewTag;
            NewLocation = coilStatus.NewLocation;
        }

        /// <summary>
        /// Compares only the original pair, so statuses that differ only in their new values are
        /// equal.
        /// </summary>
        protected bool Equals(CoilStatus other)
        {
            return string.Equals(OriginalTag, other.OriginalTag) && string.Equals(OriginalLocation, other.OriginalLocation);
        }

    }

}
