/*
 * Event payload naming the mode before and the mode requested next, as strings.
 */
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ModeChangeRequestData : BaseEventData
   {
      public string PreviousMode { get; set; }
      public string NextMode { get; set; }
   }
}
#pragma warning restore 1591
