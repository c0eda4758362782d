/*
 * Event payload describing a device by signature, name, version and address; Create builds one
 * from a device table row.
 */
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class DeviceAddedData : BaseEventData
   {
      public string Signature { get; set; }
      public string Name { get; set; }
      public string Version { get; set; }
      public string Address { get; set; }

      /// <summary>
      /// Address is set to an empty string; only signature, name and version come from the row.
      /// </summary>
      public static DeviceAddedData Create( Tables.Device device )
      {
         return new DeviceAddedData
         {
            Address = string.Empty,
            Signature = device.Signature,
            Name = device.Name,
            Version = device.Version
         };
      }
   }
}
#pragma warning restore 1591
