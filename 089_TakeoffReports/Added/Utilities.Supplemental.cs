// Helpers of Utilities: the split of a supplemental quantity's text ("12.5 ft") into
// its number and unit, the XML writer WriteClassToXml hands an object to, the sum of a value and an optional one, and a quantity kept in the unit it was written in.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace Takeoff.Reports
{
    public static partial class Utilities
    {
        /// <summary>The leading number of the text and the unit after it; NaN and no unit when the text holds no number.</summary>
        public static void ExtractSupplementalUnits(string text, out double value, out string units)
        {
            value = double.NaN;
            units = string.Empty;
            if (string.IsNullOrWhiteSpace(text))
                return;
            text = text.Trim();
            int end = 0;
            while (end < text.Length && (char.IsDigit(text[end]) || "+-.,".IndexOf(text[end]) >= 0))
                end++;
            if (end > 0 && double.TryParse(text.Substring(0, end).Replace(",", ""), NumberStyles.Float, CultureInfo.CurrentCulture, out double number))
            {
                value = number;
                units = text.Substring(end).Trim();
            }
        }

        /// <summary>Writes the object as an element named for it (or its type): its public fields and readable properties as
        /// child elements, lists item by item.</summary>
        private static void WriteXmlInternal(XmlWriter writer, object obj, string name)
        {
            if (obj == null)
                return;
            Type type = obj.GetType();
            writer.WriteStartElement(XmlConvert.EncodeLocalName(name ?? type.Name));
            if (obj is string || type.IsPrimitive || type.IsEnum || obj is decimal || obj is DateTime)
            {
                writer.WriteString(Convert.ToString(obj, CultureInfo.InvariantCulture));
            }
            else if (obj is IEnumerable items)
            {
                foreach (object item in items)
                    WriteXmlInternal(writer, item, null);
            }
            else
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    WriteXmlInternal(writer, field.GetValue(obj), field.Name);
                foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (property.CanRead && property.GetIndexParameters().Length == 0)
                        WriteXmlInternal(writer, property.GetValue(obj, null), property.Name);
            }
            writer.WriteEndElement();
        }

        /// <summary>The sum of two values, a missing (null) right value counting as no value (NaN).</summary>
        internal static double Add(this double left, double? right) => Add(left, right ?? double.NaN);

        /// <summary>The quantity's text as it was written (in its own unit), and its number: the value given, else the number the
        /// text starts with.</summary>
        internal static string ConvertToSameUnitTypeAsString(Brimeto.Vce.Core.Components.Project project, double value, string text, out double number)
        {
            ExtractSupplementalUnits(text, out number, out _);
            if (value != 0 && !double.IsNaN(value))
                number = value;
            return text ?? string.Empty;
        }
    }
}
