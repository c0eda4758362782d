/*
 * Builds SQL filter text of the form "column IN (...)" from a ConditionColumn and a list of
 * values. The dictionary overload calls the single-column overload for each entry, drops entries
 * that produced null, and joins the rest with " AND ". LocationNo and Tag values are quoted and
 * passed through EscapeSql. PageNodeId and IsParent values are written as they are, and
 * SymbolGroupType values are converted to numbers first.
 */
using EVNETO.PageObject;
using EVNETO.Common.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.Page;

namespace EVNETO.Report
{
    public static class ConditionColumnExt
    {
        public static string CreateConditionSql(this ConditionColumn column, IEnumerable<object> values, string tableName = null)
        {
            // A null or empty list returns null instead of an empty "IN ()", so the dictionary
            // overload can filter that entry out.
            if (values == null || values.Count() == 0)
            {
                return null;
            }

            var targetCmp_ = "";
            IEnumerable<object> cmpValues_ = null;
            switch(column)
            {
                case ConditionColumn.PageNodeId:
                case ConditionColumn.IsParent:
                    targetCmp_ = "";
                    cmpValues_ = values;
                    break;
                case ConditionColumn.LocationNo:
                case ConditionColumn.Tag:
                    // The join separator is quote-comma-quote, and one more quote goes at each
                    // end. For example, "A" and "B" give "LocationNo IN ('A','B')".
                    targetCmp_ = "'";
                    cmpValues_ = values.Select(v => v?.ToString().EscapeSql() ?? string.Empty);
                    break;
                case ConditionColumn.SymbolGroupType:
                    targetCmp_ = "";
                    // Each value must be a boxed SymbolGroupType; any other type throws
                    // InvalidCastException when the sequence is enumerated.
                    cmpValues_ = values.Select(v => (object)((SymbolGroupType)v).ToNumber());
                    break;
            }
            if (tableName == null)
            {
                return $"{column.ToString()} IN ({targetCmp_}{string.Join(targetCmp_ + "," + targetCmp_, cmpValues_)}{targetCmp_})";
            }
            else
            {
                // With tableName "T" and values 1 and 2 this gives "T.PageNodeId IN (1,2)".
                return $"{tableName}.{column.ToString()} IN ({targetCmp_}{string.Join(targetCmp_ + "," + targetCmp_, cmpValues_)}{targetCmp_})";
            }
        }
        public static string CreateConditionSql(this IDictionary<ConditionColumn, IEnumerable<object>> condition, string tableName = null)
        {
            if (condition == null || condition.Count() == 0)
            {
                return null;
            }

            // This query is lazy, so Count and Join each enumerate it and each entry's SQL is
            // built twice.
            var condLst_ = condition
                .Select(entry=>CreateConditionSql(entry.Key, entry.Value, tableName))
                .Where(text=> text != null);

            // When every entry was empty the result is null, not an empty string.
            if(0 >= condLst_.Count())
            {
                return null;
            }
            return string.Join(" AND ", condLst_);
        }
    }
}
