// The Ver2 and Ver4 form-control target readers read an attribute as a call on the element; it is
// XmlAccesser's reading.
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    internal static class XElementExtensions
    {
        internal static string GetAttributeValStr(this XElement xElem, string xName) => XmlAccesser.GetAttributeValStr(xElem, xName);
    }
}
