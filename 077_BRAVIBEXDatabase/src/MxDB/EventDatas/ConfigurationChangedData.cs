/*
 * Internal event payload carrying a new configuration as a string-to-string dictionary.
 */
using System.Collections.Generic;
using MXDBInterface;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   internal class ConfigurationChangedData : BaseEventData
   {
      public Dictionary<string, string> NewConfig { get; set; }
      
   }
}
#pragma warning restore 1591
