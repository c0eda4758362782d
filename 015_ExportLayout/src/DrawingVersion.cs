/*
 * Maps version keywords such as "2013" or "R12" to DXF output versions. It also builds the
 * file-dialog filter string and the prompt keyword list, both from one ordered table with the
 * newest version first. Lookups by keyword ignore case, so "r12" finds the R12 entry.
 */
using System.Collections.Generic;
using System.Linq;
using Teigha.DatabaseServices;

namespace ExportLayout
{
   internal static class DrawingVersion
   {
      class DrawingVersionItem
      {
         public string Name { get; private set; }
         public string DisplayText { get; private set; }
         public DwgVersion Version { get; private set; }
         public DrawingVersionItem(string name, string displayText, DwgVersion version)
         {
            this.Name = name;
            this.DisplayText = displayText;
            this.Version = version;
         }
      }

      /// <summary>
      /// Order matters here. GetNameAt indexes into this list and its fallback reads entry 1, while
      /// FileFilters and PromptKeywords follow the same order.
      /// </summary>
      static List<DrawingVersionItem> _list = new List<DrawingVersionItem>()
      {
         new DrawingVersionItem("2018", "DXF ファイル (AutoCAD 2018)", DwgVersion.AC1032),
         new DrawingVersionItem("2013", "DXF ファイル (AutoCAD 2013)", DwgVersion.AC1027),
         new DrawingVersionItem("2010", "DXF ファイル (AutoCAD 2010)", DwgVersion.AC1024),
         new DrawingVersionItem("2007", "DXF ファイル (AutoCAD 2007)", DwgVersion.AC1021),
         new DrawingVersionItem("2004", "DXF ファイル (AutoCAD 2004)", DwgVersion.AC1018),
         new DrawingVersionItem("2000", "DXF ファイル (AutoCAD 2000)", DwgVersion.AC1015),
         new DrawingVersionItem("R12", "DXF ファイル (AutoCAD R12)", DwgVersion.AC1009),
      };

      public static int Count { get { return _list.Count; } }

      public static DwgVersion Get(string name)
      {
         var item = _list.FirstOrDefault(o => o.Name.Equals(name, System.StringComparison.OrdinalIgnoreCase));
         // An unknown or null name falls back to AC1027, which is the version paired with "2013".
         return item != null ? item.Version : DwgVersion.AC1027;
      }

      public static bool Contains(string name)
      {
         return _list.Any(o => o.Name.Equals(name, System.StringComparison.OrdinalIgnoreCase));
      }

      public static string GetNameAt(int index)
      {
         // An out-of-range index, such as -1 or Count, yields the second entry's name, "2013",
         // which matches the default in Get.
         if (index < 0 || _list.Count <= index)
            return _list[1].Name;
         else
            return _list[index].Name;
      }
      /// <summary>
      /// Produces the description|pattern pairs that file dialogs expect: each display text is
      /// followed by |*.dxf, and all the pairs are joined with |.
      /// </summary>
      public static string FileFilters { get => string.Join("|", _list.Select(o => o.DisplayText + "|*.dxf")); }

      public static IEnumerable<string> PromptKeywords { get => _list.Select(o => o.Name); }
   }
}
