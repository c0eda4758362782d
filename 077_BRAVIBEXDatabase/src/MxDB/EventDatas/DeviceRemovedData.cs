
/*
 * Event payload that identifies a removed device only by its signature.
 */
#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class DeviceRemovedData : BaseEventData
   {
      public string Signature { get; set; }
   }
}
#pragma warning restore 1591
