/*
 * A combo box of tolerance items that shows one extra text entry while its list is open; choosing
 * that entry opens a tolerance settings dialog. Opening the list throws unless a report id, type
 * key and callback are set, and closing it always removes the extra entry again. When the dialog
 * is accepted, the callback gets the new tolerances and the selection moves to the item matching
 * the dialog's choice, else to the first item.
 */
using GARTEBEX.UI.Commands.SubDialogs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl {
  internal class ToleranceComboBox : ComboBox {

    #region フィールド
    readonly string _addButtonValue = StrongTypedStringTable.AccuracyVerificationTestReport_EditTolerance;
    private Action<IEnumerable<AccuracyVerificationTestTolerance>> _setTolerances = null;
    private System.Guid _reportGuid = System.Guid.Empty;
    private string _toleranceTypeKey = string.Empty;
    #endregion

    #region コンストラクタ
    public ToleranceComboBox() {
      DropDown += ToleranceComboBox_DropDown;
      DropDownClosed += ToleranceComboBox_DropDownClosed;
    }
    #endregion

    #region プロパティ
    /// <summary>
    /// Must be true before the list opens, since the dialog needs the id and key and the callback
    /// returns its results.
    /// </summary>
    public bool Initialized => ReportGuid != Guid.Empty && !string.IsNullOrEmpty( ToleranceTypeKey ) && SetTolerances != null;
    public System.Guid ReportGuid { get => _reportGuid; set => _reportGuid = value; }
    public string ToleranceTypeKey { get => _toleranceTypeKey; set => _toleranceTypeKey = value; }
    public System.Action<System.Collections.Generic.IEnumerable<AccuracyVerificationTestTolerance>> SetTolerances { get => _setTolerances; set => _setTolerances = value; }
    /// <summary>
    /// Gives 0 when nothing is selected or the selection is the extra entry.
    /// </summary>
    public double Tolerance => SelectedItem is AccuracyVerificationTestTolerance item ? item.Tolerance : 0;
    public string Caption => (SelectedItem is AccuracyVerificationTestTolerance item ? item.Caption : null) ?? string.Empty;
    #endregion

    #region メソッド
    #region イベント
    private void ToleranceComboBox_DropDown( object sender, EventArgs e ) {
      if ( !Initialized ) throw new Exception( "ToleranceComboBox が初期化されていません。" );
      // Stops the entry being added twice if DropDown fires again before it is removed.
      foreach ( var item in Items ) {
        if ( item is string str && string.Equals( str, _addButtonValue ) )
          return;
      }
      Items.Add( _addButtonValue );
    }

    private void ToleranceComboBox_DropDownClosed( object sender, EventArgs e ) {
      if ( object.Equals( SelectedItem, _addButtonValue ) ) {
        // Removed first so the entry is never left selected or found by the search below.
        Items.Remove( SelectedItem );
        using ( var dialog = new VerificationToleranceSettingDialog( ReportGuid, ToleranceTypeKey ) ) {
          if ( dialog.ShowDialog( this ) == DialogResult.OK ) {
            SetTolerances?.Invoke( dialog.Tolerances );

            foreach ( var item in Items ) {
              // Runs after SetTolerances, so it searches whatever items that callback left,
              // matching by display text.
              if ( string.Equals( item.ToString(), dialog.SelectedTolerance ) ) {
                SelectedItem = item;
                break;
              }
            }
            if ( SelectedIndex < 0 ) {
              if ( Items.Count > 0 )
                SelectedIndex = 0;
            }
          }
          else if ( Items.Count > 0 ) {
            SelectedIndex = 0;
          }
        }
      }
      else {
        // Closing without choosing the entry still removes it, so it exists only while the list is
        // open.
        object empty = null;
        for ( int i = 0; i < Items.Count; i++ ) {
          var item = Items[ i ];
          if ( item is string str ) {
            if ( string.Equals( str, _addButtonValue ) ) {
              empty = item;
            }
          }
        }
        if ( empty != null ) {
          Items.Remove( empty );
        }
      }
    }
    #endregion
    #endregion
  }
}
