// The takeoff report panel's report styles that its style box lists (each item's value is the style the panel reads
// back), with the style last used (kept in the construction commands settings) selected.
using Infragistics.Win;
using Takeoff.Reports;

namespace Takeoff.UI
{
  public partial class TakeoffReportCmdUI
  {
    private void LoadReportStyles()
    {
      // Raised so the style box's change handling is held off while the list is refilled and the
      // stored style reselected. It is lowered before previousStyle is read, so only later user
      // picks count as changes.
      this.suppressStyleChange = true;
      this.styleComboBox.Items.Clear();
      foreach (TakeoffReportStyle style in new[] { TakeoffReportStyle.Standard, TakeoffReportStyle.Summary, TakeoffReportStyle.Detailed, TakeoffReportStyle.Condensed, TakeoffReportStyle.ExcelStandard, TakeoffReportStyle.ExcelDetailed, TakeoffReportStyle.GenericExcel })
        this.styleComboBox.Items.Add(new ValueListItem(style, StyleName(style)));
      // The style is stored as an int in the construction commands settings, with Standard as the
      // default for the read.
      this.styleComboBox.SelectedItem = this.FindStyleItem((TakeoffReportStyle) this.commandsSettings.GetInt32(ContentStyleKey, (int) TakeoffReportStyle.Standard));
      this.suppressStyleChange = false;
      this.previousStyle = this.GetSelectedStyle();
      // Sections are applied at load only when the restored style is Condensed.
      if (this.previousStyle == TakeoffReportStyle.Condensed)
        this.ApplyStyleSections(this.previousStyle);
    }

    /// <summary>
    /// Any value not matched above, GenericExcel included, gets the GenericExcel name.
    /// </summary>
    private static string StyleName(TakeoffReportStyle style)
    {
      switch (style)
      {
        case TakeoffReportStyle.Standard: return nameof(TakeoffReportStyle.Standard);
        case TakeoffReportStyle.Summary: return nameof(TakeoffReportStyle.Summary);
        case TakeoffReportStyle.Detailed: return nameof(TakeoffReportStyle.Detailed);
        case TakeoffReportStyle.Condensed: return nameof(TakeoffReportStyle.Condensed);
        case TakeoffReportStyle.ExcelStandard: return nameof(TakeoffReportStyle.ExcelStandard);
        case TakeoffReportStyle.ExcelDetailed: return nameof(TakeoffReportStyle.ExcelDetailed);
        default: return nameof(TakeoffReportStyle.GenericExcel);
      }
    }
  }
}
