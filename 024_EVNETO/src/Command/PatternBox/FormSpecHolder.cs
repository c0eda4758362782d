/*
 * Holds a WinForms dialog for editing the spec holder data of the pattern boxes kept in
 * ExtendApplication.SpecHolderManager. The user picks a pattern, presses edit to open its pattern
 * file through CmdSpecHolder, and can then add, rename, copy or delete property names, rename
 * symbol or segment display names, and change attribute text values. Three views cascade: the
 * property name list feeds the symbol list, which feeds the attribute grid, and each has its own
 * Update method. Edits change the manager's in-memory objects directly and set Edited; saving
 * calls SaveDb, and closing with unsaved edits offers to save, reload through LoadDb, or stay
 * open. A static CommandDisabler with a short list of allowed commands is held while the form is
 * open, released around opening a file, and released on close.
 */
using EVNETO.Common;
using EVNETO.Common.Attribute;
using EVNETO.Common.Utility;
using EVNETO.Common.Interaction;
using Itjp.Ijcad.ApplicationServices;//ソリューションのビルドオプションのターゲットプラットフォームはAnyCPUに設定すること
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using EVNETO.Common.EVNETOApp;
using Core = Itjp.Ijcad.ApplicationServices.Core;
using EVNETO.GUI;
using System.IO;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// Dialog form whose controls are built in InitializeComponent and wired to the handlers below;
    /// every handler catches its own exceptions, logs them and shows an error message instead of
    /// rethrowing.
    /// </summary>
    public class FormSpecHolder : FormBase
    {
        /// <summary>
        /// Message texts shown to the user; MB_MESSAGE_01 is shown by the property buttons when no
        /// pattern is chosen in the combo box.
        /// </summary>
        protected static readonly string MB_MESSAGE_01 = "プロパティ名が選択されていません。";
        protected static readonly string MB_MESSAGE_02 = "編集結果を保存しますか？";
        protected static readonly string MB_MESSAGE_03 = "保存しました。";
        protected static readonly string MB_MESSAGE_04 = "保存に失敗しました。";
        /// <summary>
        /// Format string whose {0} receives the selected property name in the delete confirmation.
        /// </summary>
        protected static readonly string MB_MESSAGE_05 = "{0}を削除しますか？";

        /// <summary>
        /// Static, so one instance is shared by every FormSpecHolder; StartCommandDisabler creates
        /// it only when null, and EndCommandDisabler disposes it and sets it back to null.
        /// </summary>
        protected static CommandDisabler _cmdDisabler = null;

        /// <summary>
        /// Full, lowercased path of the last pattern file that CmdSpecHolder.OpenPatternFile opened
        /// successfully; empty until then. It is passed as the previous file on the next open and
        /// to BackSpecHolderMode when the form closes.
        /// </summary>
        protected string PreviousPatternFile
        {
            get;
            set;
        }

        /// <summary>
        /// True only while UpdateAttributeDataGridView refills the grid, so that CellValidated does
        /// not copy freshly loaded values back into the attribute fields.
        /// </summary>
        protected bool UpdatingDgvAttribute
        {
            get;
            set;
        }

        /// <summary>
        /// Unsaved-change flag; add, rename, copy, delete and attribute edits set it, while a
        /// successful save, a reload on close, or FormClosed clears it. FormClosing reads it to
        /// decide whether to prompt.
        /// </summary>
        protected bool Edited
        {
            get;
            set;
        }

        /// <summary>
        /// The disabler is started before the controls exist, and InitControls runs last because it
        /// fills the controls that InitializeComponent creates.
        /// </summary>
        public FormSpecHolder()
        {
            // コマンド使用制限制御クラス初期化
            StartCommandDisabler();

            // コンポーネントの初期化
            InitializeComponent();

            // 各メンバの初期化
            PreviousPatternFile = "";
            UpdatingDgvAttribute = false;
            Edited = false;

            // コントロール初期値設定
            InitControls();
        }

        /// <summary>
        /// Prepares the attribute grid and the pattern combo box, then leaves the editing groups
        /// and save button disabled until a pattern is opened with the edit button.
        /// </summary>
        protected void InitControls()
        {
            // Errors here are logged and shown, and the constructor still completes, so the form
            // opens with whatever was set up before the failure.
            try
            {
                // 列設定
                dgvAttribute.AutoGenerateColumns = false;
                // Overrides the designer setting of false, because UpdateAttributeDataGridView
                // puts each attribute's prompt or tag in the row header.
                dgvAttribute.RowHeadersVisible = true;

                // The single text column added here becomes column 0, the only column;
                // AutoGenerateColumns is false, so no other columns appear.
                // UpdateAttributeDataGridView writes values into this index.
                DataGridViewColumn dgvColumn = new DataGridViewTextBoxColumn();
                dgvAttribute.Columns.Add(dgvColumn);

                // コンボボックス名称リスト
                foreach (KeyValuePair<long, EVNETO.Command.PatternBox.PatternBox> item in EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager.PatternBoxes)
                {
                    // Items are the pattern box names in the manager's enumeration order; the
                    // handlers below look pattern boxes up again by this text through the
                    // manager's indexer.
                    cmbPattern.Items.Add(item.Value.PatternBoxName);
                }

                // コンボボックスの選択項目の初期化
                cmbPattern.SelectedIndex = -1;

                // No pattern is selected yet, so btnEdit keeps its disabled state from the
                // designer and only the groups and save button are switched off.
                ChangeEditable(false);
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }

        }

        /// <summary>
        /// Custom painting for the row header cells that hold the attribute prompts.
        /// </summary>
        private void dgvAttribute_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // 行ヘッダのセルを_dgvの行の高さと同じにする
                if (!(e.ColumnIndex >= 0) && e.RowIndex >= 0)
                {
                    // Only the background and the content foreground (the header text) are drawn,
                    // and Handled stops the grid from painting the cell again with its default
                    // parts.
                    e.PaintBackground(e.CellBounds, false);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
            }
        }

        /// <summary>
        /// Adds a property name to the selected pattern using the name entered in the add-mode
        /// dialog.
        /// </summary>
        private void btnAddProperty_Click(object sender, EventArgs e)
        {
            try
            {
                // A selected pattern is required because the dialog and
                // CmdSpecHolder.AddPropertyName both take the pattern name from the combo box
                // text.
                if (cmbPattern.SelectedIndex < 0)
                {
                    Message.Warning(MB_MESSAGE_01);
                    return;
                }

                // The add dialog starts with both name fields empty; only PropertyName1 is read
                // afterwards.
                FormSpecHolderProperty dlg = new FormSpecHolderProperty(FormSpecHolderProperty.FORM_TYPE.FORM_TYPE_PROP_ADD, cmbPattern.Text, "", "");
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The list is refreshed with the new name selected. Selecting it raises
                // lbPropertyName's SelectedIndexChanged, which refills the symbol list.
                CmdSpecHolder.AddPropertyName(cmbPattern.Text, dlg.PropertyName1);

                // 画面更新
                UpdatePropertyNameListBox(dlg.PropertyName1);

                Edited = true;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Renames the selected property name to the dialog's PropertyName2 while keeping the same
        /// PropertyName object.
        /// </summary>
        private void btnEditProperty_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbPattern.SelectedIndex < 0)
                {
                    Message.Warning(MB_MESSAGE_01);
                    return;
                }

                // パターン名称を元にパターンボックスを取得
                EVNETO.Command.PatternBox.PatternBox pb = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text];
                // The manager indexer can return null for a name it does not know; in that case
                // nothing is changed.
                if (pb == null)
                {
                    return;
                }

                // The edit dialog receives the current name in both name slots, and the new name
                // is read back from PropertyName2.
                FormSpecHolderProperty dlg = new FormSpecHolderProperty(FormSpecHolderProperty.FORM_TYPE.FORM_TYPE_PROP_EDIT, cmbPattern.Text, lbPropertyName.Text, lbPropertyName.Text);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The key is replaced by copying every entry into a new dictionary with the
                // selected key swapped. If the new name matches another existing key,
                // Dictionary.Add throws before pb.PropertyNames is cleared, so the stored names
                // stay intact and the catch reports the error. If nothing is selected, no key
                // matches and the entries are copied unchanged.
                Dictionary<string, PropertyName> newDic = new Dictionary<string, PropertyName>();
                foreach (KeyValuePair<string, PropertyName> item in pb.PropertyNames)
                {
                    if (item.Key == lbPropertyName.Text)
                    {
                        //encordの一意処理
                        newDic.Add(dlg.PropertyName2 , item.Value);
                    }
                    else
                    {
                        newDic.Add(item.Key, item.Value);
                    }
                }
                // pb.PropertyNames is cleared and refilled from the rebuilt dictionary, because
                // the key of an existing entry cannot be changed in place.
                pb.PropertyNames.Clear();
                foreach (KeyValuePair<string, PropertyName> item in newDic)
                {
                    pb.PropertyNames.Add(new KeyValuePair<string, PropertyName>(item.Key, item.Value));
                }

                // 画面更新
                UpdatePropertyNameListBox(dlg.PropertyName2);

                Edited = true;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Adds a second property name entry under the dialog's PropertyName2, pointing to the
        /// PropertyName found for the selected name.
        /// </summary>
        private void btnCopyProperty_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbPattern.SelectedIndex < 0)
                {
                    Message.Warning(MB_MESSAGE_01);
                    return;
                }

                // パターン名称を元にパターンボックスを取得
                EVNETO.Command.PatternBox.PatternBox pb = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text];
                if (pb == null)
                {
                    return;
                }

                FormSpecHolderProperty dlg = new FormSpecHolderProperty(FormSpecHolderProperty.FORM_TYPE.FORM_TYPE_PROP_COPY, cmbPattern.Text, lbPropertyName.Text, lbPropertyName.Text);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                // The source entry is looked up again by the pattern text and the selected
                // property name; when it is null, no entry is added, although Edited is still set.
                PropertyName propertyName = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text][lbPropertyName.Text];
                if (propertyName != null)
                {
                    //encordの一意処理
                    pb.Add(dlg.PropertyName2, propertyName);

                    // 画面更新
                    UpdatePropertyNameListBox(dlg.PropertyName2);
                }

                Edited = true;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Deletes the selected property name after a yes/no confirmation, then moves the selection
        /// to a nearby entry.
        /// </summary>
        private void btnDeleteProperty_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbPattern.SelectedIndex < 0)
                {
                    Message.Warning(MB_MESSAGE_01);
                    return;
                }

                // パターン名称を元にパターンボックスを取得
                EVNETO.Command.PatternBox.PatternBox pb = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text];
                if (pb == null)
                {
                    return;
                }

                // MB_MESSAGE_05 is formatted with the selected name; any answer other than Yes
                // leaves the data unchanged.
                if (Message.YesNo(string.Format(MB_MESSAGE_05, lbPropertyName.Text)) != DialogResult.Yes)
                {
                    return;
                }

                pb.Remove(lbPropertyName.Text);

                // The index is saved before the refresh, because UpdatePropertyNameListBox clears
                // the items and the selection with them.
                int selectedIndex = lbPropertyName.SelectedIndex;

                // 画面更新
                UpdatePropertyNameListBox("");

                // The entry that moved into the deleted slot is selected, or the previous entry
                // when the last item was deleted. Example: with three names and index 2 deleted,
                // two remain, 2 > 2 is false, and index 1 is selected. Deleting the only name
                // gives -1.
                if (lbPropertyName.Items.Count > selectedIndex)
                {
                    lbPropertyName.SelectedIndex = selectedIndex;
                }
                else
                {
                    lbPropertyName.SelectedIndex = selectedIndex - 1;
                }

                // When nothing ends up selected, the symbol list is refreshed directly so that it
                // is empty, matching the empty selection.
                if (lbPropertyName.SelectedIndex < 0)
                {
                    UpdateSymbolListBox();
                }

                Edited = true;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Renames the display name of the symbol or segment selected in lbSymbolSegment to the
        /// dialog's PropertyName2.
        /// </summary>
        private void btnEditSymbolSegment_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is shown before anything is checked; if no property name or symbol is
                // selected afterwards, the method returns without changing anything.
                FormSpecHolderProperty dlg = new FormSpecHolderProperty(FormSpecHolderProperty.FORM_TYPE.FORM_TYPE_SYBL_EDIT, cmbPattern.Text, lbSymbolSegment.Text, lbSymbolSegment.Text);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                PropertyName propertyName = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text][lbPropertyName.Text];
                if (propertyName == null)
                {
                    return;
                }

                SymbolSegmentList symbolSegment = lbSymbolSegment.SelectedItem as SymbolSegmentList;
                if (symbolSegment == null)
                {
                    return;
                }
                // A linear scan finds the PatternSymbol whose key equals the selected item's ID,
                // and only that entry's DisplayName is changed.
                foreach (KeyValuePair<int, PatternSymbol> item in propertyName.PatternSymbols)
                {
                    if (item.Key == symbolSegment.ID)
                    {
                        item.Value.DisplayName = dlg.PropertyName2;
                        break;
                    }
                }

                // 画面更新
                UpdateSymbolListBox();

                // Edited is set even if no key matched the ID.
                Edited = true;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }
        /// <summary>
        /// Turns the property and symbol groups and the save button on or off together. btnEdit is
        /// enabled whenever a pattern is selected, and this method never disables it.
        /// </summary>
        public void ChangeEditable(bool enable)
        {
            try
            {
                if (cmbPattern.SelectedIndex != -1)
                {
                    btnEdit.Enabled = true;
                }

                gbPropertyName.Enabled = enable;
                gbSymbolSegment.Enabled = enable;
                btnSave.Enabled = enable;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Opens the selected pattern's file through CmdSpecHolder and then enables editing, with
        /// the first property name selected if there is one.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // パターンファイルが存在しない場合、処理を抜ける
                if (cmbPattern.SelectedIndex < 0)
                {
                    return;
                }
                // Returns without any change when CmdPatternBox reports that the selected pattern
                // has no pattern file.
                if (!CmdPatternBox.ExistsPatternFile(cmbPattern.Text))
                {
                    return;
                }

                // コマンド使用制限制御クラス破棄
                EndCommandDisabler();

                // The path is made full and lowercase; this normalized form is what gets stored in
                // PreviousPatternFile.
                string patternFile = Path.GetFullPath(CmdPatternBox.GetPatternFile(cmbPattern.Text)).ToLower();

                // ファイルを開く
                if (CmdSpecHolder.OpenPatternFile(patternFile, PreviousPatternFile))
                {
                    // ファイルを開くことが出来たら前画面のパターンファイルを保持しておく
                    PreviousPatternFile = patternFile;
                }

                // コマンド使用制限制御クラス初期化
                StartCommandDisabler();

                // プロパティ名称更新
                UpdatePropertyNameListBox("");

                // Selecting index 0 raises SelectedIndexChanged, which cascades into the symbol
                // list and the attribute grid.
                if (lbPropertyName.Items.Count > 0)
                {
                    lbPropertyName.SelectedIndex = 0;
                }

                // Editing is enabled even when OpenPatternFile returned false; in that case
                // PreviousPatternFile keeps the earlier file.
                ChangeEditable(true);
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// A new pattern choice makes the opened data no longer match the combo box, so editing is
        /// switched off until btnEdit is pressed again; btnEdit itself stays enabled because an
        /// item is selected.
        /// </summary>
        private void cmbPattern_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ChangeEditable(false);
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Runs only after FormClosing did not cancel. It releases the shared disabler and hands
        /// PreviousPatternFile (empty if no file was ever opened) to
        /// CmdSpecHolder.BackSpecHolderMode.
        /// </summary>
        private void FormSpecHolder_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // コマンド使用制限制御クラス破棄
                EndCommandDisabler();

                // スペックホルダ以前のモードに戻す
                CmdSpecHolder.BackSpecHolderMode(PreviousPatternFile);

                Edited = false;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        private void lbPropertyName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // プロパティ名称リストボックスの選択項目が変更された時は、
                // 記号・線番のリストボックスを更新する
                UpdateSymbolListBox();
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Refills the property name list from the pattern box named in the combo box. With a
        /// non-empty selectedItem, that name is selected; otherwise the dependent symbol list and
        /// grid are refreshed directly.
        /// </summary>
        public void UpdatePropertyNameListBox(string selectedItem)
        {
            try
            {
                // プロパティ名称リストボックス再描画を抑制
                lbPropertyName.BeginUpdate();

                // Clearing the items also clears the selection, so the dependent views must be
                // refreshed by one of the two branches below.
                lbPropertyName.Items.Clear();

                // パターン名称を元にパターンボックスを取得
                EVNETO.Command.PatternBox.PatternBox pb = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text];
                // If no pattern box matches the combo text, the list stays empty.
                if (pb != null)
                {
                    foreach (KeyValuePair<string, PropertyName> item in pb.PropertyNames)
                    {
                        lbPropertyName.Items.Add(item.Key);
                    }
                }

                // With no name to select, nothing raises SelectedIndexChanged, so both dependent
                // views are refreshed here explicitly.
                if (string.IsNullOrEmpty(selectedItem))
                {
                    // 記号・線番リストボックス更新
                    UpdateSymbolListBox();

                    // 属性項目データグリッドビュー更新
                    UpdateAttributeDataGridView();
                }
                else
                {
                    // Setting SelectedItem raises SelectedIndexChanged, whose handler refreshes
                    // the symbol list.
                    lbPropertyName.SelectedItem = selectedItem;
                }
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
            finally
            {
                // プロパティ名称リストボックス再描画を再開
                lbPropertyName.EndUpdate();
            }
        }

        /// <summary>
        /// Rebinds the symbol/segment list to the PatternSymbols of the selected property name,
        /// ordered by ID; with no property name selected, the list is unbound and left empty.
        /// </summary>
        public void UpdateSymbolListBox()
        {
            try
            {
                lbSymbolSegment.BeginUpdate();

                if (lbPropertyName.SelectedIndex < 0)
                {
                    lbSymbolSegment.DataSource = null;
                    lbSymbolSegment.SelectedIndex = -1;
                }
                else
                {
                    // The SortedDictionary orders entries by their integer ID. Example: IDs 12, 3
                    // and 7 are listed as 3, 7, 12. A repeated ID would make Add throw, and the
                    // catch would report it.
                    SortedDictionary<int, PatternSymbol> dicPVID = new SortedDictionary<int, PatternSymbol>();

                    // パターン名称を元にパターンボックスを取得
                    PropertyName propertyName = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text][lbPropertyName.Text];
                    if (propertyName != null)
                    {
                        foreach (KeyValuePair<int, PatternSymbol> item in propertyName.PatternSymbols)
                        {
                            dicPVID.Add(item.Key, item.Value);
                        }
                    }

                    List<SymbolSegmentList> symbolList = new List<SymbolSegmentList>();

                    foreach (KeyValuePair<int, PatternSymbol> item in dicPVID)
                    {
                        string displayName = item.Value.DisplayName;
                        // Cable symbols whose display name is the generic "シンボル" are shown as
                        // "ケーブル". Only the list text changes; the stored DisplayName stays the
                        // same.
                        if (displayName == "シンボル" && item.Value.IsCable())
                        {
                            displayName = "ケーブル";
                        }
                        symbolList.Add(new SymbolSegmentList(item.Key, displayName));
                    }

                    // Wrapping the list in a BindingSource and setting DisplayMember to the
                    // DisplayName property of SymbolSegmentList makes the list show names while
                    // SelectedItem returns the SymbolSegmentList with its ID. Rebinding can raise
                    // lbSymbolSegment's SelectedIndexChanged, which refreshes the grid and sends
                    // the highlight command.
                    BindingSource bs = new BindingSource();
                    bs.DataSource = symbolList;

                    lbSymbolSegment.DisplayMember = "DisplayName";
                    lbSymbolSegment.DataSource = bs;
                }
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
            finally
            {
                lbSymbolSegment.EndUpdate();
            }
        }

        /// <summary>
        /// Refills the attribute grid with one row per AttributeField of the selected symbol: the
        /// prompt goes in the row header and the TextString in column 0. Row i always maps to
        /// AttributeFields[i], and CellValidated depends on that mapping.
        /// </summary>
        public void UpdateAttributeDataGridView()
        {
            try
            {
                // The flag is set for the whole refill and reset in finally, so cell validation
                // during Rows.Clear and value writes cannot change the data.
                UpdatingDgvAttribute = true;

                if (lbSymbolSegment.SelectedIndex < 0)
                {
                    dgvAttribute.Rows.Clear();
                }
                else
                {
                    SymbolSegmentList symbol = lbSymbolSegment.SelectedItem as SymbolSegmentList;
                    if (symbol != null)
                    {
                        List<AttributeField> attList = new List<AttributeField>();

                        // パターン名称を元にパターンボックスを取得
                        var patternSymbol = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text][lbPropertyName.Text][symbol.ID];
                        // When the symbol lookup returns null, attList stays empty and the grid is
                        // simply cleared.
                        if (patternSymbol != null)
                        {
                            attList = patternSymbol.AttributeFields;
                        }

                        dgvAttribute.Rows.Clear();
                        if (attList.Count > 0)
                        {
                            // Rows.Add with a count creates that many empty rows at once, and the
                            // loop then fills them by index.
                            dgvAttribute.Rows.Add(attList.Count);
                            dgvAttribute.EnableHeadersVisualStyles = false;
                            dgvAttribute.RowHeadersDefaultCellStyle.BackColor = Color.FromKnownColor(KnownColor.Control);
                            dgvAttribute.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
                            dgvAttribute.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                            dgvAttribute.Columns[0].MinimumWidth = 100;

                            for (int i = 0; i < attList.Count; i++)
                            {
                                // The prompt is used as the row label, with the tag as a fallback
                                // when the prompt is null or empty.
                                dgvAttribute.Rows[i].HeaderCell.Value = string.IsNullOrEmpty(attList[i].Prompt) ? attList[i].Tag : attList[i].Prompt;
                                dgvAttribute[0, i].Value = attList[i].TextString;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
            finally
            {
                UpdatingDgvAttribute = false;
            }
        }

        /// <summary>
        /// Refreshes the attribute grid for the newly selected symbol and asks the drawing to
        /// highlight it.
        /// </summary>
        private void lbSymbolSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // 属性項目データグリッドビュー更新
                UpdateAttributeDataGridView();

                // 記号・線番リストボックスの選択シンボルをハイライト
                if (lbSymbolSegment.SelectedIndex >= 0)
                {
                    SymbolSegmentList symbol = lbSymbolSegment.SelectedItem as SymbolSegmentList;
                    if (symbol != null)
                    {
                        // Two input lines are sent to the active document: the
                        // SetSpecHolderHighlight command, then the symbol ID as its input (ID 7
                        // sends "7\n"). SetSpecHolderHighlight is one of the commands allowed by
                        // StartCommandDisabler.
                        Itjp.Ijcad.ApplicationServices.Document doc = Core.Application.DocumentManager.MdiActiveDocument;

                        doc.Window.Focus();
                        doc.SendStringToExecute("SetSpecHolderHighlight\n", true, false, false);
                        doc.SendStringToExecute(symbol.ID + "\n", true, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Copies an edited grid value back into the matching AttributeField, except while the grid
        /// is being refilled.
        /// </summary>
        private void dgvAttribute_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!UpdatingDgvAttribute)
                {
                    SymbolSegmentList symbol = lbSymbolSegment.SelectedItem as SymbolSegmentList;
                    if (symbol != null)
                    {
                        // パターン名称を元にパターンボックスを取得
                        var patternSymbol = EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[cmbPattern.Text][lbPropertyName.Text][symbol.ID];
                        if (patternSymbol != null)
                        {
                            // The value is written and Edited is set only when the text actually
                            // differs, so leaving a cell unchanged does not count as an edit. A
                            // non-string cell value is read as null by the as cast.
                            if (patternSymbol.AttributeFields[e.RowIndex].TextString != dgvAttribute[e.ColumnIndex, e.RowIndex].Value as string)
                            {
                                //属性変更
                                patternSymbol.AttributeFields[e.RowIndex].TextString = dgvAttribute[e.ColumnIndex, e.RowIndex].Value as string;

                                Edited = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// btnOK is also the form's CancelButton with DialogResult Cancel, so Escape reaches this
        /// handler; Close runs FormClosing, which applies the unsaved-edit prompt.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // ダイアログの戻り値がCancelだとダイアログが閉じる処理(プログラム終了処理)が開始しないので
                Close();
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }
        /// <summary>
        /// Saves all manager data through SaveDb. On failure Edited stays true, so closing will
        /// still prompt.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager.SaveDb() == false)
                {
                    Message.Error(MB_MESSAGE_04);
                    return;
                }
                Message.Information(MB_MESSAGE_03, "スペックホルダ");

                Edited = false;
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }
        }

        /// <summary>
        /// Asks about unsaved edits before closing: Yes saves and cancels the close if saving
        /// fails, No reloads the data through LoadDb and discards the in-memory edits, and Cancel
        /// keeps the form open.
        /// </summary>
        private void FormSpecHolder_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Edited)
                {
                    DialogResult result = Message.YesNoCancel(MB_MESSAGE_02);
                    if (result == DialogResult.Yes)
                    {
                        // A failed save sets e.Cancel and keeps Edited true, so the user stays in
                        // the form with the edits still present.
                        if (EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager.SaveDb() == false)
                        {
                            Message.Error(MB_MESSAGE_04);
                            e.Cancel = true;
                            return;
                        }
                        Edited = false;
                    }
                    else if (result == DialogResult.No)
                    {
                        // Dbを再読み込み
                        EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager.LoadDb();

                        Edited = false;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                //ログ
                SystemManager.Instance.LOGGER.Fatal("スペックホルダ", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "スペックホルダ", ex.Message);
                //キャンセルせず処理を続行する)
            }

        }

        /// <summary>
        /// Creates the shared disabler only when none exists, registering SetSpecHolderHighlight,
        /// ZOOM, PAN and QUIT as allowed commands; a repeated call while one exists does nothing.
        /// </summary>
        protected void StartCommandDisabler()
        {
            if (_cmdDisabler == null)
            {
                _cmdDisabler = new CommandDisabler();
                _cmdDisabler.AddAllowCommand("SetSpecHolderHighlight");
                _cmdDisabler.AddAllowCommand("ZOOM");
                _cmdDisabler.AddAllowCommand("PAN");
                _cmdDisabler.AddAllowCommand("QUIT");
            }
        }

        /// <summary>
        /// Disposes the shared disabler and nulls the field, so that the next StartCommandDisabler
        /// builds a new one.
        /// </summary>
        protected void EndCommandDisabler()
        {
            if (_cmdDisabler != null)
            {
                _cmdDisabler.Dispose();
                _cmdDisabler = null;
            }
        }

        #region デザイナで編集した際はコメントスルー
        /// <summary>
        /// Releases the designer's components container before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Control fields created and laid out by InitializeComponent; the handlers above refer to
        /// them by these names.
        /// </summary>
        private IContainer components;
        private GroupBox gbPropertyName;
        private ListBox lbPropertyName;
        private GroupBox gbSymbolSegment;
        private ListBox lbSymbolSegment;
        private Button btnEditProperty;
        private Button btnAddProperty;
        private DataGridView dgvAttribute;
        private Button btnOK;
        private Label label1;
        private ComboBox cmbPattern;
        private Button btnDeleteProperty;
        private Button btnCopyProperty;
        private Button btnSave;
        private Button btnEditSymbolSegment;
        private Button btnEdit;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbPropertyName = new GroupBox();
            this.btnDeleteProperty = new Button();
            this.btnEditProperty = new Button();
            this.btnCopyProperty = new Button();
            this.lbPropertyName = new ListBox();
            this.btnAddProperty = new Button();
            this.gbSymbolSegment = new GroupBox();
            this.btnEditSymbolSegment = new Button();
            this.dgvAttribute = new System.Windows.Forms.DataGridView();
            this.lbSymbolSegment = new ListBox();
            this.btnOK = new Button();
            this.label1 = new Label();
            this.cmbPattern = new ComboBox();
            this.btnSave = new Button();
            this.btnEdit = new Button();
            this.gbPropertyName.SuspendLayout();
            this.gbSymbolSegment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttribute)).BeginInit();
            this.SuspendLayout();
            // 
            // gbPropertyName
            // 
            this.gbPropertyName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            this.gbPropertyName.Controls.Add(this.btnDeleteProperty);
            this.gbPropertyName.Controls.Add(this.btnEditProperty);
            this.gbPropertyName.Controls.Add(this.btnCopyProperty);
            this.gbPropertyName.Controls.Add(this.lbPropertyName);
            this.gbPropertyName.Controls.Add(this.btnAddProperty);
            this.gbPropertyName.Location = new System.Drawing.Point(12, 42);
            this.gbPropertyName.Name = "gbPropertyName";
            this.gbPropertyName.Size = new System.Drawing.Size(168, 370);
            this.gbPropertyName.TabIndex = 3;
            this.gbPropertyName.TabStop = false;
            this.gbPropertyName.Text = "プロパティ名";
            // 
            // btnDeleteProperty
            // 
            this.btnDeleteProperty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnDeleteProperty.Location = new System.Drawing.Point(87, 336);
            this.btnDeleteProperty.Name = "btnDeleteProperty";
            this.btnDeleteProperty.Size = new System.Drawing.Size(75, 22);
            this.btnDeleteProperty.TabIndex = 10;
            this.btnDeleteProperty.Text = "削除";
            this.btnDeleteProperty.UseVisualStyleBackColor = true;
            this.btnDeleteProperty.Click += new System.EventHandler(this.btnDeleteProperty_Click);
            // 
            // btnEditProperty
            // 
            this.btnEditProperty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnEditProperty.Location = new System.Drawing.Point(87, 308);
            this.btnEditProperty.Name = "btnEditProperty";
            this.btnEditProperty.Size = new System.Drawing.Size(75, 22);
            this.btnEditProperty.TabIndex = 2;
            this.btnEditProperty.Text = "変更";
            this.btnEditProperty.UseVisualStyleBackColor = true;
            this.btnEditProperty.Click += new System.EventHandler(this.btnEditProperty_Click);
            // 
            // btnCopyProperty
            // 
            this.btnCopyProperty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnCopyProperty.Location = new System.Drawing.Point(6, 336);
            this.btnCopyProperty.Name = "btnCopyProperty";
            this.btnCopyProperty.Size = new System.Drawing.Size(75, 22);
            this.btnCopyProperty.TabIndex = 9;
            this.btnCopyProperty.Text = "複写";
            this.btnCopyProperty.UseVisualStyleBackColor = true;
            this.btnCopyProperty.Click += new System.EventHandler(this.btnCopyProperty_Click);
            // 
            // lbPropertyName
            // 
            this.lbPropertyName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            this.lbPropertyName.FormattingEnabled = true;
            this.lbPropertyName.ItemHeight = 12;
            this.lbPropertyName.Location = new System.Drawing.Point(6, 18);
            this.lbPropertyName.Name = "lbPropertyName";
            this.lbPropertyName.Size = new System.Drawing.Size(156, 280);
            this.lbPropertyName.TabIndex = 0;
            this.lbPropertyName.SelectedIndexChanged += new System.EventHandler(this.lbPropertyName_SelectedIndexChanged);
            // 
            // btnAddProperty
            // 
            this.btnAddProperty.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnAddProperty.Location = new System.Drawing.Point(6, 308);
            this.btnAddProperty.Name = "btnAddProperty";
            this.btnAddProperty.Size = new System.Drawing.Size(75, 22);
            this.btnAddProperty.TabIndex = 1;
            this.btnAddProperty.Text = "追加";
            this.btnAddProperty.UseVisualStyleBackColor = true;
            this.btnAddProperty.Click += new System.EventHandler(this.btnAddProperty_Click);
            // 
            // gbSymbolSegment
            // 
            this.gbSymbolSegment.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.gbSymbolSegment.Controls.Add(this.btnEditSymbolSegment);
            this.gbSymbolSegment.Controls.Add(this.dgvAttribute);
            this.gbSymbolSegment.Controls.Add(this.lbSymbolSegment);
            this.gbSymbolSegment.Location = new System.Drawing.Point(186, 42);
            this.gbSymbolSegment.Name = "gbSymbolSegment";
            this.gbSymbolSegment.Size = new System.Drawing.Size(522, 370);
            this.gbSymbolSegment.TabIndex = 4;
            this.gbSymbolSegment.TabStop = false;
            this.gbSymbolSegment.Text = "シンボル/線番";
            // 
            // btnEditSymbolSegment
            // 
            this.btnEditSymbolSegment.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnEditSymbolSegment.Location = new System.Drawing.Point(6, 308);
            this.btnEditSymbolSegment.Name = "btnEditSymbolSegment";
            this.btnEditSymbolSegment.Size = new System.Drawing.Size(75, 22);
            this.btnEditSymbolSegment.TabIndex = 3;
            this.btnEditSymbolSegment.Text = "変更";
            this.btnEditSymbolSegment.UseVisualStyleBackColor = true;
            this.btnEditSymbolSegment.Click += new System.EventHandler(this.btnEditSymbolSegment_Click);
            // 
            // dgvAttribute
            // 
            this.dgvAttribute.AllowUserToAddRows = false;
            this.dgvAttribute.AllowUserToDeleteRows = false;
            this.dgvAttribute.AllowUserToResizeRows = false;
            this.dgvAttribute.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.dgvAttribute.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAttribute.ColumnHeadersVisible = false;
            this.dgvAttribute.Location = new System.Drawing.Point(168, 18);
            this.dgvAttribute.Name = "dgvAttribute";
            this.dgvAttribute.RowHeadersVisible = false;
            this.dgvAttribute.RowTemplate.Height = this.dgvAttribute.Font.Height + 10;
            this.dgvAttribute.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvAttribute.Size = new System.Drawing.Size(348, 340);
            this.dgvAttribute.TabIndex = 2;
            this.dgvAttribute.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvAttribute_CellPainting);
            this.dgvAttribute.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAttribute_CellValidated);
            // 
            // lbSymbolSegment
            // 
            this.lbSymbolSegment.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)));
            this.lbSymbolSegment.FormattingEnabled = true;
            this.lbSymbolSegment.ItemHeight = 12;
            this.lbSymbolSegment.Location = new System.Drawing.Point(6, 18);
            this.lbSymbolSegment.Name = "lbSymbolSegment";
            this.lbSymbolSegment.Size = new System.Drawing.Size(156, 280);
            this.lbSymbolSegment.TabIndex = 1;
            this.lbSymbolSegment.SelectedIndexChanged += new System.EventHandler(this.lbSymbolSegment_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.DialogResult = DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(633, 426);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 22);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "閉じる";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "パターン：";
            // 
            // cmbPattern
            // 
            this.cmbPattern.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.cmbPattern.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPattern.FormattingEnabled = true;
            this.cmbPattern.Location = new System.Drawing.Point(64, 8);
            this.cmbPattern.Name = "cmbPattern";
            this.cmbPattern.Size = new System.Drawing.Size(563, 20);
            this.cmbPattern.TabIndex = 1;
            this.cmbPattern.TextChanged += new System.EventHandler(this.cmbPattern_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(12, 426);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 22);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnEdit.Location = new System.Drawing.Point(633, 7);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 22);
            this.btnEdit.TabIndex = 2;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.Enabled = false;
            // 
            // FormSpecHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(720, 461);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbPattern);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbSymbolSegment);
            this.Controls.Add(this.gbPropertyName);
            this.Name = "FormSpecHolder";
            this.Text = "スペックホルダ設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSpecHolder_FormClosing);
            this.FormClosed += new FormClosedEventHandler(FormSpecHolder_FormClosed);
            this.gbPropertyName.ResumeLayout(false);
            this.gbSymbolSegment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAttribute)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
