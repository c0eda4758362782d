/*
 * Loads the stored tolerance records whose report GUID and verification type match the constructor
 * arguments into a binding list bound to the grid. The user can add records from the name box and
 * numeric field, delete one by clicking the image column, or edit cells in place, with each path
 * checked for empty names, duplicate captions and non-positive tolerances. OK writes the list back
 * under the same GUID and key, then records the caption of the current or first row in
 * SelectedTolerance. The canClose flag stays false while loading so cell validation ignores the
 * initial binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using GARTEBEX.UI.Commands.Properties;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Utils;

namespace GARTEBEX.UI.Commands.SubDialogs
{
  /// <summary>
  /// 정확도 검증보고서의 오차확인에 사용할 오차 설정 다이얼로그입니다.
  /// </summary>
  public partial class VerificationToleranceSettingDialog : Form
  {
    /// <summary>
    /// Single list shared by the grid binding, the add and delete handlers, validation,
    /// serialization and the Tolerances property, so changes made here show in the grid at once.
    /// </summary>
    private readonly BindingList<AccuracyVerificationTestTolerance> tolerances;
    private Guid reportGuid = Guid.Empty;
    private string key = string.Empty;
    private bool canClose;
    private string selectedTolerance;

    /// <summary>
    /// 오차확인에 사용할 오차 설정 다이얼로그의 새 인스턴스를 초기화합니다.
    /// </summary>
    /// <param name="reportGuid">현재 리포트의 식별자</param>
    /// <param name="key">키</param>
    public VerificationToleranceSettingDialog(Guid reportGuid, string key)
    {
      this.reportGuid = reportGuid;
      this.key = key;

      this.InitializeComponent();

      // Keeps the grid to the three designer columns, which bind to the Caption and Tolerance
      // properties by DataPropertyName.
      this.dataGrid.AutoGenerateColumns = false;

      this.tolerances = new BindingList<AccuracyVerificationTestTolerance>();
    }

    /// <summary>
    /// <see cref="M:System.Windows.Forms.Form.OnLoad(System.EventArgs)" />와(과) 관련된 정보를 검색합니다.
    /// </summary>
    /// <param name="e">
    /// 폼의 로드 이벤트에 대한 데이터가 들어 있는 <see cref="T:System.EventArgs" /> 입니다. 
    /// </param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      if (this.DesignMode)
      {
        return;
      }

      // Cell validation returns early while this is false, so binding the loaded records cannot
      // raise errors.
      this.canClose = false;
      // Only records matching both this report GUID and this key are shown; records for other
      // reports or types are not loaded here.
      AccuracyVerificationTestTolerance[] serializedTolerances =
          AccuracyVerificationTestTolerances.DeserializeSettings()
                                            .Tolerances.Where(
                                                a => a.ReportGuid == this.reportGuid && string.Equals(
                                                    a.VerificationType,
                                                    this.key))
                                            .ToArray();
      if (serializedTolerances.Any())
      {
        serializedTolerances.ForEach(a => this.tolerances.Add(a));
      }

      this.dataGrid.DataSource = this.tolerances;
      this.canClose = true;
    }

    /// <summary>
    /// 오차 모음을 반환합니다.
    /// </summary>
    public AccuracyVerificationTestTolerance[] Tolerances
    {
      get
      {
        return this.tolerances.ToArray();
      }
    }

    /// <summary>
    /// 선택된 오차를 반환하거나 설정합니다.
    /// </summary>
    public string SelectedTolerance
    {
      get
      {
        return this.selectedTolerance;
      }
      private set
      {
        this.selectedTolerance = value;
      }
    }

    private void DataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.ColumnIndex != this.deleteColumn.DisplayIndex)
      {
        return;
      }

      // Header clicks give RowIndex -1, and the upper bound guards against a row index past the
      // list.
      if (e.RowIndex >= 0 && this.tolerances.Count > e.RowIndex)
      {
        this.tolerances.RemoveAt(e.RowIndex);
      }
    }

    private void DataGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      if (!this.canClose || !this.dataGrid.IsCurrentCellDirty || e.RowIndex < 0 || e.RowIndex >= this.tolerances.Count)
      {
        return;
      }

      // Clears the previous grid error before the new value is checked, so a corrected cell drops
      // its message.
      this.errorProvider.SetError(this.dataGrid, string.Empty);

      if (e.ColumnIndex == this.nameColumn.DisplayIndex)
      {
        string name = e.FormattedValue as string;
        // A non-string formatted value skips the name checks entirely.
        if (name == null)
        {
          return;
        }

        if (string.IsNullOrEmpty(name))
        {
          this.errorProvider.SetError(
              this.dataGrid, StrongTypedStringTable.VerificationToleranceSettingDialog_EnterType);
          e.Cancel = true;
          return;
        }

        IEnumerable<AccuracyVerificationTestTolerance> sameNameTolerances = this.tolerances.Where(
            a => string.Equals(a.Caption, name));

        if (!sameNameTolerances.Any())
        {
          return;
        }

        // Compares against the first record carrying the name: with captions A and B, renaming row
        // 1 to A finds row 0 and is rejected, while leaving row 0 as A finds row 0 itself and
        // passes.
        if (sameNameTolerances.Count() > 2
            || this.tolerances.IndexOf(sameNameTolerances.First()) != e.RowIndex)
        {
          this.errorProvider.SetError(
              this.dataGrid, StrongTypedStringTable.VerificationToleranceSettingDialog_NameDuplicate);
          e.Cancel = true;
          return;
        }
      }
      else if (e.ColumnIndex == this.allowableDistanceColumn.DisplayIndex)
      {
        double max;
        // Parsing follows the current culture; text that fails to parse, and values such as 0 or
        // -1.5, keep the cell in edit mode.
        if (!double.TryParse(e.FormattedValue.ToString(), out max) || max <= 0)
        {
          this.errorProvider.SetError(
              this.dataGrid, StrongTypedStringTable.VerificationToleranceSettingDialog_InputTolerance);
          e.Cancel = true;
          return;
        }
      }
    }

    private void BsClick(object sender, EventArgs e)
    {
      string name = this.nameControl.Text;
      if (string.IsNullOrEmpty(name))
      {
        this.errorProvider.SetError(this.nameControl, StrongTypedStringTable.VerificationToleranceSettingDialog_EnterType);
        return;
      }

      if (this.tolerances.Any(a => string.Equals(a.Caption, name)))
      {
        this.errorProvider.SetError(this.nameControl, StrongTypedStringTable.VerificationToleranceSettingDialog_NameDuplicate);
        return;
      }

      double max = this.maxToleranceControl.Value;
      // NaN is rejected along with zero and negative values, so the record is added only with a
      // positive tolerance.
      if (double.IsNaN(max) || max <= 0)
      {
        this.errorProvider.SetError(this.maxToleranceControl, StrongTypedStringTable.VerificationToleranceSettingDialog_InputTolerance);
        return;
      }

      // Giving the new record the dialog's report GUID and key lets it pass the same filter on the
      // next load.
      this.tolerances.Add(new AccuracyVerificationTestTolerance(this.reportGuid, name, max, this.key));
    }

    private void BtnCancelClick(object sender, EventArgs e)
    {
      // Closes without serializing, so additions, deletions and edits made in this session are not
      // stored.
      this.Close();
    }

    private void BtnOkClick(object sender, EventArgs e)
    {
      // Stores the list under this report GUID and key before the selection is worked out.
      AccuracyVerificationTestTolerances.SerializeSettings(this.reportGuid, this.key, this.tolerances);
      int index = -1;
      var dataGridViewCell = this.dataGrid.CurrentCell;
      if (dataGridViewCell != null)
      {
        index = dataGridViewCell.RowIndex;
      }

      // With no current cell or an out-of-range row, falls back to the first record, or null when
      // the list is empty.
      if (index < 0 || this.tolerances.Count <= index)
      {
        AccuracyVerificationTestTolerance tolerance = this.tolerances.FirstOrDefault();
        this.SelectedTolerance = tolerance != null ? tolerance.Caption : null;
      }
      else
      {
        this.SelectedTolerance = this.tolerances[index].Caption;
      }

      this.Close();
    }

    private void NameControlTextChanged(object sender, EventArgs e)
    {
      // Clears the name error as soon as the user types, so it does not linger after a correction.
      this.errorProvider.SetError(this.nameControl, string.Empty);
    }

    private void MaxToleranceControlValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
    {
      this.errorProvider.SetError(this.maxToleranceControl, string.Empty);
    }
  }
}
