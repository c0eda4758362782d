// Stand-in for the host application's report data stream: a report writes its nodes and values into an XML document
// (its root nodes under one "Report" element).
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;
using Brimeto.Vce.Interfaces.Report;

namespace Brimeto.Vce.ReportEngine
{
    public class XmlReportStream : IReportStream
    {
        public XDocument Document { get; } = new XDocument();

        public IReportNode CreateRootNode(string name)
        {
            var root = new XElement(XmlConvert.EncodeName(name));
            if (Document.Root == null) Document.Add(new XElement("Report"));
            Document.Root.Add(root);
            return new Node(root);
        }

        public void Write(XmlElement element)
        {
            if (Document.Root == null) Document.Add(new XElement("Report"));
            Document.Root.Add(XElement.Parse(element.OuterXml));
        }

        private sealed class Node : IReportNode
        {
            private readonly XElement element;
            public Node(XElement element) { this.element = element; }

            public IReportNode CreateChildNode(string name)
            {
                var child = new XElement(XmlConvert.EncodeName(name));
                element.Add(child);
                return new Node(child);
            }

            public IReportNode Add(string name, object value)
            {
                var child = new XElement(XmlConvert.EncodeName(name), Convert.ToString(value, CultureInfo.InvariantCulture));
                element.Add(child);
                return new Node(child);
            }

            public void AddAttribute(string name, object value)
                => element.SetAttributeValue(XmlConvert.EncodeName(name), Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
