/*
 * Holds a device configuration event payload and assigns, for each run of a mission, the
 * configuration last set for a device before that run began. LoadDeviceConfigurationData walks the
 * mission's capture data, gathers the configuration events whose target matches the device
 * signature, moves their timestamps from the PC clock onto UTC using the mission start offset, and
 * then picks the latest one at or before each run's start time. The picks replace the capture
 * data's Properties list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MXDBTypes = MXDBInterfaces.Types;
using MXDBInterface;
using Newtonsoft.Json;
using System.Data.Entity;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{

   public class SetDeviceConfigurationData : BaseEventData
   {
      public string TargetDevice { get; set; }
      public Dictionary<string, string> ConfigData { get; set; }
      public DateTime TimeStamp { get; set; }

      /// <summary>
      /// Always returns true; capture data without a device or signature keeps its previous
      /// Properties, and a configuration event that fails to deserialize throws out of the method.
      /// </summary>
      public static bool LoadDeviceConfigurationData( MxDBContext dbContext, MxDBModelImplementation.Mission mission )
      {

         foreach( var cd in mission.CaptureDatas )
         {
            if( cd.CaptureDevice != null )
            {
               var sig = cd.CaptureDevice?.Properties[MXDBTypes.EDeviceProperties.Signature];
               if( string.IsNullOrEmpty( sig ) )
               {
                  continue; // We need a valid signature to combine ConfigurationChangeData
               }

               // The query covers every configuration event in the database, not only this
               // device's; the device filter is the case-insensitive TargetDevice comparison
               // below, and the query runs again for each capture data.
               var events = dbContext.Set<Tables.Event>().Where( e => ( e.Type.Id == (int)EventTypes.SetDeviceConfiguration ) );

               // For example, if the PC clock read 10:00:05 at mission start while UTC was
               // 10:00:00, the offset is 5 s and an event stamped 10:12:05 is moved to 10:12:00.
               var missionOffset = mission.MissionStartPC - mission.MissionStartUTC; // Necessary to adapt start point / base time of configuration events

               List<SetDeviceConfigurationData> configurations = new List<SetDeviceConfigurationData>();
               foreach( var ev in events )
               {
                  // The shifted time is written back into the event's own Timestamp as well as
                  // into the payload's TimeStamp.
                  var newCfg = JsonConvert.DeserializeObject<SetDeviceConfigurationData>( ev.Data );
                  if( string.Compare( newCfg.TargetDevice, sig, StringComparison.InvariantCultureIgnoreCase ) == 0 )
                  {
                     // This Set Configuration is proper for this device
                     ev.Timestamp -= missionOffset;
                     // The shifted ticks are already UTC and are kept as they are.
                     newCfg.TimeStamp = new DateTime( ev.Timestamp.Ticks, DateTimeKind.Utc );

                     // Only matching events are kept; the list is rebuilt for every capture data.
                     configurations.Add( newCfg );
                  }
               }

               // Replaced rather than appended to, so a repeated call leaves one entry per run
               // that has a configuration.
               cd.Properties = new List<MXDBTypes.DeviceConfigurationByRun>();
               foreach( var run in mission.Runs )
               {
                  SetDeviceConfigurationData bestCandidate = null;
                  var bestDiff = TimeSpan.MaxValue;

                  foreach( var cand in configurations )
                  {
                     // The winner has the smallest non-negative gap before the run start:
                     // configurations at 09:00 and 09:30 with a run at 09:45 give gaps of 45 and
                     // 15 minutes, so 09:30 wins; a gap of zero counts, and on equal gaps the
                     // earlier one in the list stays.
                     var diff = ( run.StarTime - cand.TimeStamp );
                     if( diff >= bestDiff )
                     {
                        // This is no better than the current candidate
                        continue;
                     }

                     // Set Configuration must be set before Run Start
                     if( diff.Ticks >= 0 )
                     {
                        bestCandidate = cand;
                        bestDiff = diff;
                     }
                  }

                  // A run that started before every configuration gets no entry at all.
                  if( bestCandidate != null )
                  {
                     // The dictionary is shared with the chosen payload, not copied.
                     cd.Properties.Add( new MXDBTypes.DeviceConfigurationByRun
                     {
                        Run = run,
                        ConfigData = bestCandidate.ConfigData
                     } );
                  }
               }
            }
         }
         
         return true;
      }
   }
}
#pragma warning restore 1591
