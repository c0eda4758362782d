using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using IJCApp = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// Small helpers: typed reads of DB rows (a column is named by a string or an enum member),
    /// prompt results, the editing state of the CAD system and attribute copies.
    /// </summary>
    public static class Misc
    {
        /// <summary>The column's value as T; a missing column or a null value gives default(T).</summary>
        public static T Field<T>(this DataRow row, object column)
        {
            var value = GetValue(row, column);
            if (value == null)
            {
                return default(T);
            }
            if (value is T typed)
            {
                return typed;
            }
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (target.IsEnum)
            {
                return (T)Enum.ToObject(target, Convert.ToInt64(value));
            }
            return (T)Convert.ChangeType(value, target);
        }

        public static string GetString(this DataRow row, object column, string defaultValue = "")
        {
            var value = GetValue(row, column);
            return value == null ? defaultValue : Convert.ToString(value);
        }

        public static long GetLong(this DataRow row, object column, long defaultValue = 0)
        {
            var value = GetValue(row, column);
            long result;
            return value == null ? defaultValue : value is IConvertible && long.TryParse(Convert.ToString(value), out result) ? result : ToLong(value, defaultValue);
        }

        public static double GetDouble(this DataRow row, object column, double defaultValue = 0)
        {
            var value = GetValue(row, column);
            if (value == null)
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToDouble(value);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        public static void SetField(this DataRow row, object column, object value)
        {
            row[column.ToString()] = value ?? DBNull.Value;
        }

        private static object GetValue(DataRow row, object column)
        {
            var name = column.ToString();
            if (row == null || !row.Table.Columns.Contains(name))
            {
                return null;
            }
            var value = row[name];
            return value == DBNull.Value ? null : value;
        }

        private static long ToLong(object value, long defaultValue)
        {
            try
            {
                return Convert.ToInt64(value);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
        }

        /// <summary>The names of an enum's members, in declaration order.</summary>
        public static IEnumerable<string> EnumToStrings(Type enumType)
        {
            return Enum.GetNames(enumType);
        }

        public static void Swap<T>(ref T a, ref T b)
        {
            var tmp = a;
            a = b;
            b = tmp;
        }

        /// <summary>True when the user cancelled the prompt.</summary>
        public static bool IsCancel(this PromptStatus status)
        {
            return status == PromptStatus.Cancel;
        }

        public static bool IsCancel(this PromptResult result)
        {
            return result == null || IsCancel(result.Status);
        }

        /// <summary>Name of the block being edited in place, or "" when none is.</summary>
        public static string GetRefEditName()
        {
            return Convert.ToString(IJCApp.GetSystemVariable("REFEDITNAME")) ?? string.Empty;
        }

        public static bool IsInRefEdit()
        {
            return !string.IsNullOrEmpty(GetRefEditName());
        }

        /// <summary>True while the block editor is open.</summary>
        public static bool InBlockEditor()
        {
            return Convert.ToInt32(IJCApp.GetSystemVariable("BLOCKEDITOR")) != 0;
        }

        /// <summary>
        /// Gives the attributes of the destination block reference the text (and, with
        /// withVisibility, the visibility) of the source attribute with the same tag.
        /// </summary>
        public static void CopyAttributes(ObjectId destination, ObjectId source, bool withVisibility)
        {
            var dst = destination.GetObject(OpenMode.ForRead) as BlockReference;
            var src = source.GetObject(OpenMode.ForRead) as BlockReference;
            if (dst == null || src == null)
            {
                return;
            }
            var sourceAttributes = new Dictionary<string, AttributeReference>(StringComparer.OrdinalIgnoreCase);
            foreach (ObjectId id in src.AttributeCollection)
            {
                if (id.GetObject(OpenMode.ForRead) is AttributeReference a && !sourceAttributes.ContainsKey(a.Tag))
                {
                    sourceAttributes.Add(a.Tag, a);
                }
            }
            foreach (ObjectId id in dst.AttributeCollection)
            {
                var attr = id.GetObject(OpenMode.ForWrite) as AttributeReference;
                AttributeReference from;
                if (attr == null || !sourceAttributes.TryGetValue(attr.Tag, out from))
                {
                    continue;
                }
                attr.TextString = from.TextString;
                if (withVisibility)
                {
                    attr.Invisible = from.Invisible;
                }
            }
        }
    }
}
