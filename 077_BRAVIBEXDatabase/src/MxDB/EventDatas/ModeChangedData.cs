using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   /// <summary>
   /// Records a completed transition between the previous mode and the current mode.
   /// </summary>
   public class ModeChangedData : BaseEventData
   {
      // Special: Only Eventdata for DeviceType "ApplicationLevel" 
      public string PreviousMode { get; set; }
      // Special: Only Eventdata for DeviceType "ApplicationLevel" 
      public string CurrentMode { get; set; }
   }
}
#pragma warning restore 1591
