// Stand-in for Brimeto.Vce.Data.LandXML.JapanModelLandXmlExporter of the host application's SDK: the Japanese LandXML export. It is licensed (the stand-in's licence service answers "not licensed"); it writes the alignments' and surfaces' settings it is given.
using System.Globalization;
using System.Xml;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;

namespace Brimeto.Vce.Data.LandXML
{
    public class JapanModelLandXmlExporter
    {
        private readonly IMessageBoxService messageBoxService;

        public JapanModelLandXmlExporter(IMessageBoxService messageBoxService)
        {
            this.messageBoxService = messageBoxService;
        }

        public JapanModelLandXmlExporterSettings Settings { get; } = new JapanModelLandXmlExporterSettings();

        public bool IsLicenseValid() => ((ILicenseServer)Server.TheServer).CanUseFeature(Feature.LandXmlFeature);

        public void Export(IProject project, JapanModelLandXMLExportInputData inputData, string fileName)
        {
            using (var writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("LandXML", "http://www.landxml.org/schema/LandXML-1.2");
                writer.WriteAttributeString("version", Settings.ExportVersion.ToString());
                writer.WriteStartElement("Alignments");
                foreach (var alignment in inputData.AlignmentSettings)
                {
                    writer.WriteStartElement("Alignment");
                    writer.WriteAttributeString("name", alignment.Name);
                    writer.WriteAttributeString("staStart", alignment.StartStation.ToString("R", CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("staEnd", alignment.EndStation.ToString("R", CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteStartElement("Surfaces");
                foreach (var surface in inputData.SurfaceSettings)
                {
                    writer.WriteStartElement("Surface");
                    writer.WriteAttributeString("name", (project.Concordance.Lookup(surface.SurfaceSerialNumber) as Brimeto.Vce.Core.EntityBase)?.Name ?? string.Empty);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
