#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class UserConfigurationChangedData : BaseEventData
   {
      public string ConfigFileName { get; set; }
      public string Content { get; set; }
   }
}
#pragma warning restore 1591
