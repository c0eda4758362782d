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
      List<CrossSheetData> crossSheetData = new List<CrossSheetData>();
      List<CrossSheetData> list = new List<CrossSheetData>();

      foreach (object entity in sheet)
      {
        SheetSetBase sheetSet = entity as SheetSetBase;
        if (null != sheetSet)
        {
          foreach (object item in sheetSet)
          {
            crossSheetData.Add(new CrossSheetData(item as BasicSheet));
          }
        }

        PlanSetSheetView childSheet = entity as PlanSetSheetView;
        if (null != childSheet)
        {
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
      if (IsTransformBlocked(false))
      {
        return;
      }

      List<AutoDetectionResultData> resultDataList = new List<AutoDetectionResultData>();

      RunTransformFunc(resultDataList);

      ShowResult(resultDataList);

      ShowHighlights();
    }

    /// <summary>
    /// 选中项更改事件处理
    /// </summary>
    private void OnSheetListCheckedStateChange(object sender, EventArgs e)
    {
      const int iMinCountOfSelectedItems = 0;
      if (avj.SelectedItems.Count > iMinCountOfSelectedItems
        && null != avj.SelectedItems[0])
      {
        bool isFilling = ho;
        ho = true;
        FillDetailedParameters(avj.SelectedItems[0].Index);
        ho = isFilling;
      }
      ShowHighlights();
    }

    /// <summary>
    /// 用户选中视图中的线元素的事件处理
    /// </summary>
    private void OnSelectLinesFromViewBTN_Click(object sender, System.EventArgs e)
    {
      Project project = GetProject();
      if (null == project)
      {
        return;
      }
      GlobalSelection.Items(project).Clear();
      ShowFoundedResultCountMessage(string.Empty);
    }

    /// <summary>
    /// 桩号输入框值改变的事件处理
    /// </summary>
    private void OnStationEditValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
      #region Rigorous Program
      if (axk < 0)
      {
        return;
      }

      if (false == axj.Count.Equals(avj.Items.Count))
      {
        return;
      }

      bool isExisting = IsPickingOneExistingIndicator(avi.Distance, axj[axk].IsExisting);
      if (Brimeto.Sdk.UI.InputMethod.Code != e.Cause)
      {
        bool isOriginalItemOk = axj[axk].IsOk;
        double originalStation = axj[axk].StationDistance;
        axj[axk].StationText = string.Empty;
        if (isExisting)
        {
          axj[axk].StationDistance = Double.NaN;
        }
        else
        {
          axj[axk].StationDistance = avi.Distance;
        }
        axj[axk].SetExisting(false);

        if (false == isOriginalItemOk)// original is not OK.
        {
          if (true == Double.IsNaN(originalStation))
          {
            if (axj[axk].TargetObjList.Count > 0)
            {
              if (true == axj[axk].IsOk)
              {
                axj[axk].SetIsProjection(true);
                avj.Items[axk].Checked = true;
              }
            }
          }
        }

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
      if (axk < 0)
      {
        return;
      }

      if (false == axj.Count.Equals(avj.Items.Count))
      {
        return;
      }

      if (false == ho)
      {
        bool isOriginalItemOk = axj[axk].IsOk;
        UInt32 originalSerialNO = axj[axk].CLSerialNumber;
        Line pickLine = GetLine(avg.Entity, avg.PickPointProjected);
        SetCLLookAndFeel(pickLine, axj[axk].IsExisting);
        axj[axk].CLSerialNumber = avg.SerialNumber;
        axj[axk].CLObject = pickLine;
        axj[axk].SetExisting(false);

        if (false == isOriginalItemOk)
        {
          if ((0 == originalSerialNO)
            && axj[axk].TargetObjList.Count > 0)
          {
            if (true == axj[axk].IsOk)
            {
              axj[axk].SetIsProjection(true);
              avj.Items[axk].Checked = true;
              ShowAllHighlight();
            }
          }
        }
      }
      else
      {
        SetCLLookAndFeel(axj[axk].CLObject, axj[axk].IsExisting);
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
      if (axk < 0)
      {
        return;
      }

      if (false == axj.Count.Equals(avj.Items.Count))
      {
        return;
      }

      if (false == ho)
      {
        bool isOriginalItemOk = axj[axk].IsOk;
        UInt32 originalSerialNO = axj[axk].DLSerialNumber;
        Line pickLine = GetLine(ave.Entity, ave.PickPointProjected);
        SetDLLookAndFeel1(pickLine, axj[axk].IsExisting);
        axj[axk].DLSerialNumber = ave.SerialNumber;
        axj[axk].DLObject = pickLine;
        axj[axk].SetExisting(false);

        if (false == isOriginalItemOk)
        {
          if ((0 == originalSerialNO)
            && axj[axk].TargetObjList.Count > 0)
          {
            if (true == axj[axk].IsOk)
            {
              axj[axk].SetIsProjection(true);
              avj.Items[axk].Checked = true;
              ShowAllHighlight();
            }
          }
        }
      }
      else
      {
        SetDLLookAndFeel1(axj[axk].DLObject, axj[axk].IsExisting);
      }
      #endregion
    }

    /// <summary>
    /// 高程值改变的事件处理
    /// </summary>
    private void OnElevationEditValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
      #region Rigorous Program
      if (axk < 0)
      {
        return;
      }

      bool isReady = axj.Count.Equals(avj.Items.Count);
      if (false == isReady)
      {
        return;
      }

      bool isOriginalItemOk = axj[axk].IsOk;
      double originalElevation = axj[axk].DLElevation;
      IsPickingOneExistingElevationIndicator(avc.Elevation, axj[axk].IsExisting);

      Brimeto.Sdk.UI.InputMethod cause = e.Cause;
      if (Brimeto.Sdk.UI.InputMethod.Code != cause)
      {
        axj[axk].DLElevation = avc.Elevation;
        axj[axk].SetExisting(false);

        if (false == isOriginalItemOk)
        {
          if (true == Double.IsNaN(originalElevation))
          {
            if (axj[axk].TargetObjList.Count > 0)
            {
              if (axj[axk].IsOk)
              {
                axj[axk].SetIsProjection(true);
                avj.Items[axk].Checked = true;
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
      Project project = GetProject();
      if (null == project)
      {
        return;
      }

      if (true == IsInExpandingSelectionMode(false))
      {
        GlobalSelection.Items(project).Clear();
        return;
      }
      int added_cnt = 0;
      ICollectionOfEntities collection = ava.SelectedMembers(project);
      List<uint> serial_no_list_dl_objects = axj.ElementAt(axk).TargetObjList;
      foreach (ISnapIn entity in collection)
      {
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
      axj[axk].SetExisting(false);
      ShowFoundedResultCountMessage(string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_AddedNumber, added_cnt));
      GlobalSelection.Items(project).Clear();
      ava.Focus();
    }
    private void OnClearBTN_DLs_Click(object sender, EventArgs e)
    {
      Project project = GetProject();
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
      ICollectionOfEntities collection = ava.SelectedMembers(project);
      List<uint> serial_no_list_dl_objects = axj.ElementAt(axk).TargetObjList;
      foreach (ISnapIn entity in collection)
      {
        if (false == serial_no_list_dl_objects.Contains(entity.SerialNumber))
        {
          continue;
        }
        serial_no_list_dl_objects.Remove(entity.SerialNumber);
        removed_cnt++;
      }
      axj[axk].SetExisting(false);
      ShowFoundedResultCountMessage(string.Format(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_Message_RemovedNumber, removed_cnt));
      GlobalSelection.Items(project).Clear();
      ava.Focus();
    }

    /// <summary>
    /// 选项-仅显示区域内内容
    /// </summary>
    private void OnOptionCloseTheFormAndDisplayInAllView_Click(object sender, EventArgs e)
    {
      Brimeto.DiskIO.OptionsManager.SetValue(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_OptionKey_CloseFormAndDisplayInAllView, awc.Checked);
    }

    /// <summary>
    /// 选项-限定视图范围
    /// </summary>
    private void OnCheckboxChooseAllView_Click(object sender, EventArgs e)
    {
      atw.Enabled = awe.Checked;
    }

    /// <summary>
    /// 选项-视图范围选择
    /// </summary>
    private void OnButtonChooseView_Click(object sender, EventArgs e)
    {
      if (false == ShowChooseViewDlg())
      {
        return;
      }

      atw.Focus();
    }

    /// <summary>
    /// 选项-合并边线上连续的直线元素
    /// </summary>
    private void OnCheckboxMergeColinearLines_Click(object sender, EventArgs e)
    {
      Brimeto.DiskIO.OptionsManager.SetValue(StrongTypedStringTable.TransformCrossSectionSheetTo3DCmdUI_OptionKey_MergeColinearLines, awg.Checked);
    }

    private void OnSelectAll_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < auw.Items.Count; ++i)
      {
        auw.SetItemChecked(i, true);
      }
    }

    private void OnSelectNone_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < auw.Items.Count; ++i)
      {
        auw.SetItemChecked(i, false);
      }
    }

    private void OnFullTransformBTN_CloseCmd(object sender, EventArgs e)
    {
      this.CloseCommand();
    }

    private void OnFullTransformBTN_RunCmd(object sender, EventArgs e)
    {
      if (ShowChooseViewDlg())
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
      if (true == ho)
      {
        return;
      }
      base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);

      bag = base.GetOverlayBag(viewWindowBase);

      if (null == axj || true == axj.Count.Equals(0))
      {
        ShowHighlight(ref bag, viewWindowBase, viewContainerSerialNumber);
      }
      else
      {
        ShowAllHighlight(ref bag, viewWindowBase, viewContainerSerialNumber);
      }
    }

    private void ShowHighlights()
    {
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
