/*
 * Builds and configures two Infragistics grids for a finished-surface report: a top grid with one
 * row per entity and a bottom grid with one row per line element. Each grid is bound to a
 * DataTable made by its own factory method, then the bound columns are styled by name, so a column
 * name changed in a factory must also change in the matching Create…Grid method. Calculate
 * rebuilds both tolerance drop-down lists from standardSetting, filtered by the selected earthwork
 * item. It then puts back each row's earlier tolerance when that name still belongs to a setting.
 * SetValueStyle applies the single-grid overload to both grids in turn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Interfaces;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;

namespace GARTEBEX.UI.Commands
{
  public partial class FinishedSurfaceReportCmdUI : HighlightingCommandUI
  {
    /// <summary>
    /// Binds the top grid to a fresh entity table and styles its columns. Handlers are added with
    /// +=, so calling this method more than once attaches every handler again and each event would
    /// fire them repeatedly.
    /// </summary>
    private void CreateTopGrid()
    {
      this.dataGridView_.Text = "";
      UltraGridBand band = ((UltraGridBase)this.dataGridView_).DisplayLayout.Bands[0];
      // The band's columns exist by name only after the grid is bound to this table, so the
      // binding must come before the column lookups below.
      this.dataTableDGridView = this.CreateDataTableDGridView();
      ((UltraGridBase)this.dataGridView_).DataSource = this.dataTableDGridView;
      // The ID stays in the row data for lookups but is never shown to the user.
      band.Columns["EntityID"].Hidden = true;
      band.Columns["EntityID"].Header.VisiblePosition = 0;
      UltraGridColumn ultraGridColumn = band.Columns["_isEnabled"];
      ultraGridColumn.SortIndicator = SortIndicator.None;
      // Setting Width, MinWidth and MaxWidth all to 50 pins the checkbox column so AutoFitStyle
      // cannot stretch or shrink it.
      ultraGridColumn.Width = 50;
      ultraGridColumn.MinWidth = 50;
      ultraGridColumn.MaxWidth = 50;
      ultraGridColumn.CellAppearance.TextHAlign = HAlign.Center;
      ultraGridColumn.Header.Caption = "";
      ultraGridColumn.Header.VisiblePosition = 1;
      ultraGridColumn.Header.Appearance.TextHAlign = HAlign.Center;
      ultraGridColumn.AllowRowSummaries = AllowRowSummaries.False;
      ultraGridColumn.AllowRowFiltering = DefaultableBoolean.False;
      ultraGridColumn.Style = ColumnStyle.CheckBox;
      UltraGridColumn ultraGridColumn2 = band.Columns["_name"];
      ultraGridColumn2.SortIndicator = SortIndicator.None;
      ultraGridColumn2.MinWidth = 50;
      ultraGridColumn2.CellAppearance.TextHAlign = HAlign.Left;
      ultraGridColumn2.Header.Caption = StrongTypedStringTable.FinishedSurfaceReportCmdUI_GridColumnName;
      // Visible positions are ordered, not contiguous: hidden ID at 0, checkbox at 1, name at 4,
      // tolerance at 9, so the shown order is checkbox, name, tolerance.
      ultraGridColumn2.Header.VisiblePosition = 4;
      ultraGridColumn2.Header.Appearance.TextHAlign = HAlign.Center;
      ultraGridColumn2.CellActivation = Activation.NoEdit;
      ultraGridColumn2.AllowRowSummaries = AllowRowSummaries.False;
      ultraGridColumn2.AllowRowFiltering = DefaultableBoolean.False;
      UltraGridColumn ultraGridColumn3 = band.Columns["_tolerance"];
      ultraGridColumn3.SortIndicator = SortIndicator.None;
      ultraGridColumn3.MinWidth = 50;
      ultraGridColumn3.CellAppearance.TextHAlign = HAlign.Left;
      ultraGridColumn3.Header.Caption = StrongTypedStringTable.FinishedSurfaceReportCmdUI_GridColumnTolerance;
      ultraGridColumn3.Header.VisiblePosition = 9;
      ultraGridColumn3.Header.Appearance.TextHAlign = HAlign.Center;
      ultraGridColumn3.AllowRowSummaries = AllowRowSummaries.False;
      ultraGridColumn3.AllowRowFiltering = DefaultableBoolean.False;
      // DropDownList limits the cell to entries in vlThreshold, which Calculate refills; a value
      // not in that list cannot be typed in.
      ultraGridColumn3.Style = ColumnStyle.DropDownList;
      ultraGridColumn3.ValueList = this.vlThreshold;
      this.dataGridView_.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
      this.dataGridView_.DisplayLayout.RowScrollRegions[0].SizingMode = SizingMode.Fixed;
      this.dataGridView_.DisplayLayout.Bands[0].Override.SelectTypeRow = SelectType.None;
      this.dataGridView_.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
      GridHelper.SetPickerDefaults(this.dataGridView_);
      // Picker defaults are applied before the handlers are attached, so any settings they change
      // are not overridden by the event wiring.
      this.dataGridView_.AfterCellListCloseUp += this.dataGridView_afterCellListCloseUp;
      this.dataGridView_.DisplayLayout.Bands[0].Override.SelectTypeCol = SelectType.None;
      this.dataGridView_.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
      this.dataGridView_.ClickCell += this.cellClickHandler;
      this.dataGridView_.AfterRowActivate += this.CreateTopGridAfterRowActivateHandler;
      this.dataGridView_.BeforeCellListDropDown += this.cellBeforeListDropDown;
      this.dataGridView_.KeyDown += this.reportDataGridView_KeyDown;
    }

    /// <summary>
    /// Mirrors CreateTopGrid for the line-element grid, binding its own table and its own value
    /// list (vlThresholdLE) and handlers, so the two grids' drop-downs and events stay independent.
    /// </summary>
    private void CreateBottomGrid()
    {
      this.dataGridViewLE_.Text = "";
      UltraGridBand band = ((UltraGridBase)this.dataGridViewLE_).DisplayLayout.Bands[0];
      this.datatableDataGridViewLE = this.CreateDataTableDataGridViewLE();
      ((UltraGridBase)this.dataGridViewLE_).DataSource = this.datatableDataGridViewLE;
      // Both ID columns are hidden and share position 0, so neither affects the order of the
      // visible checkbox, number and tolerance columns.
      band.Columns["lineElementID"].Hidden = true;
      band.Columns["lineElementID"].Header.VisiblePosition = 0;
      band.Columns["entityID"].Hidden = true;
      band.Columns["entityID"].Header.VisiblePosition = 0;
      UltraGridColumn ultraGridColumn = band.Columns["_isEnabled"];
      ultraGridColumn.SortIndicator = SortIndicator.None;
      ultraGridColumn.Width = 50;
      ultraGridColumn.MinWidth = 50;
      ultraGridColumn.MaxWidth = 50;
      ultraGridColumn.CellAppearance.TextHAlign = HAlign.Center;
      ultraGridColumn.Header.Caption = "";
      ultraGridColumn.Header.VisiblePosition = 1;
      ultraGridColumn.Header.Appearance.TextHAlign = HAlign.Center;
      ultraGridColumn.AllowRowSummaries = AllowRowSummaries.False;
      ultraGridColumn.AllowRowFiltering = DefaultableBoolean.False;
      ultraGridColumn.Style = ColumnStyle.CheckBox;
      UltraGridColumn ultraGridColumn2 = band.Columns["_lineElementNo"];
      ultraGridColumn2.SortIndicator = SortIndicator.None;
      ultraGridColumn2.Width = 50;
      ultraGridColumn2.MinWidth = 50;
      ultraGridColumn2.CellAppearance.TextHAlign = HAlign.Left;
      ultraGridColumn2.Header.Caption = StrongTypedStringTable.FinishedSurfaceReportCmdUI_GridColumnNo;
      ultraGridColumn2.Header.VisiblePosition = 4;
      ultraGridColumn2.Header.Appearance.TextHAlign = HAlign.Center;
      ultraGridColumn2.CellActivation = Activation.NoEdit;
      ultraGridColumn2.AllowRowSummaries = AllowRowSummaries.False;
      ultraGridColumn2.AllowRowFiltering = DefaultableBoolean.False;
      UltraGridColumn ultraGridColumn3 = band.Columns["_tolerance"];
      ultraGridColumn3.SortIndicator = SortIndicator.None;
      ultraGridColumn3.MinWidth = 50;
      ultraGridColumn3.CellAppearance.TextHAlign = HAlign.Left;
      ultraGridColumn3.Header.Caption = StrongTypedStringTable.FinishedSurfaceReportCmdUI_GridColumnTolerance;
      ultraGridColumn3.Header.VisiblePosition = 9;
      ultraGridColumn3.Header.Appearance.TextHAlign = HAlign.Center;
      ultraGridColumn3.AllowRowSummaries = AllowRowSummaries.False;
      ultraGridColumn3.AllowRowFiltering = DefaultableBoolean.False;
      ultraGridColumn3.Style = ColumnStyle.DropDownList;
      // Uses vlThresholdLE rather than vlThreshold so this grid's choices can be rebuilt
      // separately, though Calculate currently fills both with the same names.
      ultraGridColumn3.ValueList = this.vlThresholdLE;
      this.dataGridViewLE_.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
      this.dataGridViewLE_.DisplayLayout.RowScrollRegions[0].SizingMode = SizingMode.Fixed;
      this.dataGridViewLE_.DisplayLayout.Bands[0].Override.SelectTypeRow = SelectType.None;
      this.dataGridViewLE_.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
      GridHelper.SetPickerDefaults(this.dataGridViewLE_);
      this.dataGridViewLE_.AfterCellListCloseUp += this.delegateLE;
      this.dataGridViewLE_.ClickCell += this.cellClickHandlerLE;
      this.dataGridViewLE_.DisplayLayout.Bands[0].Override.SelectTypeCol = SelectType.None;
      this.dataGridViewLE_.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
      this.dataGridViewLE_.AfterRowActivate += this.UltraGridLE_AfterRowActivateHandler;
      this.dataGridViewLE_.BeforeCellListDropDown += this.cellBeforeListDropDownLE;
      this.dataGridViewLE_.KeyDown += this.ultraGridLE_KeyDown;
    }

    /// <summary>
    /// Defines the schema bound to the top grid; the column names here are the keys CreateTopGrid
    /// and Calculate use to find columns and cells.
    /// </summary>
    private DataTable CreateDataTableDGridView()
    {
      DataTable dataTable = new DataTable("Report");
      DataColumn dataColumn = new DataColumn("EntityID", typeof(uint));
      dataColumn.ReadOnly = true;
      dataTable.Columns.Add(dataColumn);
      dataColumn = new DataColumn("_isEnabled", typeof(bool));
      // Only the checkbox and tolerance columns are writable, matching the two columns the grid
      // lets the user edit.
      dataColumn.ReadOnly = false;
      dataTable.Columns.Add(dataColumn);
      dataColumn = new DataColumn("_name", typeof(string));
      dataColumn.ReadOnly = true;
      dataTable.Columns.Add(dataColumn);
      dataColumn = new DataColumn("_tolerance", typeof(string));
      dataColumn.ReadOnly = false;
      dataTable.Columns.Add(dataColumn);
      return dataTable;
    }

    /// <summary>
    /// Defines the schema bound to the bottom grid, with two hidden ID columns ahead of the
    /// checkbox, number and tolerance columns.
    /// </summary>
    private DataTable CreateDataTableDataGridViewLE()
    {
      DataTable dataTable = new DataTable("Report");
      DataColumn dataColumn = new DataColumn("lineElementID", typeof(int));
      dataColumn.ReadOnly = true;
      dataTable.Columns.Add(dataColumn);
      dataColumn = new DataColumn("entityID", typeof(bool));
      dataColumn.ReadOnly = true;
      dataTable.Columns.Add(dataColumn);
      dataColumn = new DataColumn("_isEnabled", typeof(bool));
      dataColumn.ReadOnly = false;
      dataTable.Columns.Add(dataColumn);
      dataColumn = new DataColumn("_lineElementNo", typeof(string));
      dataColumn.ReadOnly = true;
      dataTable.Columns.Add(dataColumn);
      dataColumn = new DataColumn("_tolerance", typeof(string));
      dataColumn.ReadOnly = false;
      dataTable.Columns.Add(dataColumn);
      return dataTable;
    }

    /// <summary>
    /// Refreshes both tolerance drop-downs and keeps each row's current choice where possible. It
    /// reads every row's tolerance into a list by row order, rebuilds the value lists, then writes
    /// the saved values back to rows in the same order.
    /// </summary>
    private void Calculate()
    {
      IEarthworkItem earthworkItem = null;
      // With no earthwork item selected, earthworkItem stays null and the loop below lists every
      // standard setting.
      if (ewiTarget.SelectedIndex >= 0)
      {
        earthworkItem = (ewiTarget.SelectedItem as IEarthworkItem);
      }
      List<string> tolerancesForEntity= new List<string>();
      foreach (UltraGridRow ultraGridRow in ((UltraGridBase)this.dataGridView_).Rows)
      {
        // A null or non-string cell value is stored as an empty string, so the list keeps one
        // entry per row and index i still matches row i when values are reapplied.
        string text = ultraGridRow.Cells["_tolerance"].Value as string;
        if (text != null)
        {
          tolerancesForEntity.Add(text);
        }
        else
        {
          tolerancesForEntity.Add(string.Empty);
        }
      }
      List<string> list = new List<string>();
      foreach (UltraGridRow ultraGridRow2 in ((UltraGridBase)this.dataGridViewLE_).Rows)
      {
        string text2 = ultraGridRow2.Cells["_tolerance"].Value as string;
        if (text2 != null)
        {
          list.Add(text2);
        }
        else
        {
          list.Add(string.Empty);
        }
      }
      // Each list starts with an empty entry so a row can show no tolerance.
      this.vlThreshold.ValueListItems.Clear();
      this.vlThreshold.ValueListItems.Add(new ValueListItem(string.Empty, string.Empty));
      this.vlThresholdLE.ValueListItems.Clear();
      this.vlThresholdLE.ValueListItems.Add(new ValueListItem(string.Empty, string.Empty));
      for (int num = 0; num < this.standardSetting.Count; num++)
      {
        // Settings are matched to the selected item by Name equality; for example, with item "A"
        // selected, a setting whose EarthworkItem is named "B" is skipped and left out of both
        // lists.
        if (earthworkItem != null && !this.standardSetting[num].EarthworkItem.Name.Equals(earthworkItem.Name))
        {
          continue;
        }
        this.vlThreshold.ValueListItems.Add(new ValueListItem(this.standardSetting[num].Name, this.standardSetting[num].Name));
        this.vlThresholdLE.ValueListItems.Add(new ValueListItem(this.standardSetting[num].Name, this.standardSetting[num].Name));
      }
      int index = 0;
      foreach (UltraGridRow ultraGridRow3 in ((UltraGridBase)this.dataGridView_).Rows)
      {
        // This guard keeps the index within the saved list; since both walks cover the same rows,
        // the counts normally agree.
        if (index < tolerancesForEntity.Count)
        {
          string targetThreshold = tolerancesForEntity[index];
          // The saved value is checked against all of standardSetting, not only the names just
          // added. For rows saved as "S1", "" and "S2", with settings named S1 and S2, rows 0 and
          // 2 get "S1" and "S2" back, and row 1 is left unchanged unless a setting has an empty
          // name.
          if (this.standardSetting.Exists((StandardSetting x) => x.Name.Equals(targetThreshold)))
          {
            ultraGridRow3.Cells["_tolerance"].Value = targetThreshold;
          }
        }
        index++;
      }
      index = 0;
      // Same restore pass for the line-element grid, using the values saved from it before the
      // rebuild.
      foreach (UltraGridRow ultraGridRow4 in ((UltraGridBase)this.dataGridViewLE_).Rows)
      {
        if (index < list.Count)
        {
          string targetThreshold2 = list[index];
          if (this.standardSetting.Exists((StandardSetting x) => x.Name.Equals(targetThreshold2)))
          {
            ultraGridRow4.Cells["_tolerance"].Value = targetThreshold2;
          }
        }
        index++;
      }
    }

    /// <summary>
    /// Applies the same value styling to both grids, top grid first.
    /// </summary>
    private void SetValueStyle()
    {
      this.SetValueStyle(this.dataGridView_);
      this.SetValueStyle(this.dataGridViewLE_);
    }
  }
}
