/*
 * Runs a cross-reference query on the current work database and resolves each result row's page
 * and X/Y position to an address. It fills the grid with one row per run of consecutive result
 * rows that share a signal code. Departure-flagged addresses go in the second column and the rest
 * in the third. Double-clicking a row stores its code in SignalCode and closes the form with
 * DialogResult.OK, while the cancel button closes it with Cancel. Column sorting goes through a
 * natural-order comparison.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EVNETO.Common;
using EVNETO.Common.Utility;
using EVNETO.Common.SQLite;
using EVNETO.PageObject;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    /// <summary>
    /// 渡り線リファレンスフォーム
    /// </summary>
    public partial class FormWatari : FormBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormWatari()
        {
            InitializeComponent();

            // コードリファレンス検索
            DataTable dtWatari = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Execute(SQLCreater.WatariXref());
            EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("呼び合いコード検索 : count={0}", dtWatari.Rows.Count);

            // With no result rows the grid stays empty, and returning here also keeps the Rows[0]
            // read below from running on an empty table.
            if (dtWatari.Rows.Count == 0)
            {
                return;
            }

            AddressAreaTableData addressData = new AddressAreaTableData(EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);

            // Seeding with the first row's code means the first iteration sees no code change, so
            // no empty group is flushed before any address is collected.
            string oldSignalCode = dtWatari.Rows[0]["SignalCode"].ToString();
            string newSignalCode = oldSignalCode;
            string toAddress;
            string inAddress = "";
            string outAddress = "";
            // レコードループ
            for (int i = 0; i < dtWatari.Rows.Count; i++)
            {
                long pageNodeId = dtWatari.Rows[i].Field<long>("PageNodeID");
                double px = dtWatari.Rows[i].Field<double>("X");
                double py = dtWatari.Rows[i].Field<double>("Y");

                toAddress = addressData.QueryAddress(px, py, pageNodeId);
                newSignalCode = dtWatari.Rows[i]["SignalCode"].ToString();
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("呼び合いコード : code={0}, address={1}", newSignalCode, toAddress);

                // 一行単位でgridに行を追加
                if (oldSignalCode != newSignalCode)
                {
                    EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("行追加 : code={0}, arrival={1}, departure={2}", oldSignalCode, inAddress, outAddress);
                    // A group is flushed only when the code changes, so rows merge only when they
                    // are adjacent. For rows A(dep X), A(arr Y), A(dep Z), B(arr W), row A is
                    // added here with "X, Z" and "Y" when B is read.
                    gridWatari.Rows.Add(oldSignalCode, inAddress, outAddress);
                    inAddress = "";
                    outAddress = "";
                    oldSignalCode = newSignalCode;
                }


                // 発側を設定
                if (int.Parse(dtWatari.Rows[i]["IsDeparture"].ToString()) == 1)
                {
                    // The first address is taken as is and later ones are joined with ", ", so the
                    // list never starts with a separator.
                    if (inAddress.Length == 0)
                    {
                        inAddress += toAddress;
                    }
                    else
                    {
                        inAddress = $"{inAddress}, {toAddress}";
                    }
                }
                // 着側を設定
                else
                {
                    if (outAddress.Length == 0)
                    {
                        outAddress += toAddress;
                    }
                    else
                    {
                        outAddress = $"{outAddress}, {toAddress}";
                    }
                }

            }

            // 最終行の行追加
            if (!(string.IsNullOrEmpty(inAddress) && string.IsNullOrEmpty(outAddress)))
            {
                // The last group never meets a code change, so it is added after the loop unless
                // both its address lists are empty. In the example above, B is added here with ""
                // and "W".
                EVNETOApp.SystemManager.Instance.LOGGER.DebugFormat("行追加（最終行） : code={0}, arrival={1}, departure={2}", oldSignalCode, inAddress, outAddress);
                gridWatari.Rows.Add(oldSignalCode, inAddress, outAddress);
            }
        }

        /// <summary>
        /// 選択された呼び合いコード
        /// </summary>
        public string SignalCode { get; set; }


        /// <summary>
        /// gridWatariのセルをダブルクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridWatari_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row double-clicks have a negative RowIndex and are ignored, as are clicks
            // made while no row is selected.
            if (e.RowIndex < 0 || gridWatari.SelectedRows.Count == 0)
            {
                return;
            }
            this.SignalCode = gridWatari["ColumnCode", gridWatari.SelectedRows[0].Index].Value.ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// gridWatariの列をソート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridWatari_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Passes the event arguments by reference to the shared natural comparison, which
            // decides the sort order of the two cells.
            ControlUtility.NaturalSortCompare(ref e);
        }


    }
}
