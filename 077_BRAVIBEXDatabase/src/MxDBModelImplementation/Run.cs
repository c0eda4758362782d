/*
 * Builds runs by pairing run-started events (type 300) with run-stopped events (type 310) by run
 * id. The result comes from a static per-mission-name dictionary when it already holds the
 * mission's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using MXDBInterface;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.Tables;
using BRAVIBEX.Database.MxDB.EventDatas;

namespace BRAVIBEX.Database.MxDBModelImplementation
{
    public class Run : IRun, IMxDbObject
    {
        /// <summary>
        /// Static, so it is shared by every context and keyed only by mission name.
        /// </summary>
        private static Dictionary<string, List<Run>> runDictionary = new Dictionary<string, List<Run>>();

        #region public methods
        public static List<Run> GetRuns(MxDBContext dbContext)
        {
            if (dbContext == null)
                return null;
            #region first search cache
            // Throws when the database has no MissionName row.
            string missionName = MxDBHelper.GetMissionName(dbContext);
            if (runDictionary.ContainsKey(missionName))
                return runDictionary[missionName];
            #endregion
            #region parse event information
            List<RunStoppedData> lstRunStopEvents = dbContext.Events.Where(e => e.Type.Id == 310).ToList().Select(
                a =>
                {
                    var runStopped = JsonConvert.DeserializeObject<RunStoppedData>(a.Data);
                    if (!runStopped.IsValid)
                        a.IsValid = false;
                    return runStopped;
                }
            ).ToList();
            #endregion

            // This is an inner join, so a start event without a matching stop, or a stop without a
            // start, yields no run, and repeated ids yield one run per pair. Int64.Parse throws
            // when a run id is not numeric. The stop event's name is preferred unless it is empty.
            // The times keep their ticks and are marked as UTC without any conversion.
            List<Run> retValue = dbContext.Events.Where(e => e.Type.Id == 300).ToList().Select(
                a =>
                {
                    var runStarted = JsonConvert.DeserializeObject<RunStartedData>(a.Data);
                    if (!runStarted.IsValid)
                        a.IsValid = false;
                    return runStarted;
                }
            ).ToList().Join(lstRunStopEvents, rS => rS.RunId, rE => rE.RunId, (rS, rE) => new Run()
            {
                Id = System.Int64.Parse(rS.RunId),
                Name = string.IsNullOrEmpty(rE.RunName) ? rS.RunName : rE.RunName,
                StarTime = new DateTime(rS.DateTimeUtc.Ticks, DateTimeKind.Utc),
                EndTime = new DateTime(rE.DateTimeUtc.Ticks, DateTimeKind.Utc)
            }).ToList();

            return retValue;
        }

        #endregion
        #region public properties
        public long Id { get; set; }
        public string Name { get; set; }
        public DateTime StarTime { get; set; }
        public DateTime EndTime { get; set; }
        #endregion
    }
}
