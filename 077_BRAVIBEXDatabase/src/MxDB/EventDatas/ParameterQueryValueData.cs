/*
 * Event payload naming a parameter to query and, where it is used, the device it targets.
 */
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ParameterQueryValueData : BaseEventData
   {
      public string TargetDevice { get; set; } //Only used for DeviceType "ApplicationLevel" 
      public string ParameterName { get; set; }
   }
}
#pragma warning restore 1591
