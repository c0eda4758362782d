/*
 * Code-behind for a WPF report panel: it gives the view model a target-point picker and
 * temporarily adds a sentinel entry to the pavement-type and tolerance-setting combo boxes. When a
 * drop-down opens, the current selection is remembered and the sentinel is appended to a fresh
 * copy of the view model's list. When it closes, the sentinel is removed and, if it was picked,
 * the previous selection is restored and a settings dialog opens. Each close handler relies on the
 * old value stored by its matching open handler.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GARTEBEX.ViewModel.ViewModels;
using GARTEBEX.ViewModel.Interfaces;
using Brimeto.Vce.UI.Controls.Wpf;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UserInterfaces;
using GARTEBEX.ViewModel.Helpers;
using SelectionContextMenuHandler = Brimeto.Vce.UI.Controls.Wpf.SelectionContextMenuHandler;



namespace GARTEBEX.UI.Commands.Views
{
    /// <summary>
    /// Interaction logic for DailyAsBuiltReportUserControl.xaml
    /// </summary>
    public partial class DailyAsBuiltReportUserControl : UserControl
    {

    private DailyAsBuiltReportViewModel m_viewModel;
    /// <summary>
    /// Sentinel pavement item that is in the list only while the drop-down is open; it is
    /// recognised by reference.
    /// </summary>
    private IEarthworkItem _pavementType_NewValue;
    private IEarthworkItem _pavementType_OldValue;
    /// <summary>
    /// Sentinel tolerance text, recognised by string equality, so any entry with the same text
    /// counts as picking it.
    /// </summary>
    private string _toleranceSetting_NewValue;
    private string _toleranceSetting_OldValue;

    public DailyAsBuiltReportUserControl(DailyAsBuiltReportViewModel vm)
    {
      this.InitializeComponent();

      this._pavementType_OldValue = (IEarthworkItem) null;
      this._toleranceSetting_OldValue = string.Empty;

      this.m_viewModel = vm;

      // The picker asks the view model whether each candidate entity may be added.
      this.msSelectedTargetPoints.IsEntityValidCallback = m_viewModel.IsValidTargetPoint;
      this.msSelectedTargetPoints.OptionsButtonVisibility = true;
      this._pavementType_NewValue = (IEarthworkItem)new EarthworkItem()
      {
        Name = StrongTypedStringTable.FinishedSurfaceReportCmdUI_EditStandardName
      };
      this._toleranceSetting_NewValue = StrongTypedStringTable.FinishedSurfaceReportCmdUI_EditStandardName;

      SelectionContextMenuHandler hdlMenu = new SelectionContextMenuHandler();
      // Pipe-separated command names that are hidden from the picker's button context menu.
      hdlMenu.ExcludedCommands = "PickExternalFilesCmd|PickLibraryFilesCmd|PickPointFileCmd|AddReportCmd|AddChartCmd";
      msSelectedTargetPoints.ButtonContextMenu = hdlMenu;      
    }

    private void TargetPoints_MouseLeftButtonDown(object sender, RoutedEventArgs e)
    {
      // Only clicks that originate on a cell start editing, which lets one click put that cell
      // into edit mode.
      if (e.OriginalSource.GetType() != typeof (DataGridCell))
        return;
      (sender as DataGrid)?.BeginEdit(e);
    }

    private void cboPavementType_DropDownOpened(object sender, EventArgs e)
    {
      ComboBox comboBox = sender as ComboBox;
      if ((object) comboBox == null)
        return;
      this._pavementType_OldValue = comboBox.SelectedItem as IEarthworkItem;
      // A new list is built and assigned rather than changing the existing one, so the property
      // setter receives a different instance.
      List<IEarthworkItem> source = new List<IEarthworkItem>((IEnumerable<IEarthworkItem>) this.m_viewModel.EarthworkTypeList);
      source.Add(this._pavementType_NewValue);
      this.m_viewModel.EarthworkTypeList = source;
    }

    private void cboPavementType_DropDownClosed(object sender, EventArgs e)
    {
      ComboBox comboBox = sender as ComboBox;
      if ((object) comboBox == null)
        return;
      // Reference comparison, so only the sentinel object itself matches, even if a real item has
      // the same name.
      bool flag = (object) (comboBox.SelectedItem as IEarthworkItem) == (object) this._pavementType_NewValue;
      if (flag)
        comboBox.SelectedItem = (object) this._pavementType_OldValue;
      List<IEarthworkItem> source = new List<IEarthworkItem>((IEnumerable<IEarthworkItem>) this.m_viewModel.EarthworkTypeList);
      source.Remove(this._pavementType_NewValue);
      this.m_viewModel.EarthworkTypeList = source;
      if (flag)
        this.m_viewModel.OpenEarthworkSettingsDialog();
    }

    private void cboToleranceSetting_DropDownOpened(object sender, EventArgs e)
    {
      ComboBox comboBox = sender as ComboBox;
      if ((object) comboBox == null)
        return;
      this._toleranceSetting_OldValue = comboBox.SelectedItem as string;
      List<string> stringList = new List<string>((IEnumerable<string>) this.m_viewModel.ToleranceSettingList);
      stringList.Add(this._toleranceSetting_NewValue);
      this.m_viewModel.ToleranceSettingList = stringList;
    }

    private void cboToleranceSetting_DropDownClosed(object sender, EventArgs e)
    {
      ComboBox comboBox = sender as ComboBox;
      if ((object) comboBox == null)
        return;
      bool flag = (comboBox.SelectedItem as string) == this._toleranceSetting_NewValue;
      if (flag)
        comboBox.SelectedItem = (object) this._toleranceSetting_OldValue;
      List<string> stringList = new List<string>((IEnumerable<string>) this.m_viewModel.ToleranceSettingList);
      stringList.Remove(this._toleranceSetting_NewValue);
      this.m_viewModel.ToleranceSettingList = stringList;
      if (flag)
      {
        // Three combo boxes share these handlers, and the name picks the dialog. For example,
        // cboCrownToleranceSetting opens the crown automatic dialog. Any other name returns after
        // the cleanup with no dialog.
        string name = comboBox.Name;
        if (!(name == "cboToleranceSetting"))
        {
          if (!(name == "cboCrownToleranceSetting"))
          {
            if (!(name == "cboSlopeToleranceSetting"))
              return;
            this.m_viewModel.OpenSlopeToleranceSettingsForAutomaticDialog();
            return;
          }
          this.m_viewModel.OpenCrownToleranceSettingsForAutomaticDialog();
          return;
        }
        this.m_viewModel.OpenToleranceSettingsForManualDialog();
      }
    }

    private void DeleteButton_Click(object sender, MouseEventArgs e)
    {
      IDailyAsBuiltPoint item = (sender as Image)?.DataContext as IDailyAsBuiltPoint;
      // If ClientSupport or MessageBoxService is null, the result is null rather than Yes, so
      // nothing is deleted.
      if (item == null || this.m_viewModel.ClientSupport?.MessageBoxService?.ShowQuestionYesNo(StrongTypedStringTable.DailyAsBuiltReportUI_AskDeleteItemMessage, StrongTypedStringTable.DailyAsBuiltReport_CommandCaption, (object) null) != MessageBoxServiceResult.Yes)
        return;
      // Every point with the clicked point's serial number is removed, and the filtered copy
      // replaces the list.
      this.m_viewModel.TargetPoints = this.m_viewModel.TargetPoints.Where<IDailyAsBuiltPoint>((Func<IDailyAsBuiltPoint, bool>)(itm => itm.PointSerialNumber != item.PointSerialNumber)).ToList<IDailyAsBuiltPoint>();
    }
  }
}
