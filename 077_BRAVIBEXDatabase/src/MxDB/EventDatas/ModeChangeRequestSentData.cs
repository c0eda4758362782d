/*
 * Event payload naming a target device and the mode requested for it, both as plain strings.
 */
using MXDBInterface;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ModeChangeRequestSentData : BaseEventData
   {
      // Special: Only Eventdata for DeviceType "ApplicationLevel" 
      public string TargetDevice { get; set; }
      public string Mode { get; set; }
   }
}
#pragma warning restore 1591
