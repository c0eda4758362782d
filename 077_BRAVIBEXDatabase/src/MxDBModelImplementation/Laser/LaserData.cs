/*
 * Builds one laser record per device in the laser device group. It walks that device's closed file
 * events, keeps only scan files with a recognised extension and a numeric run id, and resolves
 * each file's full path next to the SQLite database file. It pairs every path with its matching
 * runs and picks the device class from the first recognised extension. Calibration is read last
 * through the base class. PulseRate and LineRate then turn per-run configuration strings in
 * Properties into numbers, and the conversion depends on whether the device is Riegl or Tornado.
 */
using MXDBInterface;
using MXDbSharedCode.SharedCode.Time;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using BRAVIBEX.Database.Helpers;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.EventDatas;
using BRAVIBEX.Database.MxDB.Tables;
using MXDBInterfaces.Types;

namespace BRAVIBEX.Database.MxDBModelImplementation.Laser
{
    public class LaserData : DeviceDataBase, ILaserData
    {
        public static IEnumerable<LaserData> GetLaserDatas(MxDBContext dbContext)
        {
            // ToList makes the full list of records right away, so every LaserData is built, and
            // its database reads run, during this call.
            return MxDBHelper.GetDeviceList(dbContext, DeviceGroupTypes.Laser)
                .Select(laserId => new LaserData(dbContext, laserId)).ToList();
        }

        private LaserData(MxDBContext dbContext, long laserId)
        {

            this.CaptureFileSet = new CaptureDataFileSet<ICaptureDevice>();

            // Order matters: ReadLaserData is what sets CaptureDevice, so Name below is null for a
            // laser with no recognised scan file.
            this.ReadLaserData(dbContext, laserId);
            this.Id = laserId;
            this.Name = this.CaptureDevice?.Name;
            this.ReadCalibrationData(dbContext, laserId);
        }

        private void ReadLaserData(MxDBContext dbContext, long laserId)
        {
            if (dbContext?.Devices == null || dbContext.Events == null)
                return;
            // Accumulates every accepted file across the loop, and each ScanFileOutput below is
            // handed this same dictionary instance. Adding a path already present throws, and the
            // catch marks that event invalid.
            var tmpDictionary = new Dictionary<string, IRun[]>();
            foreach (var @event in dbContext.Set<MxDB.Tables.Event>()
                .Where(e => e.Device.Id == laserId && e.Type.Id == (long) ComponentType.File))
            {
                try
                {
                    if (@event == null)
                        continue;
                    var fileActionData = JsonConvert.DeserializeObject<FileActionData>(@event.Data);

                    if (fileActionData.Action != FileActions.Closed)
                        continue;

                    // A file flagged invalid only marks its event and is still processed and
                    // assigned below.
                    if (!fileActionData.IsValid)
                    {
                        @event.IsValid = false;
                    }

                    var extension = System.IO.Path.GetExtension(fileActionData.Name);

                    var runId = 0;
                    // A RunId that is missing or not an integer skips the file without marking the
                    // event.
                    if (!int.TryParse(fileActionData.RunId, out runId))
                    {
                        continue;
                    }

                    var fileType = CaptureFileType.Invalid;
                    // The extension is lower-cased and compared with the enum descriptions, and
                    // any other extension skips the file.
                    if (extension.ToLower() == EnumHelper.GetDescriptionString(CaptureFileType.LaserScanRiegl))
                    {
                        fileType = CaptureFileType.LaserScanRiegl;
                    }
                    else if (extension.ToLower() == EnumHelper.GetDescriptionString(CaptureFileType.LaserScanTornado))
                    {
                        fileType = CaptureFileType.LaserScanTornado;
                    }
                    else
                    {
                        continue;
                    }

                    // The device type is fixed by the first recognised file; later files of the
                    // other type do not change it.
                    if (this.CaptureDevice == null)
                    {
                        switch (fileType)
                        {
                            case CaptureFileType.LaserScanRiegl:
                                this.CaptureDevice = new RieglLaserDevice(dbContext, laserId);
                                break;
                            case CaptureFileType.LaserScanTornado:
                                this.CaptureDevice = new TornadoLaserDevice(dbContext, laserId);
                                break;
                            default:
                                @event.IsValid = false;
                                break;
                        }
                    }

                    // Files are located relative to the folder of the database file, e.g.
                    // DataSource "D:\data\job.db", Path "Laser", Name "scan1" give
                    // "D:\data\Laser\scan1".
                    var connectionString = new SQLiteConnectionStringBuilder(dbContext.Database.Connection.ConnectionString);

                    if (string.IsNullOrEmpty(connectionString.DataSource))
                        continue;

                    var fullFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(connectionString.DataSource), fileActionData.Path, fileActionData.Name);
                    var runs = Run.GetRuns(dbContext).Where(i => i.Id == runId).ToArray();

                    // A run id with no matching run marks the event invalid, but the file is still
                    // added with an empty run array.
                    if (runs.Length == 0)
                    {
                        @event.IsValid = false;
                    }

                    tmpDictionary.Add(fullFilePath, runs);
                    this.CaptureFileSet.AssignFile(new ScanFileOutput(tmpDictionary, fileType));

                }
                catch (Exception e)
                {
                    // Any failure inside one event marks it invalid, writes the exception to the
                    // console, and moves on to the next event.
                    @event.IsValid = false;
                    System.Console.WriteLine(e);
                }

            }

        }

