// Stand-in for Brimeto.Vce.ReportEngine.ReportWriter of the host application's SDK: a report stream that writes a report's
// nodes and values as child elements of an XML element.
using System;
using System.Globalization;
using System.Xml;
using Brimeto.Vce.Interfaces.Report;

namespace Brimeto.Vce.ReportEngine
{
    public class ReportWriter : IReportStream
    {
        private readonly XmlElement element;

        public ReportWriter(XmlElement element) { this.element = element; }

        public IReportNode CreateRootNode(string name) => new Node(Append(element, name));

        public void Write(XmlElement other) => element.AppendChild(element.OwnerDocument.ImportNode(other, true));

        private static XmlElement Append(XmlElement parent, string name)
        {
            var child = parent.OwnerDocument.CreateElement(XmlConvert.EncodeName(name));
            parent.AppendChild(child);
            return child;
        }

        private sealed class Node : IReportNode
        {
            private readonly XmlElement element;
            public Node(XmlElement element) { this.element = element; }

            public IReportNode CreateChildNode(string name) => new Node(Append(element, name));

            public IReportNode Add(string name, object value)
            {
                var child = Append(element, name);
                child.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);
                return new Node(child);
            }

            public void AddAttribute(string name, object value)
                => element.SetAttribute(XmlConvert.EncodeName(name), Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
