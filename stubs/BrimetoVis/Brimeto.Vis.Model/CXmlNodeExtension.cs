// Stand-in for the host's Vis SDK: typed attribute access on XML nodes (invariant culture; the default where the
// attribute is missing or does not read as the type).
using System;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace Brimeto.Vis.Model
{
    public static class CXmlNodeExtension
    {
        public static T GetAttribute<T>(this XmlNode oNode, string sName, T oDefault)
        {
            var oAttribute = oNode?.Attributes?[sName];
            if (oAttribute == null)
                return oDefault;
            try
            {
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, oAttribute.Value);
            }
            catch (Exception)
            {
                return oDefault;
            }
        }

        public static void SetAttribute(this XmlNode oNode, string sName, string sValue)
        {
            var oAttribute = oNode.Attributes[sName] ?? oNode.Attributes.Append(oNode.OwnerDocument.CreateAttribute(sName));
            oAttribute.Value = sValue;
        }
    }
}
