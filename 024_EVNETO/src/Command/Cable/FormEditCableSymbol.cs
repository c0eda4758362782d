/*
 * A dialog for reviewing and editing a cable symbol's attributes in a grid. The constructor sorts
 * the given fields with AttributeKeyDisplayOrder and binds them to the grid, so grid edits land on
 * those same field objects. It also keeps, per tag, a field built from each original. The catalog
 * button opens FormCatalog seeded from the MAKER, FAMILY and CATALOGNO rows. On OK it writes
 * matching catalog values into the value column and records CatalogAttributes and Options. After
 * the dialog closes, GetModifiedDataItems hands back every bound field keyed by tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EVNETO.Catalog;
using EVNETO.Common.Attribute;
using EVNETO.Common.EVNETOApp;
using EVNETO.GUI;

namespace EVNETO.Command.Cable
{
    public partial class FormEditCableSymbol : FormBase
    {
        private IList<AttributeField> dataItems;
        /// <summary>
        /// Keyed by Tag, so a duplicate tag in the constructor's input throws from Dictionary.Add.
        /// </summary>
        private IDictionary<string, AttributeField> originalValues;
        public CatalogItemAttribute Options;

        /// <summary>
        /// コンストラクター
        /// </summary>
        public FormEditCableSymbol()
        {
            InitializeComponent();
        }

        /// <param name="opt">採用したカタログ</param>
        public FormEditCableSymbol(IList<AttributeField> items, CatalogItemAttribute opt = null)
            : this()
        {
            // Example: tags TERMINAL, MAKER, ZZZ, AAA sort to MAKER (3), TERMINAL (9), then AAA
            // and ZZZ. The last two both get int.MaxValue, so they fall back to tag order.
            var sortedItems = new List<AttributeField>();
            originalValues = new Dictionary<string, AttributeField>();
            foreach (var item in items)
            {
                sortedItems.Add(item);
                // 保存されていたデータと比較するためにコピーも保存しとく
                originalValues.Add(item.Tag, new AttributeField(item));
            }
            // ケーブルの属性順で表示するように整列
            sortedItems.Sort(AttributeKeyDisplayOrder);
            this.dataItems = sortedItems;
            // The grid edits the bound objects in place, so dataItems reflects the user's changes
            // without any copy-back step.
            this.attributeSettingBindingSource.DataSource = this.dataItems;
            // Null leaves the catalog dialog opening on the "JIS" group.
            this.Options = opt;
        }

        public Dictionary<string, string> CatalogAttributes { get; set; }

        /// <summary>
        /// Returns all items, changed or not. Like the constructor, this throws on a duplicate tag.
        /// </summary>
        public IDictionary<string, AttributeField> GetModifiedDataItems()
        {
            // すべてのアイテムを返す
            var result = new Dictionary<string, AttributeField>();
            foreach (var item in this.dataItems)
            {
                result.Add(item.Tag, item);
            }
            return result;
        }
        #region ボタンイベント処理
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCatalog_Click(object sender, EventArgs e)
        {
            // カタログリンクのボタンを押したらカタログを表示する
            // 自身の属性からメーカー、品種名、カタログ番号を初期値に設定する
            using (var dlg = new FormCatalog(this.Options == null || string.IsNullOrEmpty(this.Options.Group) ? "JIS" : this.Options.Group))
            {
                dlg.IsSelectMode = true;
                // Seeds the catalog search from the current value column, which may already hold
                // unsaved edits. The hidden tag column still holds each row's tag.
                foreach (DataGridViewRow row in gridAtt.Rows)
                {
                    if (GetCell(row, ClmTag.Name).Equals("MAKER"))
                        dlg.InitialMaker = GetCell(row, ClmTextString.Name);
                    if (GetCell(row, ClmTag.Name).Equals("FAMILY"))
                        dlg.InitialFamily = GetCell(row, ClmTextString.Name);
                    if (GetCell(row, ClmTag.Name).Equals("CATALOGNO"))
                        dlg.InitialCatalogNo = GetCell(row, ClmTextString.Name);
                }
                // On cancel the grid, CatalogAttributes and Options stay as they were.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (dlg.SelectedCatalogRecord != null)
                {
                    var newAttributes = dlg.SelectedCatalogRecord.AttributeList();
                    // Only rows whose tag matches a catalog key are overwritten. Catalog keys with
                    // no matching row are ignored, and unmatched rows keep their values.
                    foreach (DataGridViewRow row in this.gridAtt.Rows)
                    {
                        var tag = GetCell(row, ClmTag.Name);
                        foreach (var pair in newAttributes)
                        {
                            // 大文字小文字を区別しない比較
                            if (string.Compare(pair.Key, tag, true) == 0)
                            {
                                SetCell(row, ClmTextString.Name, pair.Value);
                            }
                        }
                    }
                    // Stored even when no row matched, so the caller gets the full catalog
                    // attribute list.
                    this.CatalogAttributes = newAttributes;
                    // 採用したカタログをセット
                    this.Options = dlg.GetSelectedCatalogItem();
                }
            }
        }

        private void gridAtt_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // DataGridViewのDataBoundItemにデータベースから取得したデータの型と合わなければエラーになる
            SystemManager.Instance.LOGGER.ErrorFormat("グリッドデータエラー : message={0}, exception={1}, context={2}", e.ToString(), e.Exception, e.Context);
        }
        private void gridAtt_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // コンボボックスが編集状態になったらドロップダウンで開いてリスト表示させる
            DataGridViewColumn col = gridAtt.Columns[e.ColumnIndex];
            if (col is DataGridViewComboBoxColumn)
            {
                //「F4」キーを送るとドロップダウンが開く
                SendKeys.Send("{F4}");
            }
        }

        private void chkAllAtt_CheckedChanged(object sender, EventArgs e)
        {
            // すべての表示チェックを合わせる
            foreach (DataGridViewRow row in this.gridAtt.Rows)
            {
                // Forces every row's display flag to the header checkbox state, discarding
                // individual choices.
                SetCell(row, ClmIsDisplay.Name, chkAllAtt.Checked);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
