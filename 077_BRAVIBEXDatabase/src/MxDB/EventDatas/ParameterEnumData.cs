/*
 * Event payload carrying an enumeration result as one string Value, optionally tagged with a
 * target device.
 */
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ParameterEnumData : BaseEventData
   {
      public string TargetDevice { get; set; } //Only used for DeviceType "ApplicationLevel" 
      public string Value { get; set; }
   }
}
#pragma warning restore 1591
