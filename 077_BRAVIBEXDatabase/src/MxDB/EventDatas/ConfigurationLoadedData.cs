/*
 * Event payload naming a loaded configuration file, its text content and a device id.
 */
#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ConfigurationLoadedData : BaseEventData
   {
      public string ConfigFileName { get; set; }
      public string Content { get; set; }
      public string DeviceId { get; set; }

   }
}
#pragma warning restore 1591
