/*
 * Event payload reporting a parameter value; Value is typed object, so after Json.NET
 * deserialization it holds a primitive or a JSON token.
 */
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ParameterValueData : BaseEventData
   {
      public string TargetDevice { get; set; } //Only used for DeviceType "ApplicationLevel" 
      public string ParameterName { get; set; }
      public object Value { get; set; }
   }
}
#pragma warning restore 1591
