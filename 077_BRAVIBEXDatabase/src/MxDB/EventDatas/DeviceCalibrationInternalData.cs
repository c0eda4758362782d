/*
 * Event payload holding one calibration value as a single string.
 */
#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class DeviceCalibrationInternalData : BaseEventData
   {
      public string Value { get; set; }

   }
}
#pragma warning restore 1591
