/*
 * Log event payload with a type label and a text, both kept as plain strings.
 */
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   // messages on main-application-level
   public class DeviceLogData : BaseEventData
   {
      public string Type { get; set; }
      public string Text { get; set; }
   }
}
#pragma warning restore 1591
