/*
 * Event payload carrying one mission information entry as a key-value string pair.
 */
#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class MissionInformationData : BaseEventData
   {
      public string Key { get; set; }
      public string Value { get; set; }
   }
}
#pragma warning restore 1591
