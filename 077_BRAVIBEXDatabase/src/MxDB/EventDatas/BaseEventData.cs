/*
 * Empty base type shared by the event payload classes here.
 */
#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   public class BaseEventData
   {
   }
}
#pragma warning restore 1591
