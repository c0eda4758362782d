// Stand-in for Brimeto.Vce.Data.LandXML.LandXmlExporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Globalization;
using System.Linq;
using System.Xml;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.LandXML
{
    /// <summary>The host's LandXML exporter, plain: it writes the selected alignments (name and station range) and points.</summary>
    public class LandXmlExporter
    {
        public IExporterSettings Settings { get; } = new LandXmlExporterSettings();

        /// <summary>Keeps the selection for the export that follows.</summary>
        public IPreProcessedExport PreProcess(IProject iProject, IExportInputData inputData, string fileName)
            => new PreProcessed(inputData.Selection, fileName);

        public void Export(IProject iProject, IExportInputData inputData, string fileName, double startStation, double endStation)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (var writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement("LandXML", "http://www.landxml.org/schema/LandXML-1.2");
                writer.WriteStartElement("Alignments");
                foreach (var profile in inputData.Selection.OfType<ProfileView>().Where(p => p.HorizontalAlignment != null))
                {
                    writer.WriteStartElement("Alignment");
                    writer.WriteAttributeString("name", profile.HorizontalAlignment.Name);
                    writer.WriteAttributeString("staStart", startStation.ToString("R", CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("staEnd", endStation.ToString("R", CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteStartElement("CgPoints");
                foreach (var point in inputData.Selection.OfType<Brimeto.Vce.Coordinates.Point>())
                {
                    writer.WriteStartElement("CgPoint");
                    writer.WriteAttributeString("name", point.PointID);
                    var p = point.Position;
                    writer.WriteString(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", p.Y, p.X, p.Z));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }

        private class PreProcessed : IPreProcessedExport, IExportInputData
        {
            public PreProcessed(ICollectionOfEntities selection, string fileName) { Selection = selection; FileName = fileName; }
            public ICollectionOfEntities Selection { get; }
            public string FileName { get; set; }
        }
    }
}
