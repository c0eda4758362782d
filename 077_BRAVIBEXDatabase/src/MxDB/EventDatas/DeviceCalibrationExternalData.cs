/*
 * Wraps a calibration payload string; DeviceCalibrationExternalEntry is one item of the JSON list
 * that DeviceDataBase decodes from that string.
 */
using System;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class DeviceCalibrationExternalData : BaseEventData
   {
      public string Value { get; set; }

   }

   public class DeviceCalibrationExternalEntry
   {
      public string Description { get; set; }
      public DateTime TimeStamp { get; set; }
      public string InstallationMatrix { get; set; }
      public string RefinementMatrix { get; set; }
   }
}
#pragma warning restore 1591
