// Stand-in for Brimeto.Vce.MobileMapping.Jobs.POSPac.BatchParameters of the host application's SDK: the settings of a
// POSPac batch run for a mission (raw data folder, output folder, base stations, lever arms, times). POSPac is an outside
// program that is not here: its batch program is looked for along the PATH; the stand-in reads none of its files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Time;

namespace Brimeto.Vce.MobileMapping.Jobs.POSPac
{
    public class BatchParameters : PosPacOptions
    {
        private const string PosbatFileName = "posbat.exe";

        private readonly Func<string> locatePosPacExecutable;
        private double gamsX, gamsY, gamsZ, dmiX, dmiY, dmiZ;
        private readonly List<string> baseStationFiles = new List<string>();

        public BatchParameters(MobileMappingMission mission, string outputFolder, Func<string> locatePosPacExecutable)
        {
            Mission = mission;
            OutputFolder = outputFolder;
            this.locatePosPacExecutable = locatePosPacExecutable;
        }

        public MobileMappingMission Mission { get; }
        public string OutputFolder { get; }
        public string NavPath { get; private set; }
        public string PfixFilePath { get; private set; }
        public string AntennaManufacturer { get; private set; }
        public string AntennaType { get; private set; }
        public double DmiScaleFactor { get; private set; }
        public IEnumerable<string> BaseStationFiles => baseStationFiles;
        public Schema.PostProcessorType ProcessorType { get; set; }
        public Schema.InitialAttitudeSourceType InitialAttitudeSource { get; set; }
        public Schema.MultipathType Multipath { get; set; }
        public double? StartTimeGpsWeekSeconds { get; set; }
        public double? StopTimeGpsWeekSeconds { get; set; }
        public bool EnableGams { get; set; }
        public bool EnableDmi { get; set; }
        public Schema.GAMSLeverArmSDType? GamsLeverArmDeviation { get; set; }
        public Schema.DMILeverArmSDType? DmiLeverArmDeviation { get; set; }
        public bool QcReportEnabled { get; set; }
        public bool BackupSBET { get; set; }

        /// <summary>The POSPac batch program the run uses (asked of the client), null when there is none.</summary>
        public string LocatePosPacExecutable() => locatePosPacExecutable?.Invoke();

        /// <summary>A raw data folder: an existing folder holding files.</summary>
        public static bool ValidateRawDataFolder(string folder)
            => !string.IsNullOrWhiteSpace(folder) && Directory.Exists(folder) && Directory.EnumerateFiles(folder, "*", SearchOption.AllDirectories).Any();

        /// <summary>A position fixes file: an existing file that is not empty.</summary>
        public static bool ValidatePfixFile(string path)
            => !string.IsNullOrWhiteSpace(path) && File.Exists(path) && new FileInfo(path).Length > 0;

        /// <summary>The time the raw navigation data covers (the stand-in reads no POS raw file: an invalid range).</summary>
        public static TimeRange LoadNavTimeRange(MobileMappingMission mission, string folder) => new TimeRange();

        /// <summary>The project's static GNSS observations, the candidate base stations.</summary>
        public static List<StaticBlock> FindBaseStations(Brimeto.Vce.Core.Components.Project project)
            => Brimeto.Vce.Core.Helper.FindEntities<StaticBlock>(project).ToList();

        /// <summary>The folders POSPac may be installed in: those of the PATH.</summary>
        public static IEnumerable<string> PosPacInstallationFolders()
            => (Environment.GetEnvironmentVariable("PATH") ?? string.Empty).Split(Path.PathSeparator).Where(d => d.Length > 0);

        /// <summary>The batch program of the latest folder holding one (the last found), and the first one found as the alternative.</summary>
        public static string FindLatestPosbatVersion(IEnumerable<string> folders, out string alternativePosbatPath)
        {
            var found = folders.Select(d => Path.Combine(d, PosbatFileName)).Where(File.Exists).Distinct().ToList();
            alternativePosbatPath = found.FirstOrDefault();
            return found.LastOrDefault();
        }

        public bool SetAntenna(string manufacturer, string type)
        {
            if (string.IsNullOrWhiteSpace(manufacturer) || string.IsNullOrWhiteSpace(type))
                return false;
            AntennaManufacturer = manufacturer;
            AntennaType = type;
            return true;
        }

        public bool SetPfixFilePath(string path)
        {
            if (!ValidatePfixFile(path))
                return false;
            PfixFilePath = path;
            return true;
        }

        /// <summary>The base stations' files; false (and the first missing file) when a station has no file.</summary>
        public bool SetMultiSingleBaseStations(IEnumerable<StaticBlock> stations, out string badFile)
        {
            badFile = null;
            var files = new List<string>();
            foreach (var station in stations)
            {
                if (station.FileProperties == null || !station.FileProperties.Exists)
                {
                    badFile = station.FileProperties?.FullName ?? station.FriendlyName;
                    return false;
                }
                files.Add(station.FileProperties.FullName);
            }
            baseStationFiles.Clear();
            baseStationFiles.AddRange(files);
            return files.Count > 0;
        }

        public bool SetNavPath(string folder)
        {
            if (!ValidateRawDataFolder(folder))
                return false;
            NavPath = folder;
            return true;
        }

        public void SetGamsBaselineVector(double x, double y, double z) { gamsX = x; gamsY = y; gamsZ = z; }
        public void GetGamsBaselineVector(out double x, out double y, out double z) { x = gamsX; y = gamsY; z = gamsZ; }
        public void SetDmiLeverArm(double x, double y, double z) { dmiX = x; dmiY = y; dmiZ = z; }
        public void GetDmiLeverArm(out double x, out double y, out double z) { x = dmiX; y = dmiY; z = dmiZ; }
        public void SetDmiScaleFactor(double scaleFactor) => DmiScaleFactor = scaleFactor;
    }
}
