// Reads and writes a markup data instance's values.
// A property the instance lacks or leaves unset reads as empty; dates are kept in UTC and DateTime.MinValue clears one.
using System;
using System.Globalization;
using Bentley.ECObjects.Instance;
using Bentley.Geometry;

namespace Bentley.Markup
{
    internal static class MarkupDataInstanceHelper
    {
        private static IECPropertyValue Find(IECInstance instance, string propertyName)
        {
            IECPropertyValue value = instance.FindPropertyValue(propertyName, false, false, false);
            // A missing property and one set to null both count as absent.
            return (null == value || value.IsNull) ? null : value;
        }

        public static string GetStringECValue(IECInstance instance, string propertyName)
        {
            IECPropertyValue value = Find(instance, propertyName);
            return null == value ? string.Empty : value.StringValue;
        }

        public static void SetStringECValue(IECInstance instance, string propertyName, string value)
        {
            instance.SetAsString(propertyName, value);
        }

        public static object GetDateECValue(IECInstance instance, string propertyName)
        {
            IECPropertyValue value = Find(instance, propertyName);
            if (null == value)
                return null;
            // A stored DateTime is returned as it is, with no conversion to UTC.
            if (value.NativeValue is DateTime)
                return value.NativeValue;
            DateTime date;
            // Text is parsed in the invariant culture. A time without a zone is taken as UTC and
            // one with an offset is converted to UTC.
            if (DateTime.TryParse(value.StringValue, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out date))
                return date;
            return null;
        }

        public static string GetStringForDateECValue(IECInstance instance, string propertyName)
        {
            object date = GetDateECValue(instance, propertyName);
            // The "s" pattern gives the sortable form yyyy-MM-ddTHH:mm:ss with no zone.
            return null == date ? string.Empty : ((DateTime)date).ToString("s", DateTimeFormatInfo.InvariantInfo);
        }

        public static void SetDateECValue(IECInstance instance, string propertyName, DateTime date)
        {
            IECPropertyValue value = instance.FindPropertyValue(propertyName, true, true, false);
            // MinValue clears the property instead of being stored.
            if (DateTime.MinValue == date)
                value.SetToNull();
            else
                value.NativeValue = date;
        }

        public static DPoint3d GetDPoint3dECValue(IECInstance instance, string propertyName)
        {
            IECPropertyValue value = Find(instance, propertyName);
            // An absent value, or one that is not a DPoint3d, yields a default-constructed point.
            return (null != value && value.NativeValue is DPoint3d) ? (DPoint3d)value.NativeValue : new DPoint3d();
        }
    }
}
