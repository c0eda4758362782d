/*
 * Payloads for run start and stop events, identical in shape: run id, run name and a UTC time.
 */
using System;
using MXDBInterface;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class RunStartedData : BaseEventData
   {
      public string RunId { get; set; }
      public string RunName { get; set; }
      public DateTime DateTimeUtc { get; set; }

      /// <summary>
      /// Both classes use this check: valid only with a non-empty name and an integer RunId, so
      /// "12" passes and "R12" fails; it is not serialized.
      /// </summary>
      [JsonIgnore]
      public bool IsValid => !string.IsNullOrEmpty( RunName ) && int.TryParse( RunId, out _ );
   }

   public class RunStoppedData : BaseEventData
   {
      public string RunId { get; set; }
      public string RunName { get; set; }
      public DateTime DateTimeUtc { get; set; }

      [JsonIgnore]
      public bool IsValid => !string.IsNullOrEmpty( RunName ) && int.TryParse( RunId, out _ );
   }
}
#pragma warning restore 1591
