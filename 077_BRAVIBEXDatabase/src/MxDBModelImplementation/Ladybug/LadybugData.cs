using MXDbSharedCode.SharedCode.Ladybug;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Attr=MXDBInterfaces.Types.DeviceConfigurationByRun;
using MXDBInterface;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.EventDatas;
using BRAVIBEX.Database.MxDB.Tables;
using BRAVIBEX.Database.Helpers;
using System.Xml.Serialization;
using MXDbSharedCode.SharedCode.Time;
using System.Data.SQLite;
using MXDBInterfaces;
using Newtonsoft.Json;

namespace BRAVIBEX.Database.MxDBModelImplementation.Ladybug
{
    /// <summary>
    /// Create Ladybug (360 camera) data class
    /// </summary>
    public class LadybugData : DeviceDataBase,I360CameraData
    {
        /// <summary>
        /// Get Ladybug camera data out from database.  10 samples of creating a Ladybug camera data object
        /// are shown below.
        /// </summary>
        /// <example>
        /// <code language="cs">
        /// using System.Collections.Generic;
        /// using BRAVIBEX.Database.MxDB;
        /// using BRAVIBEX.Database.MxDB.Specializations.Databases;
        /// using BRAVIBEX.Database.MxDB.Specializations.Databases.TestData;
        /// using BRAVIBEX.Database.MxDBModelImplementation.Laser;
        /// namespace TestApplication
        /// {
        ///     class Program
        ///    {
        ///         public static void TestDatabase(string dataBaseFile)
        ///         {
        ///            using (IDatabaseService<long> service = new TestDatabaseService(new MxMainDatabaseService(), dataBaseFile))
        ///            {
        ///                using (MxDBContext dbContext = service.DatabaseModel as MxDBContext)
        ///                {
        ///                   if (dbContext != null)
        ///                    {
        ///                        var dmis = dbContext.GetDmis();
        ///                        var gamses = dbContext.GetGamses();
        ///
        ///                        var ladyBugs = LadybugData.GetLadybugData(dbContext);
        ///                        var ladybug4  = ladyBugs[0];
        ///                        var ladybug5  = ladyBugs[1];
        ///
        ///                        var riegl3 = new RieglLaserData(dbContext, 
        ///                            dbContext.GetLaserIds(BRAVIBEX.Database.MxDB.EventDatas.ComponentType.RieglLSM)[0]);
        ///                        var riegl4 = new RieglLaserData(dbContext, 
        ///                            dbContext.GetLaserIds(BRAVIBEX.Database.MxDB.EventDatas.ComponentType.RieglLSS)[0]);
        ///
        ///                        var mv2 = new MicroVizData(dbContext, dbContext.GetMicroVizIds()[0]);
        ///                        var mv3 = new MicroVizData(dbContext, dbContext.GetMicroVizIds()[1]);
        ///                        var mvsec80 = new MicroVizData(dbContext, dbContext.GetMicroVizIds()[2]);
        ///                        var mvva = new MicroVizData(dbContext, dbContext.GetMicroVizIds()[3]);
        ///                    }
        ///                }
        ///            }
        ///        }
        ///    }
        /// }
        /// </code>
        /// </example>
        /// <param name="dbContext">Database context</param>
        /// <returns>Ladybug camera data objects, camera position 1, 2, 3 are Ladybug4 and camera position 4 is Ladybug5 or Ladybug6</returns>
        public static IEnumerable<LadybugData> GetLadybugData(MxDBContext dbContext)
        {
            // a camera position can have both PGP and PRG files, so iterates through <br/>
            // all cameras
            return MxDBHelper.GetDeviceList(dbContext, ComponentType.PointGreyLadybug5).Select(cameraId => new LadybugData(dbContext, cameraId)).ToList();
        }


