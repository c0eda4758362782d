/*
 * Builds a mission model from the database context by reading mission keys, runs, capture data,
 * aiding sensors and events. GetMissionInformation fills the basic fields and records each key
 * that cannot be parsed in Errors. GetFullMissionInformation calls it first, then adds the other
 * parts and the invalid events. The capture-data properties all derive from CaptureDatas, and the
 * time range uses the parsed start, stop and leap seconds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MXDBInterface;
using MXDbSharedCode.SharedCode.Navigation;
using Newtonsoft.Json;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.Tables;
using BRAVIBEX.Database.MxDB.Tables.Fields;
using BRAVIBEX.Database.MxDB.EventDatas;
using BRAVIBEX.Database.MxDBModelImplementation.Laser;
using BRAVIBEX.Database.MxDBModelImplementation.Ladybug;
using BRAVIBEX.Database.MxDBModelImplementation.POS;
using BRAVIBEX.Database.MxDBModelImplementation.AidingSensors;
using BRAVIBEX.Database.MxDBModelImplementation.ObliqueCamera;

namespace BRAVIBEX.Database.MxDBModelImplementation
{
    public class Mission : IMission, IMxDbObject
    {
        #region public properties

        public Trajectory MissionTrajectory { get; private set; }

        #endregion
        #region public methods

        /// <summary>
        /// Each mission key is read from ProjectInformations. A missing or unparsable key leaves
        /// its property at the default value and adds an error tuple of the key name and 0.
        /// </summary>
        public static Mission GetMissionInformation(MxDBContext dbContext)
        {
            string missionName = dbContext.ProjectInformations.FirstOrDefault(r => r.Key == "MissionName")?.Value;
            string strMissionStartUtc = dbContext.ProjectInformations.FirstOrDefault(r => r.Key == "MissionStartUTC")?.Value;
            string strMissionStartPc = dbContext.ProjectInformations.FirstOrDefault(r => r.Key == "MissionStartPC")?.Value;
            string strMissionStopUtc = dbContext.ProjectInformations.FirstOrDefault(r => r.Key == "MissionStopUTC")?.Value;
            string strposLeapSeconds = dbContext.ProjectInformations.FirstOrDefault(r => r.Key == "POS.LeapSeconds")?.Value;
            double posLeapSeconds;  
            Mission retValue = new Mission()
            {
                Name = missionName,
                MissionTrajectory = new MXDbSharedCode.SharedCode.Navigation.Trajectory(),
                SystemInformation = new Dictionary<string, string>(),
                Errors = new List<Tuple<string, long>>()
            };
            DateTime missionStartUtc, missionStopUtc;
            // AdjustToUniversal returns the parsed value in UTC. When parsing fails, the out value
            // is DateTime.MinValue.
            bool missionStartUtcWasSet = DateTime.TryParse(strMissionStartUtc, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out missionStartUtc);
            bool missionStopUtcWasSet = DateTime.TryParse(strMissionStopUtc, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out missionStopUtc);
            DateTime missionPcStartUtc;
            bool missionPcStartWasSet = DateTime.TryParse(strMissionStartPc, DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AdjustToUniversal, out missionPcStartUtc);
            bool leapSecondsWereSet = double.TryParse(strposLeapSeconds, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out posLeapSeconds);
            
            if (missionStartUtcWasSet)
                retValue.MissionStartUTC = missionStartUtc;
            else
                retValue.Errors.Add(new Tuple<string, long>("MissionStartUTC", 0));

            // Without a stored stop time, the latest run-stop event is used instead, but only if
            // it is later than the start. If start parsing failed, the start is MinValue, so any
            // found stop passes. The error is recorded even when this fallback succeeds.
            if (missionStopUtcWasSet)
                retValue.MissionStopUTC = missionStopUtc;
            else
            {
                var runStopTime = MxDBHelper.GetStopTimeOfLastRun(dbContext);
                if (runStopTime != default(DateTime) &&
                    runStopTime > missionStartUtc)
                    retValue.MissionStopUTC = runStopTime;

                retValue.Errors.Add(new Tuple<string, long>("MissionStopUTC", 0));
            }
            if (leapSecondsWereSet)
                retValue.POSLeapSeconds = posLeapSeconds;
            else
                retValue.Errors.Add(new Tuple<string, long>("POS.LeapSeconds", 0));

            if (missionPcStartWasSet)
                retValue.MissionStartPC = missionPcStartUtc;
            else
                retValue.Errors.Add(new Tuple<string, long>("MissionStopPC", 0));

            // Every key in the list gets an entry, with a null value when the row is missing. A
            // key listed twice would make Dictionary.Add throw.
            foreach (string systemAttr in SystemInformationKeys.ListOfSystemInformation)
            {
                var si = dbContext.SystemInformations.FirstOrDefault(r => r.Key == systemAttr);
                string o = si?.Value;
                retValue.SystemInformation.Add(systemAttr, o);
            }
            return retValue;
        }

        /// <summary>
        /// Depends on GetMissionInformation for the base object and its error list. Runs and
        /// capture data are added to it, and then the invalid events are appended as errors.
        /// </summary>
        public static Mission GetFullMissionInformation(MxDBContext dbContext)
        {
            Mission retValue = GetMissionInformation(dbContext);
            retValue.Runs = Run.GetRuns(dbContext);
            POSData posData = new POSData(dbContext);
            var ladybugData = LadybugData.GetLadybugData(dbContext);
            var laserData = LaserData.GetLaserDatas(dbContext);
            var obliqueCameraDatas = ObliqueCameraData.GetObliqueCameraData(dbContext);
            retValue.AidingSensors = AidingSensorData.GetAidingSensorDatas(dbContext);

            // The casts hold because the list is created right here. Entries stay in the order
            // Ladybug, POS, laser, oblique camera, and the filtered properties below keep that
            // order.
            retValue.CaptureDatas = new List<ICaptureData>();
            ((List<ICaptureData>)retValue.CaptureDatas).AddRange(ladybugData);
            ((List<ICaptureData>)retValue.CaptureDatas).Add(posData);
            ((List<ICaptureData>)retValue.CaptureDatas).AddRange(laserData);
            ((List<ICaptureData>)retValue.CaptureDatas).AddRange(obliqueCameraDatas);

            // Runs after CaptureDatas and AidingSensors are set, so the mission passed in already
            // carries them.
            SetDeviceConfigurationData.LoadDeviceConfigurationData(dbContext, retValue);
            // Keeps the missing-key errors gathered by GetMissionInformation and appends the
            // invalid events after them.
            retValue.Errors = new List<Tuple<string, long>>(retValue.Errors);
            // Loads every event into memory. This scan comes after Run.GetRuns, which can clear
            // IsValid on run events whose payload is invalid, and each event flagged invalid adds
            // ("Event", its Id).
            var allEvents = dbContext.Set<Event>().ToList();
            foreach(Event curEvent in allEvents)
            {
                if (!curEvent.IsValid)
                    retValue.Errors.Add(new Tuple<string, long>("Event", curEvent.Id));
            }
            return retValue;
        }

        
        #endregion
        public Dictionary<string, string> SystemInformation { get; private set; }
        public List<Tuple<string, long>> Errors { get; private set; }
        public long Id { get; private set; }
        public string Name { get; private set; }
        public IEnumerable<ICaptureData> CaptureDatas { get; set; }
        /// <summary>
        /// The Where filters are evaluated lazily during the foreach, so the LastIndexOf check sees
        /// the types added so far. For example, two laser items and one POS item yield two types,
        /// in first-seen order, and null items are skipped.
        /// </summary>
        public IEnumerable<Type> CaptureDataTypes
        {
            get
            {
                if (this.CaptureDatas == null)
                    return null;
                IEnumerable<Type> types = new List<Type>();
                foreach (var dataItem in CaptureDatas.Where(dataItem => dataItem != null).Where(dataItem => ((List<Type>)types).LastIndexOf(dataItem.GetType()) < 0))
                {
                    ((List<Type>) types).Add(dataItem.GetType());
                }
                return types;
            }
        }
        public IEnumerable<Type> CaptureDeviceTypes 
        {
            get
            {
                if (this.CaptureDatas == null)
                    return null;

                IEnumerable<Type> types = new List<Type>();
                // Expects every CaptureDatas entry to be non-null; only entries whose
                // CaptureDevice is null are skipped. Duplicate device types are removed the same
                // way as in CaptureDataTypes.
                foreach (var dataItem in CaptureDatas.Where(dataItem => dataItem.CaptureDevice != null).Where(dataItem => ((List<Type>)types).LastIndexOf(dataItem.CaptureDevice.GetType()) < 0))
                {
                    ((List<Type>)types).Add(dataItem.CaptureDevice.GetType());
                }
                return types;
            }
        }
        /// <summary>
        /// Devices are not deduplicated, so a device shared by two capture data items appears
        /// twice.
        /// </summary>
        public IEnumerable<ICaptureDevice> CaptureDevices
        {
            get
            {
                if (this.CaptureDatas == null)
                    return null;

                IEnumerable<ICaptureDevice> retValue = new List<ICaptureDevice>();
                foreach (var dataItem in CaptureDatas.Where(dataItem => dataItem.CaptureDevice != null))
                {
                    ((List<ICaptureDevice>)retValue).Add(dataItem.CaptureDevice);
                }

                return retValue;
            }
        }
        public IEnumerable<IAidingSensor> AidingSensors { get; private set; }   
        public DateTime MissionStartUTC { get; private set; }
        public DateTime MissionStopUTC { get; private set; }
        public DateTime MissionStartPC { get; private set; }
        public double POSLeapSeconds { get; private set; }
        /// <summary>
        /// OfType filters lazily, so each enumeration reflects the current CaptureDatas.
        /// </summary>
        public IEnumerable<ILaserData> LaserDatas
        {
            get
            {
                var retValue = CaptureDatas;
                return retValue == null ? null : retValue.OfType<ILaserData>();
            }
        }
        public IEnumerable<I360CameraData> PanoramicCameraDatas
        {
            get
            {
                var retValue = CaptureDatas;
                return retValue == null ? null : retValue.OfType<I360CameraData>();
            }
        }
        public IEnumerable<ISingleSensorCameraData> ObliqueCameraDatas
        {
            get
            {
                var retValue = CaptureDatas;
                return retValue == null ? null : retValue.OfType<ISingleSensorCameraData>();
            }
        }

        /// <summary>
        /// Stays null unless GetFullMissionInformation filled it.
        /// </summary>
        public IEnumerable<IRun> Runs { get; internal set; }
        /// <summary>
        /// If start or stop parsing failed, the range uses DateTime.MinValue for that end. If leap
        /// seconds were missing, 0 is passed.
        /// </summary>
        public MXDbSharedCode.SharedCode.Time.TimeRange GetMissionTimeRange()
        {
            var startTimeStamp = MXDbSharedCode.SharedCode.Time.TimeStamp.FromUtcDateTime(this.MissionStartUTC, this.POSLeapSeconds);
            var endTimeStamp = MXDbSharedCode.SharedCode.Time.TimeStamp.FromUtcDateTime(this.MissionStopUTC, this.POSLeapSeconds);
            return new MXDbSharedCode.SharedCode.Time.TimeRange(startTimeStamp, endTimeStamp);
        }
    }
}
