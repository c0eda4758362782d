/*
 * Describes a sensor by brand, model and integer type codes; IsValid needs a positive SensorType
 * and a non-empty Model and is not serialized.
 */
using MXDBInterface;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class SensorInformationData : BaseEventData
   {
      public string Brand { get; set; }
      public string Model { get; set; }
      public string SWSN { get; set; }
      public int SensorType { get; set; }
      public int CompType { get; set; }
      public string AdditionalInfo { get; set; }

      [JsonIgnore]
      public bool IsValid => SensorType > 0 && !string.IsNullOrEmpty( Model );
   }
}
#pragma warning restore 1591
