using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GARTEBEX.UI.Reports
{
  /// <summary>
  /// The writer's state that the other partial files use.
  /// </summary>
  internal partial class ExcelReportWriter
  {
    /// <summary>Widest digit of the workbook's default font, in pixels (column widths are counted in it).</summary>
    private int mMaxDigitWidth;

    /// <summary>Fields set by SetSingleValue on the current sheet; a reset new sheet gets their values copied.</summary>
    private List<int> mSingleValueFieldIds = new List<int>();

    /// <summary>A cell reference such as "AB12": its column letters and row number.</summary>
    /// <summary>The first field id a table's rows are laid out from (ids only key the field layouts).</summary>
    public const int ExcelHeaderRowIndex = 0;

    private static readonly Regex CellReferenceRegex = new Regex(@"^(?<col>[A-Z]+)(?<row>\d+)$");
  }
}
