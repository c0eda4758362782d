// Stand-in for the host application's job XML reader: reads a job file's coordinate system (ZoneName, DatumName, GeoidName),
// its attached files (FileName of Attachment/Scan elements) and its reduced points (Point elements with a Name).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Brimeto.Vce.Data.JobXML
{
    public class JobFileReader : IFileReader
    {
        private readonly XDocument document;

        public JobFileReader(string fileName)
        {
            document = XDocument.Load(fileName);
        }

        private IEnumerable<XElement> All(string name) => document.Descendants().Where(e => e.Name.LocalName == name);

        private string First(string name) => All(name).Select(e => e.Value.Trim()).FirstOrDefault();

        public JobCoordinateSystem ReadCSD()
        {
            var datum = First("DatumName");
            var geoid = First("GeoidName");
            return new JobCoordinateSystem
            {
                Zone = First("ZoneName") ?? string.Empty,
                Datum = datum == null ? null : new JobCoordinateSystemPart(datum),
                Geoid = geoid == null ? null : new JobCoordinateSystemPart(geoid)
            };
        }

        private IEnumerable<string> FilesOf(string element) =>
            All(element).Select(e => e.Elements().FirstOrDefault(c => c.Name.LocalName == "FileName")?.Value.Trim()).Where(f => f != null).ToList();

        public IEnumerable<string> RelatedFiles => FilesOf("Attachment");

        public IEnumerable<string> ScanFiles => FilesOf("Scan");

        public IList<string> ReadReductionPoints() =>
            All("Point").Select(p => p.Elements().FirstOrDefault(c => c.Name.LocalName == "Name")?.Value.Trim()).Where(n => !string.IsNullOrEmpty(n)).Distinct().ToList();
    }
}
