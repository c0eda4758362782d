using MXDBInterface;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   // messages from sensors, i.e. postpac, mic sensor, etc...
   public class DeviceMessageData : BaseEventData
   {
      /// <summary>
      /// Payload for a numbered message coming from a device, with optional comment text.
      /// </summary>
      public int MessageId { get; set; }
      public string Text { get; set; }
      public string Comment { get; set; }
   }
}
#pragma warning restore 1591
