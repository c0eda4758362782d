/*
 * Builds one record per device of the MatrixVisionBlueCOUGAR component type. The constructor
 * creates the camera device and then makes two passes over the camera's closed file events. The
 * first pass gathers image clip files into one shared path-to-runs dictionary and assigns it as a
 * single ObliqueCameraOutput. The second pass assigns each sync file as its own FileDataOutput.
 * Both passes resolve paths relative to the database file's folder and pair each path with the
 * runs matching its RunId. Calibration is read last.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using MXDBInterface;
using MXDbSharedCode.SharedCode.Ladybug;
using MXDbSharedCode.SharedCode.Time;
using Newtonsoft.Json;
using BRAVIBEX.Database.Helpers;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.EventDatas;
using MXDBInterfaces.Types;

namespace BRAVIBEX.Database.MxDBModelImplementation.ObliqueCamera
{
    // ReSharper disable once InconsistentNaming
    public class ObliqueCameraData : DeviceDataBase, ISingleSensorCameraData
    {
        public static IEnumerable<ObliqueCameraData> GetObliqueCameraData(MxDBContext dbContext)
        {
            return MxDBHelper.GetDeviceList(dbContext, ComponentType.MatrixVisionBlueCOUGAR)
                .Select(cameraId => new ObliqueCameraData(dbContext, cameraId)).ToList();
        }

        /// <summary>
        /// Maps each clip file's full path to its runs; it is filled only by
        /// ReadObliqueCameraClips.
        /// </summary>
        private Dictionary<string, IRun[]> outputMxips;

        private ObliqueCameraData(MxDBContext dbContext, long cameraId)
        {

            // Throws if the camera has no Devices row or no sensor-information event, which aborts
            // this record and the whole list query.
            this.CaptureDevice = new ObliqueCamera(dbContext, cameraId);
            this.Id = cameraId;
            this.Name = this.CaptureDevice.Name;

            this.CaptureFileSet =
                new CaptureDataFileSet<ICaptureDevice>();

            this.outputMxips = new Dictionary<string, IRun[]>();

            // Clips are assigned first, then sync files, then calibration.
            this.ReadObliqueCameraClips(dbContext, cameraId);
            this.ReadObliqueCameraSyncData(dbContext, cameraId);
            this.ReadCalibrationData(dbContext, cameraId);

        }

        private void ReadObliqueCameraClips(MxDBContext dbContext, long cameraId)
        {
            if (dbContext?.Devices == null || dbContext.Events == null)
                return;
            var cameraEvents = dbContext.Set<MxDB.Tables.Event>()
                    .Where(e => e.Device.Id == cameraId && e.Type.Id == (long) ComponentType.File);
            foreach (var @event in cameraEvents)
            {
                try
                {
                    if (@event == null)
                        continue;
                    var fileActionData = JsonConvert.DeserializeObject<FileActionData>(@event.Data);

                    if (fileActionData.Action != FileActions.Closed)
                        continue;

                    var extension = System.IO.Path.GetExtension(fileActionData.Name);
                    // A name with no extension, or one whose lower-cased extension differs from
                    // the ObliqueCamera description, is skipped.
                    if (string.IsNullOrEmpty(extension) || extension.ToLower() != EnumHelper.GetDescriptionString(CaptureFileType.ObliqueCamera))
                        continue;

                    var runId = 0;
                    if (!int.TryParse(fileActionData.RunId, out runId))
                    {
                        continue;
                    }

                    if (this.CaptureDevice == null)
                    {
                        this.CaptureDevice = new ObliqueCamera(dbContext, cameraId);
                    }

                    var connectionString = new SQLiteConnectionStringBuilder(dbContext.Database.Connection.ConnectionString);

                    if (string.IsNullOrEmpty(connectionString.DataSource))
                        continue;

                    var filePath = fileActionData.Name;
                    var fullFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(connectionString.DataSource), fileActionData.Path, filePath);
                    var runs = Run.GetRuns(dbContext).Where(i => i.Id == runId).ToArray();

                    // An empty run array is stored as is; a duplicate path makes Add throw, and
                    // the catch marks the event invalid.
                    this.outputMxips.Add(fullFilePath, runs);

                }
                catch
                {
                    // The exception is discarded, and only the event's validity flag records it.
                    @event.IsValid = false;
                }
            }

            // Runs once after the loop, so a camera with no clips still gets an
            // ObliqueCameraOutput with an empty dictionary.
            this.CaptureFileSet.AssignFile(new ObliqueCameraOutput(this.outputMxips));
        }

        private void ReadObliqueCameraSyncData(MxDBContext dbContext, long cameraId)
        {
            if (dbContext?.Devices == null || dbContext.Events == null)
                return;

            var events = dbContext.Set<MxDB.Tables.Event>().Where(e => e.Device.Id == cameraId && e.Type.Id == (long) ComponentType.File);
            // This pass has no try/catch, so a deserialization failure propagates out of the
            // constructor.
            foreach (var @event in events)
            {
                if (@event != null)
                {
                    var fileActionData = JsonConvert.DeserializeObject<FileActionData>(@event.Data);
                    if (fileActionData.Action != FileActions.Closed)
                        continue;

                    var extension = System.IO.Path.GetExtension(fileActionData.Name);
                    var syncDataExt = EnumHelper.GetDescriptionString(CaptureFileType.ObliqueCameraSyncRms);
                    var hkSyncDataExt = EnumHelper.GetDescriptionString(CaptureFileType.ObliqueCameraSyncCsv);
                    CaptureFileType syncDataType;

                    // These extensions are compared without lowering case, so a differently cased
                    // extension is skipped.
                    if (extension == syncDataExt)
                    {
                        syncDataType = CaptureFileType.ObliqueCameraSyncRms;
                    }
                    else if (extension == hkSyncDataExt)
                    {
                        syncDataType = CaptureFileType.ObliqueCameraSyncCsv;

                    }
                    else
                    {
                        continue;
                    }

                    var runId = 0;
                    if (!int.TryParse(fileActionData.RunId, out runId))
                    {
                        continue;
                    }

                    var runs = Run.GetRuns(dbContext).Where(i => i.Id == runId).ToArray();


                    var connectionString = new SQLiteConnectionStringBuilder(dbContext.Database.Connection.ConnectionString);

                    if (string.IsNullOrEmpty(connectionString.DataSource))
                        continue;

                    var fullFilePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(connectionString.DataSource), fileActionData.Path, fileActionData.Name);
                    // Each sync file gets its own one-entry dictionary, and so its own
                    // FileDataOutput.
                    var filePaths = new Dictionary<string, IRun[]>
                    {
                        {fullFilePath, runs}
                    };

                    this.CaptureFileSet.AssignFile(new FileDataOutput(syncDataType, filePaths));
                }
            }

        }

        public long Id { get; }
        public string Name { get; }
        public List<DeviceConfigurationByRun> Properties { get; set; }
        public TimeStamp TimeStamp { get; }
        public ICaptureFileSet<ICaptureDevice> CaptureFileSet { get; private set; }
        public IEnumerable<ImageSyncData> ImageSyncDatas { get; }
    }
}
