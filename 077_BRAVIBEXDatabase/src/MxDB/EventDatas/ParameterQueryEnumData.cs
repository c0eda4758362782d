/*
 * Event payload whose only content is the name of a target device.
 */
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ParameterQueryEnumData : BaseEventData
   {
      public string TargetDevice { get; set; }
   }
}
#pragma warning restore 1591
