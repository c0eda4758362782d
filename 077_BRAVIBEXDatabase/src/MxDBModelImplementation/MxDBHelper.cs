/*
 * Static queries over the database context. They list device ids by group or by component type,
 * read the mission name, find the latest run-stop time, and read a device's time offset from
 * project keys. Event payloads are JSON strings that are deserialized per event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.Tables;
using BRAVIBEX.Database.MxDB.EventDatas;

namespace BRAVIBEX.Database.MxDBModelImplementation
{
    public static class MxDBHelper
    {
        #region public methods
        public static List<long> GetDeviceList(MxDBContext dbContext, DeviceGroupTypes deviceGroup)
        {
            // Matches devices whose group id equals the numeric value of the enum member.
            return dbContext.Devices.Where(device => device.DeviceGroup.Id == (long)deviceGroup)
                .Select(r => r.Id).ToList();
        }
        public static List<long> GetDeviceList(MxDBContext dbContext,ComponentType componentType)
        {
            List<long> retValue = new List<long>();
            // Events of type 800 are parsed as sensor information. A device id is added once for
            // each matching event, so the same id can appear more than once.
            var events = dbContext.Set<Event>().Where(e => e.Type.Id == 800).ToList();
            foreach(Event curEvent in events)
            {
                var sensorEvent = JsonConvert.DeserializeObject<SensorInformationData>(curEvent.Data);
                if(sensorEvent.CompType == (int)componentType)
                    retValue.Add(curEvent.Device.Id);
            }
            
            return retValue;
        }
        
        public static string GetMissionName(MxDBContext dbContext)
        {
            // First throws InvalidOperationException when no MissionName row exists.
            return dbContext.ProjectInformations.First(r => r.Key == "MissionName").Value;
        }
        public static DateTime GetStopTimeOfLastRun(MxDBContext dbContext)
        {
            if (dbContext == null)
                return default(DateTime);
            // Parses type 310 events and sets IsValid to false on any event whose payload reports
            // itself invalid. The result is the latest stop time converted to UTC, or default when
            // there is no context or no stop event.
            var runStopEvents = dbContext.Events.Where(e => e.Type.Id == 310).ToList().Select(
                a =>
                {
                    var runStopped = JsonConvert.DeserializeObject<RunStoppedData>(a.Data);
                    if (!runStopped.IsValid)
                        a.IsValid = false;
                    return runStopped;
                }
            ).ToList();
            if (runStopEvents.Count == 0)
                return default(DateTime);
            var timeOfRunStop = runStopEvents.Max(i => i.DateTimeUtc);
            return timeOfRunStop.ToUniversalTime();
        }

        public static double GetDeviceTimeOffset(MxDBContext dbContext, string deviceName)
        {
            if (dbContext == null)
                return 0;

            double offset;
            // Looks up the key "<deviceName>.TimeOffset". For example, the value "0.5" returns
            // 0.5, and a missing or unparsable value returns 0.
            var value = dbContext.ProjectInformations.FirstOrDefault(
                r => r.Key == deviceName + ".TimeOffset")?.Value;
            var success = double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out offset);
            if (!success)
                return 0;
            return offset;
        }
        
        #endregion
    }
}