        /// <summary>
        /// Private constructor because there are two (and only two) of it in a mms system.
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <param name="cameraId">LadyBug camera position ID</param>
        private LadybugData(MxDBContext dbContext, long cameraId)
        {
            // The camera is built first because its constructor throws on a missing device or
            // sensor event, stopping construction before any files are read.
            CaptureDevice = new LadybugCamera(dbContext, cameraId);
            Id = cameraId;
            Name = CaptureDevice.Name;
            CaptureFileSet = new CaptureDataFileSet<ICaptureDevice>();

            // Must exist before ReadLadybugClips, which adds to it and then wraps it in one file
            // output.
            outputPgr = new Dictionary<string, IRun[]>();

            // read ladybug recorded files information
            ReadLadybugClips(dbContext, cameraId);

            //read ladybug sync file information
            ReadLadybugSyncData(dbContext, cameraId);

            // read camera calibration data
            ReadCalibrationData(dbContext, cameraId);
        }



        /// <summary>
        /// <see cref="IMxDBAttribute.Id"/> (see base)
        /// </summary>
        public long Id { get; private set; }

        /// <summary>
        /// <see cref="IMxDBAttribute.Name"/> (see base)
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// <see cref="ICaptureData.Properties"/>. (see base)
        /// </summary>
        public List<Attr> Properties { get; set; }


        /// <summary>
        /// <see cref="ICaptureData.TimeStamp"/>
        /// </summary>
        public TimeStamp TimeStamp { get; private set; }


        /// <summary>
        /// <see cref="ICaptureData.CaptureFileSet"/> (see base)
        /// </summary>
        public ICaptureFileSet<ICaptureDevice> CaptureFileSet { get; private set; }

        /// <summary>
        /// Read *.prg file information.  For Ladybug 5,6 systems, they are recorded in database EventTable with following <br/>
        /// <br/>
        /// EventTypeId = 320 (<see cref="EventTypes.FileAction"/>) <br/>
        /// FileActionData.FileActions = FileActions.Closed (<see cref="FileActions.Closed"/>) <br/>
        /// <br/>
        /// Since 320 has many different attributes, we are not sure what it is specific to ladybugs so we need to make sure <br/>
        /// EventEntry.Data.RunId is not zero. <br/>
        /// <br/>
        /// Then we need to get file path.  Because we know file path and file name, combined them together.  We know where <br/>
        /// Ladybug file is. <br/>
        /// <br/> <br/>
        ///
        ///
        /// EventEntry --> System.Data.SQLite.SQLiteConnectionStringBuilder.DataSource <br/>
        ///            |+-> FileActionData.Path, <br/>
        ///            |+-> FileActionData.Name  <br/> <br/>
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <param name="cameraId">Ladybug6 ID (Who knows what id 4 is?)</param>
        private void ReadLadybugClips(MxDBContext dbContext, long cameraId)
        {
            
            // should never happened, but for free life, otherwise.
            if (dbContext?.Devices == null || dbContext.Events == null)
                return;
          
            // Deferred query; it runs when enumerated in the loop below, against the open context.
            var tmpEntryList = dbContext.Set<Event>().Where(e => e.Device.Id == cameraId
                                                && e.Type.Id == (int)EventTypes.FileAction);

            // Each FileAction event of this camera is tested; only closed files with the PRG
            // extension and a numeric run id are kept.
            foreach (var eventEntry in tmpEntryList)
            {
                // Any failure marks the event invalid and rethrows, so one bad entry aborts
                // loading this camera.
                try
                {
                    if (eventEntry == null)
                        continue;

                    // file action contains file extention the run id related to 
                    var fileActionData = JsonConvert.DeserializeObject<FileActionData>(eventEntry.Data);

                    // file might not be closed, in that case, the file will be damaged
                    if (fileActionData.Action != FileActions.Closed)
                        continue;

                    // sure it is right file type
                    string extension = Path.GetExtension(fileActionData.Name);
                    // The extension is lower-cased before comparison so upper-case names still
                    // match the enum description; a name without an extension is skipped.
                    if (string.IsNullOrEmpty(extension) || extension.ToLower() != EnumHelper.GetDescriptionString(CaptureFileType.LadybugData6))
                        continue;

                    // Try to convert runId recorded to int
                    Int32 runId = 0;
                    // A run id that is not a valid Int32, including null or empty, skips the
                    // entry.
                    if (!Int32.TryParse(fileActionData.RunId, out runId))
                        continue;

                    // created a camera
                    if (CaptureDevice == null)
                        CaptureDevice = new LadybugCamera(dbContext, cameraId);


                    // Assume all database files, PGP, PRG and registration file are in the same folder.  For Ladybug, we assume
                    // the root path is at this level.
                    // e.g. if DATABASE is at 
                    // c:\root\mission_Database\mission_database.sqlite

                    // we assume ladybug directory is at: c:\root\ladybug
                    // so substring is c:\root
                    SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder(dbContext.Database.Connection.ConnectionString);
                    // Without a database file path the location of the files cannot be derived, so
                    // the entry is skipped.
                    if (string.IsNullOrEmpty(sb.DataSource))
                        continue;

                    // Split only at the first dot, so "clip.a.b" gives "clip" and "a.b", and the
                    // file becomes "clip-000000.a.b". A name with no dot never gets here because
                    // the extension check already skipped it.
                    string[] fileNameComponents = fileActionData.Name.Split(new[] { '.' }, 2);
                    string prgFileName = fileNameComponents[0] + "-000000." + fileNameComponents[1];
                    // ok, now I know full-path of this PGP file.   Load it
                    string pathName = Path.Combine(Path.GetDirectoryName(sb.DataSource),fileActionData.Path, prgFileName);

                  
                    // I know PGP path name, I want to know all runs that relate to this PGP file
                    var runList = Run.GetRuns(dbContext).Where(i => i.Id==runId).ToArray();
                    // A file whose run id matches no run is still recorded, with an empty run
                    // array, and its event is marked invalid.
                    if (runList.Length == 0)
                        eventEntry.IsValid = false;
                    // Dictionary.Add throws on a duplicate path, so two closed events for the same
                    // file abort loading through the catch below.
                    outputPgr.Add(pathName, runList);
                }
                catch
                {
                    // Marks the entry before the exception leaves, so the invalid flag stays on
                    // the tracked entity.
                    if (eventEntry != null)
                        eventEntry.IsValid = false;

                    // Rethrow keeps the original stack trace.
                    throw;
                }
            }
            // Now attached all ladybug-camera-related file paths to CaptureFileSet
            CaptureFileSet.AssignFile(new LadybugPrgFileFileOutput(outputPgr));
        }

