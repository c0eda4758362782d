// Stand-in for the host application's report data stream: a report writes its nodes and values into an XML document.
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
            Document.Add(root);
            return new Node(root);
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

            public void Add(string name, object value)
                => element.Add(new XElement(XmlConvert.EncodeName(name), Convert.ToString(value, CultureInfo.InvariantCulture)));

            public void AddAttribute(string name, object value)
                => element.SetAttributeValue(XmlConvert.EncodeName(name), Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
