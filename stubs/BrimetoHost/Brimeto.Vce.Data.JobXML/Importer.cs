// Stand-in for Brimeto.Vce.Data.JobXML.Importer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.JobXML
{
    /// <summary>
    /// The host's job XML importer, plain: it reads the point records of a job file (name, code and grid north,
    /// east, elevation) into the project's points, and records the import in a raw-data block.
    /// </summary>
    public class Importer : IImporterSupport, IImporterHasRelatedFiles
    {
        public class ImportSettings
        {
        }

        public ImportMidProcessDelegate MidProcessDelegate { get; set; }
        public string OriginalFileName { get; set; }

        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject, bool showDialogs)
        {
            needRecomputeProject = false;
            XDocument job = XDocument.Load(fileName);
            var block = RawDataContainer.ProvideRawDataContainer(iProject).Add<RawDataBlock>();
            block.FileProperties.FullName = fileName;
            MidProcessDelegate?.Invoke(block);

            foreach (var record in job.Descendants("PointRecord"))
            {
                string name = (string)record.Element("Name");
                var grid = record.Element("Grid");
                if (string.IsNullOrEmpty(name) || grid == null)
                {
                    importInformation.AddMessage(LogReportMessageType.Warning, "Point record without a name or grid position skipped", 0);
                    continue;
                }
                var point = Point.CreatePoint(iProject, name);
                point.FeatureCode = (string)record.Element("Code") ?? string.Empty;
                point.Position = new Point3D(Number(grid, "East"), Number(grid, "North"), Number(grid, "Elevation"));
                block.Members.Add(point.SerialNumber);
                needRecomputeProject = true;
            }
            return block;
        }

        private static double Number(XElement parent, string name)
        {
            string text = (string)parent.Element(name);
            return string.IsNullOrEmpty(text) ? double.NaN : double.Parse(text, CultureInfo.InvariantCulture);
        }

        public string[] GetBeforeImportFiles() => new string[0];
        public string[] GetAfterImportFiles() => new string[0];
        public string[] FileExtensions() => new[] { JxlParser.JobXMLFileExt };
        public string[] GetRelatedFiles() => new string[0];
    }
}
