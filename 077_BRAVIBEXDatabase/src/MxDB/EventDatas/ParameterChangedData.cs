/*
 * Event payload reporting a parameter's name and its new value, both strings.
 */
#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class ParameterChangedData : BaseEventData
   {
      public string ParameterName { get; set; }
      public string NewValue { get; set; }
   }
}
#pragma warning restore 1591
