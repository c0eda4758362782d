// Stand-in for Brimeto.Vce.Data.Scanning.Importer of the host application's SDK: the scan file importer that adds a scan
// to a point cloud station of a raw data block (the stand-in reads text point files).
using System.IO;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Scanning
{
    public class Importer
    {
        private readonly RawDataBlock block;
        private readonly uint stationSerialNumber;

        public Importer(RawDataBlock block, uint stationSerialNumber, IAnalyticsReporter analyticsReporter, bool showDialogs)
        {
            this.block = block;
            this.stationSerialNumber = stationSerialNumber;
        }

        /// <summary>Reads the scan file into a new scan of the block, held by the importer's station; a missing file is logged and adds nothing.</summary>
        public void Import(string fileName, IProject project, ImportInformation importInformation, ICoordinateSystemUI coordinateSystemUI, ref bool cancelled)
        {
            importInformation?.AddFile(fileName);
            if (cancelled) return;
            if (!File.Exists(fileName))
            {
                importInformation?.AddMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Error, "File not found: " + fileName);
                return;
            }
            var scan = block.Add<PointCloudScan>();
            block.Members.Add(scan.SerialNumber);
            scan.Name = Path.GetFileNameWithoutExtension(fileName);
            scan.Integration.ScanFilePath = fileName;
            var station = project.Concordance.Lookup(stationSerialNumber) as PointCloudStation;
            if (station == null) return;
            scan.PointCloudStation = station;
            station.AddScan(scan);
            station.ParentStation?.Scans.Add(scan);
        }
    }
}
