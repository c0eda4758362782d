// Stand-in for Brimeto.Vce.ReportEngine.XSLTReportRenderingContext of the host application's SDK: a report is written to XML
// (its data filtered by the project and the selected entities), then transformed by an XSLT layout (System.Xml.Xsl) with the
// extension objects the report added.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.ProgressBar;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ReportEngine
{
    public class XSLTReportRenderingContext : IReportRenderingContext, IReportDataFilter
    {
        private readonly Dictionary<string, object> extensionObjects = new Dictionary<string, object>();

        public XSLTReportRenderingContext(Project project, ICollectionOfEntities selections, IProgressBar progressBar)
        {
            Project = project;
            Selections = selections;
            ProgressBar = progressBar;
        }

        public Project Project { get; }
        public ICollectionOfEntities Selections { get; }
        public IProgressBar ProgressBar { get; }
        public bool AllSelectedData => Selections != null;

        /// <summary>The objects the layout calls, by their namespace URI.</summary>
        public IReadOnlyDictionary<string, object> ExtensionObjects => extensionObjects;

        public void AddExtensionObject(string namespaceUri, object extension) => extensionObjects[namespaceUri] = extension;

        public void RunWithProgressBar(ReportProgressBarProcessFunction function) => function(null, this);

        /// <summary>Transforms the report's data with the layout and writes the result.</summary>
        public void Transform(XmlDocument data, XmlReader layout, TextWriter output)
        {
            var transform = new XslCompiledTransform();
            transform.Load(layout);
            var arguments = new XsltArgumentList();
            foreach (var extension in extensionObjects) arguments.AddExtensionObject(extension.Key, extension.Value);
            transform.Transform(data, arguments, output);
        }

        /// <summary>Whether the host shows a progress bar while the report renders.</summary>
        public bool ShowProgressBar { get; set; }
    }
}