        /// <summary>
        /// Read *.sync.bin file information.  For Ladybug 5,6 systems, they are recorded in database EventTable with <br/>
        /// following <br/>
        /// <para> EventTypeId = 320 (<see cref="EventTypes.FileAction"/>) </para>
        /// <para> FileActionData.FileActions = FileActions.Closed (<see cref="FileActions.Closed"/>) </para>
        /// <para>FileActionData.Name = Symc.bin </para>
        /// <para>
        /// Because Sync.bin file is enclosed in the rxp.bcm file.  we cannot extract 
        /// that part from this object.   We just need to record rxp file name and its path, later the CaptureLogToolBelt
        /// project will get it out and Technician can convert captured file to xml using LiDAR manager.
        /// </para>
        /// <para>
        /// Then we need to get file path.  Because we know file path and file name, combined them together.  We know where <br/>
        /// Ladybug file is. <br/>
        /// </para>
        /// 
        /// <para>
        /// EventEntry --> System.Data.SQLite.SQLiteConnectionStringBuilder.DataSource  <br/>
        ///            |+-> FileActionData.Path,  <br/>
        ///            |+-> FileActionData.Name   <br/>
        /// </para>
        /// <para><br/> </para>
        /// </summary>
        /// <param name="dbContext">Database context</param>
        /// <param name="cameraId">Ladybug6 ID (Who knows what id 4 is?)</param>
        private void ReadLadybugSyncData(MxDBContext dbContext, long cameraId)
        {
            // should never happened, but for free life, otherwise.
            if (dbContext?.Devices == null || dbContext.Events == null)
                return;

            // A mission has a set of runs (start and stop).  A ladybug camera can have a set of file 
            // (PGP or PRG), and between two PGP or PRG file, they can have many events (if camera had error)
            // and many events file pairs (eventually three).  Those event file pairs can have many correspond with any run
            // files.  So we need to iterate through all runs, for each run, it contains a list of correspond files
            // (very strange).

            // Open all of database entry
            var entryList = dbContext.Set<Event>().Where(e => e.Device.Id == cameraId
                                                && e.Type.Id == (int)EventTypes.FileAction);

            // Same event filter as the clip reader, but here each sync file becomes its own file
            // output.
            foreach (var eventEntry in entryList)
            {
                
                // Unlike the clip reader there is no try block here, so a bad JSON payload throws
                // without marking the event invalid.
                if (eventEntry==null)
                    continue;

                // file action contains file extention the run id related to 
                var fileActionData = JsonConvert.DeserializeObject<FileActionData>(eventEntry.Data);

                // file might not be closed, in that case, the file will be damaged
                if (fileActionData.Action != FileActions.Closed)
                    continue;

                // sure it is right file type
                string extension = Path.GetExtension(fileActionData.Name);
                // Unlike the clip reader, this comparison is case-sensitive and the extension is
                // not lower-cased.
                string syncBinExt =
                    EnumHelper.GetDescriptionString(CaptureFileType.LadybugSync2);
                // Path.GetExtension returns only the last extension, so this matches only if the
                // description is that final part.
                if (extension != syncBinExt)
                    continue;

                // Try to convert runId recorded to int
                Int32 runId = 0;
                // An unparsable run id skips the file, the same as in the clip reader.
                if (!Int32.TryParse(fileActionData.RunId, out runId))
                    continue;


                // Get ladybug6 *.sync.bin
                 
                var runList = Run.GetRuns(dbContext).Where(i => i.Id == runId).ToArray();

                // Assume all database files, PGP, PRG and registration file are in the same folder.  For Ladybug, we assume
                // the root path is at this level.
                // e.g. if DATABASE is at 
                // c:\root\mission_Database\mission_database.sqlite

                // we assume ladybug directory is at: c:\root\ladybug
                // so substring is c:\root
                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder(dbContext.Database.Connection.ConnectionString);
                // The file name is used as recorded, with no "-000000" suffix, unlike PRG files.
                if (!string.IsNullOrEmpty(sb.DataSource))
                {
                    // ok, now I know full-path of this PGP file.   don't Load it, just simple record there it is
                    string fn = Path.Combine(Path.GetDirectoryName(sb.DataSource), fileActionData.Path, fileActionData.Name);

                    // A new parser is created for every sync file.
                    var cameraParser = new CameraParser();

                   // Created lazily, so ImageSyncDatas and TimeStamps stay null when no sync file
                   // is found, not empty.
                   if (ImageSyncDatas == null)
                        ImageSyncDatas = new List<ImageSyncData>();
                  // The result is used only if it is an IEnumerable of ImageSyncData; any other
                  // result is silently ignored.
                  var tmpSyncBins =  cameraParser.Parse(fn, "SYNC").Value as IEnumerable<ImageSyncData>;

                  // Sync records from all files are appended in the order the events are
                  // enumerated.
                  if (tmpSyncBins != null)
                    ((List<ImageSyncData>)ImageSyncDatas).AddRange(tmpSyncBins);

                    // I know PGP path name, I want to know all runs that relate to this PGP file
                    Dictionary<string, IRun[]> syncOutput = new Dictionary<string, IRun[]> { { fn, runList } };
                    // attached all ladybug sync.bin-related file paths to CaptureFileSet
                    CaptureFileSet.AssignFile(new FileDataOutput(CaptureFileType.LadybugSync2, syncOutput));
                }
            }
  
        }
        /// <summary>
        /// Holds every PRG path for this camera; filled by ReadLadybugClips before it is handed to
        /// one LadybugPrgFileFileOutput.
        /// </summary>
        private Dictionary<string, IRun[]> outputPgr; 

        /// <summary>
        /// <see cref="I360CameraData.Frequency"/> (see base)
        /// </summary>
        public double Frequency => 0d;

        /// <summary>
        /// <see cref="I360CameraData.TimeStamps"/>. (see base)
        /// </summary>
        public IEnumerable<TimeStamp> TimeStamps => ImageSyncDatas?.Select(imgSync => imgSync.EventTimeStamp);

        /// <summary>
        /// <see cref="I360CameraData.ImageSyncDatas"/>. (see base)
        /// </summary>
        public IEnumerable<ImageSyncData> ImageSyncDatas { get; private set; }
    }
}
