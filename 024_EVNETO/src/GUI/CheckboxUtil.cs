/*
 * Moves checkboxes so each sits over the header of a DataGridView column. A form exposes its
 * checkbox-to-column map through IUseCheckboxAsCheckColumnHeader, and the helper shifts every
 * mapped checkbox sideways onto its column.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    public interface IUseCheckboxAsCheckColumnHeader
    {
        /// <summary>
        /// CheckBox→列の対応リスト
        /// KeyValuePair.Key :列ヘッダに配置するCheckBox
        /// KeyValuePair.Value :対応する列
        /// </summary>
        Dictionary<CheckBox, DataGridViewColumn> ColumnsMap { get; set; }
    }
    public static class UseCheckboxAsCheckColumnHeaderHelper
    {
        /// <summary>
        /// 列ヘッダ部のチェックボックスの位置調整
        /// </summary>
        public static void AlignCheckboxPosition(IUseCheckboxAsCheckColumnHeader form, DataGridView headerGrid, int widthAdjust)
        {
            foreach (KeyValuePair<CheckBox, DataGridViewColumn> pair in form.ColumnsMap)
            {
                // Only X changes: it becomes the column's displayed left edge plus widthAdjust, so
                // a left edge of 120 with an adjust of 8 gives X = 128. Y keeps its current value.
                pair.Key.Location = new System.Drawing.Point(headerGrid.GetColumnDisplayRectangle(pair.Value.Index, true).Left + widthAdjust, pair.Key.Location.Y);
            }
        }
    }
}
