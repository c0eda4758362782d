/*
 * Event payload listing devices, each in the same shape as DeviceAddedData.
 */
using System.Collections.Generic;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class DeviceSummaryData : BaseEventData
   {
      public IEnumerable<DeviceAddedData> Devices { get; set; }
   }
}
#pragma warning restore 1591
