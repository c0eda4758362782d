/*
 * Event payload asking a target device to set a named parameter to a new value, given as text.
 */
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ParameterChangeRequestData : BaseEventData
   {
      public string TargetDevice { get; set; }
      public string ParameterName { get; set; }
      public string NewValue { get; set; }
   }
}
#pragma warning restore 1591
