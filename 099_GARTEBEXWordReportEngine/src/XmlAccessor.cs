using System;
using System.Collections;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace GARTEBEX.WordReportEngine
{
    /// <summary>
    /// Reads one field of the report data. A field under the repeat path is read relative to the
    /// current record; any other path from the top of the data.
    /// </summary>
    static class XmlAccessor
    {
        /// <summary>
        /// Returns false when nothing matches; the outs are then empty. Type and label come only
        /// from an element.
        /// </summary>
        public static bool GetNodeInformation(XElement document, string repeatDataXPath, string dataXPath,
            out string dataValue, out string dataType, out string dataLabel)
        {
            dataValue = string.Empty;
            dataType = string.Empty;
            dataLabel = string.Empty;

            if (document == null || string.IsNullOrEmpty(dataXPath))
                return false;

            string xpath = dataXPath;
            // The prefix is matched case-insensitively and must end at a '/'. So "/a/b" under
            // repeat "/a" becomes "./b", while "/ab/c" stays absolute.
            if (!string.IsNullOrEmpty(repeatDataXPath) &&
                dataXPath.Length > repeatDataXPath.Length &&
                dataXPath[repeatDataXPath.Length] == '/' &&
                string.Compare(dataXPath.Substring(0, repeatDataXPath.Length), repeatDataXPath, true) == 0)
            {
                xpath = "." + dataXPath.Substring(repeatDataXPath.Length);
            }

            // A relative path is evaluated against document itself.
            object result = document.XPathEvaluate(xpath);
            if (!(result is IEnumerable) || result is string)
            {
                // A number, text or boolean expression gives its value.
                dataValue = Convert.ToString(result, System.Globalization.CultureInfo.InvariantCulture);
                return true;
            }

            // Only the first match counts; a text or other node gives false.
            object found = ((IEnumerable)result).Cast<XObject>().FirstOrDefault();
            if (found is XAttribute attribute)
            {
                dataValue = attribute.Value;
                return true;
            }
            if (found is XElement element)
            {
                dataValue = element.Value;
                dataType = AttributeValue(element, "type");
                dataLabel = AttributeValue(element, "label");
                return true;
            }
            return false;
        }

        private static string AttributeValue(XElement element, string name)
        {
            // Matches the local name without case, ignoring any namespace.
            XAttribute attribute = element.Attributes().FirstOrDefault(a => string.Compare(a.Name.LocalName, name, true) == 0);
            return attribute == null ? string.Empty : attribute.Value;
        }
    }
}
