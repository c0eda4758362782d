/*
 * Orders page symbol records for sorting: records with a GROUPNO attribute are compared by group
 * and then INDEX, and all others by primary status, parent status, category rank and page number.
 * Each record's attribute rows are read once and looked up by key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EVNETO.PageObject;

namespace EVNETO.GUI
{
    internal class PageSymbolRecordComparer : IComparer<PageSymbolRecord>
    {
        public int Compare(PageSymbolRecord a, PageSymbolRecord b)
        {
            if (a == b) return 0;
            var attrsA = a.GetAllAttributeRows();
            var attrsB = b.GetAllAttributeRows();

            // Group by GROUPNO
            string groupA = attrsA.ContainsKey("GROUPNO") ? attrsA["GROUPNO"] : "";
            string groupB = attrsB.ContainsKey("GROUPNO") ? attrsB["GROUPNO"] : "";
            // Once either record has a group, this branch alone decides the result, and an
            // ungrouped record's "" sorts before any non-empty group under CompareTo.
            if (groupA != "" || groupB != "")
            {
                int gcmp = groupA.CompareTo(groupB);
                if (gcmp != 0) return gcmp;
                // Within group, sort by INDEX
                int idxA, idxB;
                // A missing or non-numeric INDEX counts as 0, so INDEX "3" against none gives 3 -
                // 0 = 3 and the indexed record sorts later.
                if (!int.TryParse(attrsA.ContainsKey("INDEX") ? attrsA["INDEX"] : "", out idxA)) idxA = 0;
                if (!int.TryParse(attrsB.ContainsKey("INDEX") ? attrsB["INDEX"] : "", out idxB)) idxB = 0;
                return idxA - idxB;
            }

            // Primary symbols first
            if (a.SymbolGroupType == SymbolGroupType.Primary && b.SymbolGroupType != SymbolGroupType.Primary) return -1;
            if (a.SymbolGroupType != SymbolGroupType.Primary && b.SymbolGroupType == SymbolGroupType.Primary) return 1;
            // Parent first
            if (a.IsParent && !b.IsParent) return -1;
            if (!a.IsParent && b.IsParent) return 1;

            // Symbol type order: CIRCUIT, COIL, MS, SETTEN, TANSHI, others
            int aOrder = 9;
            // Upper-casing lets "coil" match COIL (rank 1), while a missing or unlisted category
            // keeps rank 9 and sorts after TANSHI (4).
            string aCat = attrsA.ContainsKey("XDATA.CATEGORY") ? attrsA["XDATA.CATEGORY"].ToUpper() : "";
            if (_categoryOrder.ContainsKey(aCat)) aOrder = _categoryOrder[aCat];

            int bOrder = 9;
            string bCat = attrsB.ContainsKey("XDATA.CATEGORY") ? attrsB["XDATA.CATEGORY"].ToUpper() : "";
            if (_categoryOrder.ContainsKey(bCat)) bOrder = _categoryOrder[bCat];

            if (aOrder != bOrder) return aOrder - bOrder;
            // Fallback: by page
            return (int)(a.PageNo - b.PageNo);
        }

        private static readonly Dictionary<string, int> _categoryOrder = new Dictionary<string, int>
        {
            {"CIRCUIT", 0}, {"COIL", 1}, {"MS", 2}, {"SETTEN", 3}, {"TANSHI", 4}
        };
    }
}