        public int PulseRate(int runId)
        {
            var laserDevice = this.CaptureDevice as ILaserDevice;

            // int.MinValue means no device implementing ILaserDevice was found.
            if (laserDevice == null)
                return int.MinValue;


            // Riegl stores a program index, which is mapped to a table value (index 3 gives 1000);
            // an index outside 0..6, or a value that is missing or not numeric, gives -1. Tornado
            // stores a raw rate that is divided by 1000 with integer division (550000 gives 550),
            // or 0 if absent. If Properties is null or has no entry for the run, the null path
            // falls through to these defaults.
            return laserDevice switch
            {
                RieglLaserDevice _ => this.Properties
                        ?.FirstOrDefault(i => i.Run.Id == runId)?.ConfigData.FirstOrDefault(a => string.Equals(a.Key, "laser.vq.preset.measprog", StringComparison.CurrentCultureIgnoreCase)).Value switch
                    {
                        { } measprogStr when int.TryParse(measprogStr, out var measprog) => measprog switch
                        {
                            0 => 300,
                            1 => 500,
                            2 => 750,
                            3 => 1000,
                            4 => 1250,
                            5 => 1500,
                            6 => 1800,
                            _ => -1,
                        },
                        _ => -1
                    },
                TornadoLaserDevice _ => this.Properties
                        ?.FirstOrDefault(i => i.Run.Id == runId)?.ConfigData.FirstOrDefault(a => string.Equals(a.Key, "laser.tornado.preset.pulserate", StringComparison.CurrentCultureIgnoreCase)).Value switch
                    {
                        { } pulserateStr when int.TryParse(pulserateStr, out var pulserate) => pulserate / 1000,
                        _ => 0
                    },
                _ => throw new NotImplementedException($"Not supported laser type: {laserDevice}")
        };
        }


        public int LineRate(int runId)
        {
            var laserDevice = this.CaptureDevice as ILaserDevice;

            if (laserDevice == null)
                return int.MinValue;

            // Riegl line speed is returned as stored, or int.MinValue when absent or not numeric.
            // The Tornado value, looked up under its key exactly as written, is divided by 1000
            // (150000 gives 150), or is 120 when absent or not numeric.
            return laserDevice switch
            {
                RieglLaserDevice _ => this.Properties
                        ?.FirstOrDefault(i => i.Run.Id == runId)?.ConfigData.FirstOrDefault(a => string.Equals(a.Key, "laser.vq.preset.linespeed", StringComparison.CurrentCultureIgnoreCase)).Value switch
                    {
                        { } lineSpeedStr when int.TryParse(lineSpeedStr, out var lineSpeed) => lineSpeed,
                        _ => int.MinValue
                    },
                TornadoLaserDevice _ => this.Properties
                        ?.FirstOrDefault(i => i.Run.Id == runId)?.ConfigData.FirstOrDefault(a => string.Equals(a.Key, " laser.tornado.preset.lineRate", StringComparison.CurrentCultureIgnoreCase)).Value switch
                    {
                        { } lineRateStr when int.TryParse(lineRateStr, out var lineRate) => lineRate / 1000,
                        _ => 120
                    },
                _ => throw new NotImplementedException($"Not supported laser type: {laserDevice}")
        };

        }

        public long Id { get; private set; }
        public string Name { get; private set; }
        /// <summary>
        /// Assigned from outside; until then PulseRate and LineRate return their fallback values.
        /// </summary>
        public List<DeviceConfigurationByRun> Properties { get; set; }
        public TimeStamp TimeStamp { get; private set; }
        public ICaptureFileSet<ICaptureDevice> CaptureFileSet { get; private set; }
    }
}
