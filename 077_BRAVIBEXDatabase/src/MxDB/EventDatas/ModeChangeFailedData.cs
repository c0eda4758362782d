using MXDBInterface;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   /// <summary>
   /// Records a mode request that did not take effect, with the mode that is still current.
   /// </summary>
   public class ModeChangeFailedData : BaseEventData
   {
      // Special: Only Eventdata for DeviceType "ApplicationLevel" 
      public string RequestedMode { get; set; }
      // Special: Only Eventdata for DeviceType "ApplicationLevel" 
      public string CurrentMode { get; set; }
      public string Comment { get; set; }
   }
}
#pragma warning restore 1591
