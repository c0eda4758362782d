using System.ComponentModel;
using MXDBInterface;
using Newtonsoft.Json;

#pragma warning disable 1591
namespace BRAVIBEX.Database.MxDB.EventDatas
{
   /// <summary>
   /// Only Create exists. Stored action numbers other than 0 do not map to a named value.
   /// </summary>
   public enum FileActions
   {
      [Description( "Create" )] Create = 0,
      [Description( "Closed" )] Closed = 1
   }
   public class FileActionData : BaseEventData
   {
      /// <summary>
      /// action performed on the file
      /// </summary>
      public FileActions Action { get; set; }

      /// <summary>
      /// Name of the run the action was performed on.
      /// </summary>
      public string RunId { get; set; }

      /// <summary>
      /// No summary is provided for Name, and IsValid does not depend on it.
      /// </summary>
      public string Name { get; set; }

      /// <summary>
      /// path of the run the action was performed on.
      /// </summary>
      public string Path { get; set; }


      /// <summary>
      /// Derived value, excluded from JSON so it is never stored. Only Path decides validity.
      /// </summary>
      [JsonIgnore]
      public bool IsValid => !string.IsNullOrEmpty( Path );
   }
}
#pragma warning restore 1591
