/*
 * Event handlers and helpers for the command form that turns cross-section sheets into 3D. Each
 * edit handler (station, elevation, centerline, edge line, target lists) writes into the
 * AutoDetectionResultDatas entry at selectedResultIndex. It does so only while that collection and
 * resultListView have the same count, so indexes in one match rows in the other. When an edit
 * turns an entry that was not OK into an OK one, the entry is flagged for projection and its row
 * is checked. The suppressEvents flag separates values set by code from user picks, and highlight
 * drawing runs only while this command is on top of the command host.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.GraphicsModel;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.DialogEditor;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.GraphicsEngine.Overlay;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Analysis;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.PlanSet;
using Brimeto.Vce.SheetTemplates;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.External;
using Brimeto.Vce.UI.Controls.Commands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Utilities.UI;
using Infragistics.Win.UltraWinGrid;
using Brimeto.Sdk.Primitives;
using Infragistics.Shared;
using GARTEBEX.UI.Commands.TargetExtraction;

namespace GARTEBEX.UI.Commands
{
  public partial class TransformCrossSectionSheetTo3DCmdUI : HighlightingCommandUI
  {
    /// <summary>
    /// Searches the given sheet view recursively for all basic sheets
    /// </summary>
    private List<CrossSheetData> GetCrossSheetDataList(PlanSetSheetView sheet)
    {
      // Collects results from this level and from every nested view, in the order the entities are
      // enumerated.
      List<CrossSheetData> crossSheetData = new List<CrossSheetData>();
      // Each recursive call below replaces this list, so it only ever holds the most recent
      // child's result.
      List<CrossSheetData> list = new List<CrossSheetData>();

      // An entity may be a sheet set, whose items are added directly, or a nested sheet view,
      // which is searched recursively; other entity types are ignored.
      foreach (object entity in sheet)
      {
        SheetSetBase sheetSet = entity as SheetSetBase;
        if (null != sheetSet)
        {
          foreach (object item in sheetSet)
          {
            // The 'as' cast passes null to CrossSheetData for any item that is not a BasicSheet.
            crossSheetData.Add(new CrossSheetData(item as BasicSheet));
          }
        }

        PlanSetSheetView childSheet = entity as PlanSetSheetView;
        if (null != childSheet)
        {
          // Recursion depth follows the nesting of sheet views; for example, a view holding one
          // set of 2 sheets and a child view with 3 sheets yields 5 entries.
          list = GetCrossSheetDataList(childSheet);
          if (list.Count > 0)
          {
            crossSheetData.AddRange(list);
          }
        }

      }

      return crossSheetData;
    }


    // ---------- Evenet Handler  Start ----------

    /// <summary>
    /// 全三维转换按钮点击事件处理
    /// </summary>
    private void OnFullTransformBTN_Click(object sender, EventArgs e)
    {
      // Leaves before building a results list when the check returns true, so earlier results and
      // highlights stay as they were.
      if (InputParamAreValid(false))
      {
        return;
      }

      List<AutoDetectionResultData> resultDataList = new List<AutoDetectionResultData>();

      // Process fills the fresh list, ShowDetectionResults displays it, and highlights are
      // refreshed last so they match what is shown.
      Process(resultDataList);

      ShowDetectionResults(resultDataList);

      ShowHighlights();
    }

    /// <summary>
    /// 选中项更改事件处理
    /// </summary>
    private void OnSheetListCheckedStateChange(object sender, EventArgs e)
    {
      const int iMinCountOfSelectedItems = 0;
      // Only the first selected row is shown, even when several rows are selected.
      if (resultListView.SelectedItems.Count > iMinCountOfSelectedItems
        && null != resultListView.SelectedItems[0])
      {
        // Raising suppressEvents while the result is loaded into the controls keeps the centerline
        // and edge-line handlers from treating those code-set values as user picks. Restoring the
        // saved value, rather than false, keeps any outer suppression in force.
        bool isFilling = suppressEvents;
        suppressEvents = true;
        ShowDetectionResult(resultListView.SelectedItems[0].Index);
        suppressEvents = isFilling;
      }
      ShowHighlights();
    }

    /// <summary>
    /// 用户选中视图中的线元素的事件处理
    /// </summary>
    private void OnSelectLinesFromViewBTN_Click(object sender, System.EventArgs e)
    {
      Project project = GetCurrentProject();
      if (null == project)
      {
        return;
      }
      // Only clears the project's global selection and the status text; no lines are read here.
      GlobalSelection.Items(project).Clear();
      SetStatusText(string.Empty);
    }

    /// <summary>
    /// 桩号输入框值改变的事件处理
    /// </summary>
    private void OnStationEditValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
      #region Rigorous Program
      // A negative index means no result row is selected, so there is no entry to edit.
      if (selectedResultIndex < 0)
      {
        return;
      }

      // A count mismatch means the list view and the data are out of step, for example while rows
      // are being filled, and indexing either one could touch the wrong entry.
      if (false == AutoDetectionResultDatas.Count.Equals(resultListView.Items.Count))
      {
        return;
      }

      // Runs for every change, code-driven or not, before the cause is checked.
      bool isExisting = IsPickingOneExistingIndicator(stationEdit.Distance, AutoDetectionResultDatas[selectedResultIndex].IsExisting);
      // Values pushed into the editor by code are ignored; only user input changes the entry.
      if (Brimeto.Sdk.UI.InputMethod.Code != e.Cause)
      {
        bool isOriginalItemOk = AutoDetectionResultDatas[selectedResultIndex].IsOk;
        double originalStation = AutoDetectionResultDatas[selectedResultIndex].StationDistance;
        // A station picked from an existing indicator is stored as NaN; otherwise the typed
        // distance is kept, e.g. entering 120.0 stores 120.0.
        AutoDetectionResultDatas[selectedResultIndex].StationText = string.Empty;
        if (isExisting)
        {
          AutoDetectionResultDatas[selectedResultIndex].StationDistance = Double.NaN;
        }
        else
        {
          AutoDetectionResultDatas[selectedResultIndex].StationDistance = stationEdit.Distance;
        }
        // Any user edit marks the entry as no longer the existing one.
        AutoDetectionResultDatas[selectedResultIndex].SetExisting(false);

        // An entry is checked automatically only when it was not OK, had no station before (NaN),
        // has at least one target object, and is OK now. For example, an entry that lacked only a
        // station becomes projected and checked once a station is entered.
        if (false == isOriginalItemOk)// original is not OK.
        {
          if (true == Double.IsNaN(originalStation))
          {
            if (AutoDetectionResultDatas[selectedResultIndex].TargetObjList.Count > 0)
            {
              if (true == AutoDetectionResultDatas[selectedResultIndex].IsOk)
              {
                AutoDetectionResultDatas[selectedResultIndex].SetIsProjection(true);
                resultListView.Items[selectedResultIndex].Checked = true;
              }
            }
          }
        }

        // Unlike the other edit handlers, this one redraws highlights after every user edit, not
        // only when the entry becomes OK.
        ShowAllHighlight();
      }
      #endregion
    }

    private void OnFullTransformBTN_On_View_Click(object sender, EventArgs e)
    {
      ShowHighlights();
    }
    private void OnFullTransformBTN_Cancel_View_Click(object sender, EventArgs e)
    {
      ShowHighlights();
    }

    /// <summary>
    /// 横断面中线选择框值改变的事件处理
    /// </summary>
    private void OnSelectEntityCL_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
      #region Rigorous Program
      if (selectedResultIndex < 0)
      {
        return;
      }

      if (false == AutoDetectionResultDatas.Count.Equals(resultListView.Items.Count))
      {
        return;
      }

      // When the value came from code, only the stored centerline's look is reapplied; the entry
      // itself is left unchanged.
      if (false == suppressEvents)
      {
        bool isOriginalItemOk = AutoDetectionResultDatas[selectedResultIndex].IsOk;
        UInt32 originalSerialNO = AutoDetectionResultDatas[selectedResultIndex].CLSerialNumber;
        // The centerline is the line of the picked entity that lies nearest the projected pick
        // point.
        Line pickLine = GetLineNearPoint(surfaceEntity.Entity, surfaceEntity.PickPointProjected);
        SetCLLookAndFeel(pickLine, AutoDetectionResultDatas[selectedResultIndex].IsExisting);
        AutoDetectionResultDatas[selectedResultIndex].CLSerialNumber = surfaceEntity.SerialNumber;
        AutoDetectionResultDatas[selectedResultIndex].CLObject = pickLine;
        AutoDetectionResultDatas[selectedResultIndex].SetExisting(false);

        if (false == isOriginalItemOk)
        {
          // A serial number of 0 means no centerline was assigned before this pick.
          if ((0 == originalSerialNO)
            && AutoDetectionResultDatas[selectedResultIndex].TargetObjList.Count > 0)
          {
            if (true == AutoDetectionResultDatas[selectedResultIndex].IsOk)
            {
              AutoDetectionResultDatas[selectedResultIndex].SetIsProjection(true);
              resultListView.Items[selectedResultIndex].Checked = true;
              // Highlights are redrawn only when this pick turns the entry OK.
              ShowAllHighlight();
            }
          }
        }
      }
      else
      {
        SetCLLookAndFeel(AutoDetectionResultDatas[selectedResultIndex].CLObject, AutoDetectionResultDatas[selectedResultIndex].IsExisting);
      }
      #endregion
    }

    private void OnSelectBTN_CL_Click(object sender, EventArgs e)
    {
      ShowHighlights();
    }
    private void OnClearBTN_CL_Click(object sender, EventArgs e)
    {
      ShowHighlights();
    }

    /// <summary>
    /// 横断面边线1选择框值改变的事件处理
    /// </summary>
    private void OnSelectEntityDL1_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
      #region Rigorous Program
      if (selectedResultIndex < 0)
      {
        return;
      }

      if (false == AutoDetectionResultDatas.Count.Equals(resultListView.Items.Count))
      {
        return;
      }

      // Same pattern as the centerline handler, but it reads alignmentEntity and writes the
      // edge-line fields.
      if (false == suppressEvents)
      {
        bool isOriginalItemOk = AutoDetectionResultDatas[selectedResultIndex].IsOk;
        UInt32 originalSerialNO = AutoDetectionResultDatas[selectedResultIndex].DLSerialNumber;
        Line pickLine = GetLineNearPoint(alignmentEntity.Entity, alignmentEntity.PickPointProjected);
        SetDLLookAndFeel1(pickLine, AutoDetectionResultDatas[selectedResultIndex].IsExisting);
        AutoDetectionResultDatas[selectedResultIndex].DLSerialNumber = alignmentEntity.SerialNumber;
        AutoDetectionResultDatas[selectedResultIndex].DLObject = pickLine;
        AutoDetectionResultDatas[selectedResultIndex].SetExisting(false);

        if (false == isOriginalItemOk)
        {
          // A previous DL serial number of 0 means no edge line had been chosen for this entry
          // yet.
          if ((0 == originalSerialNO)
            && AutoDetectionResultDatas[selectedResultIndex].TargetObjList.Count > 0)
          {
            if (true == AutoDetectionResultDatas[selectedResultIndex].IsOk)
            {
              AutoDetectionResultDatas[selectedResultIndex].SetIsProjection(true);
              resultListView.Items[selectedResultIndex].Checked = true;
              ShowAllHighlight();
            }
          }
        }
      }
      else
      {
        // A code-set value only restyles the edge line already stored in the entry.
        SetDLLookAndFeel1(AutoDetectionResultDatas[selectedResultIndex].DLObject, AutoDetectionResultDatas[selectedResultIndex].IsExisting);
      }
      #endregion
    }

    /// <summary>
    /// 高程值改变的事件处理
    /// </summary>
    private void OnElevationEditValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
      #region Rigorous Program
      if (selectedResultIndex < 0)
      {
        return;
      }

      bool isReady = AutoDetectionResultDatas.Count.Equals(resultListView.Items.Count);
      if (false == isReady)
      {
        return;
      }

      bool isOriginalItemOk = AutoDetectionResultDatas[selectedResultIndex].IsOk;
      double originalElevation = AutoDetectionResultDatas[selectedResultIndex].DLElevation;
      // Its return value is not used here.
      IsPickingOneExistingElevationIndicator(elevationEdit.Elevation, AutoDetectionResultDatas[selectedResultIndex].IsExisting);

      Brimeto.Sdk.UI.InputMethod cause = e.Cause;
      // As with the station, only user input writes the elevation and clears the existing flag.
      if (Brimeto.Sdk.UI.InputMethod.Code != cause)
      {
        AutoDetectionResultDatas[selectedResultIndex].DLElevation = elevationEdit.Elevation;
        AutoDetectionResultDatas[selectedResultIndex].SetExisting(false);

        if (false == isOriginalItemOk)
        {
          // A NaN previous elevation marks an entry that had no elevation, which is the only case
          // that can lead to automatic checking here.
          if (true == Double.IsNaN(originalElevation))
          {
            if (AutoDetectionResultDatas[selectedResultIndex].TargetObjList.Count > 0)
            {
              if (AutoDetectionResultDatas[selectedResultIndex].IsOk)
              {
                AutoDetectionResultDatas[selectedResultIndex].SetIsProjection(true);
                resultListView.Items[selectedResultIndex].Checked = true;
                ShowAllHighlight();
              }
            }
          }
        }
      }
      #endregion
    }

    private void OnSelectBTN_CLs_Click(object sender, EventArgs e)
    {
      ShowHighlights();
    }
    private void OnClearBTN_CLs_Click(object sender, EventArgs e)
    {
      ShowHighlights();
    }

    private void OnSelectEntityPlanData_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
    }

    /// <summary>
    /// 选中多个地物线元素的平面图的事件处理
    /// </summary>
    private void OnSelectBTN_DLs_Click(object sender, EventArgs e)
    {
      Project project = GetCurrentProject();
      if (null == project)
      {
        return;
      }

      // In expanding selection mode the pick is discarded: the selection is cleared and no targets
      // are added.
      if (true == IsInExpandingSelectionMode(false))
      {
        GlobalSelection.Items(project).Clear();
        return;
      }
      int added_cnt = 0;
      ICollectionOfEntities collection = alignmentSelection.SelectedMembers(project);
      // Serial numbers are added to the list returned by TargetObjList for the selected entry.
      List<uint> serial_no_list_dl_objects = AutoDetectionResultDatas.ElementAt(selectedResultIndex).TargetObjList;
      foreach (ISnapIn entity in collection)
      {
        // Entities rejected by AddCandTargetToFeaturelineList and serials already listed are
        // skipped, so each serial is listed once. For example, picking 3 entities where one is
        // rejected and one is already present adds 1 and reports 1.
        if (false == AddCandTargetToFeaturelineList(entity))
        {
          continue;
        }
        if (true == serial_no_list_dl_objects.Contains(entity.SerialNumber))
        {
          continue;
        }
        serial_no_list_dl_objects.Add(entity.SerialNumber);
        added_cnt++;
      }
      AutoDetectionResultDatas[selectedResultIndex].SetExisting(false);
      SetStatusText(string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_AddedNumber, added_cnt));
      // Clearing the selection and refocusing the selector readies it for the next pick.
      GlobalSelection.Items(project).Clear();
      alignmentSelection.Focus();
    }
    private void OnClearBTN_DLs_Click(object sender, EventArgs e)
    {
      Project project = GetCurrentProject();
      if (null == project)
      {
        return;
      }

      if (true == IsInExpandingSelectionMode(false))
      {
        GlobalSelection.Items(project).Clear();
        return;
      }
      int removed_cnt = 0;
      ICollectionOfEntities collection = alignmentSelection.SelectedMembers(project);
      // Only serials already in the target list are removed and counted; the add handler never
      // stores a serial twice, so one Remove per serial is enough.
      List<uint> serial_no_list_dl_objects = AutoDetectionResultDatas.ElementAt(selectedResultIndex).TargetObjList;
      foreach (ISnapIn entity in collection)
      {
        if (false == serial_no_list_dl_objects.Contains(entity.SerialNumber))
        {
          continue;
        }
        serial_no_list_dl_objects.Remove(entity.SerialNumber);
        removed_cnt++;
      }
      AutoDetectionResultDatas[selectedResultIndex].SetExisting(false);
      SetStatusText(string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_RemovedNumber, removed_cnt));
      GlobalSelection.Items(project).Clear();
      alignmentSelection.Focus();
    }

    /// <summary>
    /// 选项-仅显示区域内内容
    /// </summary>
    private void OnOptionCloseTheFormAndDisplayInAllView_Click(object sender, EventArgs e)
    {
      // Persists the checkbox state under its option key so the setting carries over to later
      // runs.
      Brimeto.DiskIO.OptionsManager.SetValue(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_OptionKey_CloseFormAndDisplayInAllView, transformCheckBox.Checked);
    }

    /// <summary>
    /// 选项-限定视图范围
    /// </summary>
    private void OnCheckboxChooseAllView_Click(object sender, EventArgs e)
    {
      // The layer control can be used only while the first transform mode is chosen.
      layerControl.Enabled = transformModeRadioButton1.Checked;
    }

    /// <summary>
    /// 选项-视图范围选择
    /// </summary>
    private void OnButtonChooseView_Click(object sender, EventArgs e)
    {
      // Focus moves to the layer control only when applying the mapped cross sections succeeds.
      if (false == ApplyMappedCrossSections())
      {
        return;
      }

      layerControl.Focus();
    }

    /// <summary>
    /// 选项-合并边线上连续的直线元素
    /// </summary>
    private void OnCheckboxMergeColinearLines_Click(object sender, EventArgs e)
    {
      // Stores the checkbox state as the merge-colinear-lines option.
      Brimeto.DiskIO.OptionsManager.SetValue(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_OptionKey_MergeColinearLines, deletePreviousFiguresCheckBox.Checked);
    }

    private void OnSelectAll_Click(object sender, EventArgs e)
    {
      // Checks every sheet in the list; the handler below unchecks them all.
      for (int i = 0; i < sheetCheckedListBox.Items.Count; ++i)
      {
        sheetCheckedListBox.SetItemChecked(i, true);
      }
    }

    private void OnSelectNone_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < sheetCheckedListBox.Items.Count; ++i)
      {
        sheetCheckedListBox.SetItemChecked(i, false);
      }
    }

    private void OnFullTransformBTN_CloseCmd(object sender, EventArgs e)
    {
      this.CloseCommand();
    }

    private void OnFullTransformBTN_RunCmd(object sender, EventArgs e)
    {
      // The command closes only after a successful apply, so the form stays open on failure.
      if (ApplyMappedCrossSections())
      {
        this.CloseCommand();
      }
    }

    private void InitializeState()
    {
    }

    private void ReleaseState()
    {
    }

    // ---------- Evenet Handler  End -------------
    protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase, UInt32 viewContainerSerialNumber)
    {
      // Nothing is drawn while values are being loaded by code; the bag is left as passed in.
      if (true == suppressEvents)
      {
        return;
      }
      base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);

      // After the base class loads, the bag is fetched again from the base for this window, so the
      // highlights below draw into that bag.
      bag = base.GetOverlayBag(viewWindowBase);

      // With no detection results, only the general overlays are highlighted; otherwise every
      // result is drawn.
      if (null == AutoDetectionResultDatas || true == AutoDetectionResultDatas.Count.Equals(0))
      {
        HighlightOverlays(ref bag, viewWindowBase, viewContainerSerialNumber);
      }
      else
      {
        ShowAllHighlight(ref bag, viewWindowBase, viewContainerSerialNumber);
      }
    }

    private void ShowHighlights()
    {
      // Highlights are shown or hidden only while this command is the top command of the host, so
      // a command beneath another does not draw over it.
      if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
      {
        base.ShowHighlights();
      }
    }
    private void HideHighlights()
    {
      if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
      {
        base.HideHighlights();
      }
    }
  }
}
