/*
 * Lists the exported data folders found under a chosen root folder, shows a transfer state for
 * each, and deletes them on request. OnLoad creates the NTBridgeApi, restores the last stored
 * folder and fills the list; changing the folder text refills it, and OnClosed disposes the API.
 * UpdateExportFileList reads each entry through the API cursor into _bindList, which the grid
 * shows. Deleting, whether by the trash cell or by the remove button, goes through RemoveFileData,
 * and sorting rebuilds _bindList in a new order. Grid row indexes are used directly as _bindList
 * indexes, so the list and the grid must keep the same order.
 */
using GARTEBEX.Data.Converter.Dorsatra;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controls;
using NTBridgeLib = GARTEBEX.Data.Converter.Dorsatra.NTBridgeLib;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    /// <summary>
    /// 受発注ファイル管理ダイアログ クラス
    /// </summary>
    public partial class ManageDorsatraFileDialog : Form
    {
        #region private members...

        /// <summary>
        /// Replaces the designer's BindingSource as the grid's data source in OnLoad. Because the
        /// grid shows rows in this list's order, a row index is also an index into this list.
        /// </summary>
        private readonly BindingList<ExportedDorsatraData> _bindList =
            new BindingList<ExportedDorsatraData>();

        /// <summary>
        /// コマンドオブジェクト
        /// </summary>
        CommandBaseJapan _command;

        /// <summary>
        /// DorsatraL 連携 API クラス
        /// </summary>
        NTBridgeApi _api;

        /// <summary>
        /// 日付項目ソート時の昇降指示ワーク
        /// </summary>
        bool _isDateAsc;

        /// <summary>
        /// 重複検知フラグ
        /// </summary>
        bool _isFlowding;

        #endregion...

        #region コンストラクタ・初期化...

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="command">実行コマンド</param>
        public ManageDorsatraFileDialog(CommandBaseJapan command)
        {
            // 受発注ファイル管理ダイアログ表示時、最初の項目はクリックによる昇降ソート
            _isDateAsc = true;

            // Called before _command is stored; the designer code builds the controls and hooks up
            // the event handlers.
            InitializeComponent();

            _command = command;
        }

        #endregion...

        #region イベント処理...

        /// <summary>
        /// ダイアログ初期化時処理
        /// </summary>
        /// <param name="e">イベント引き数</param>
        protected override void OnLoad(EventArgs e)
        {
            string currentRootFolder;

            // The base call comes first so the Load event still fires. The design-mode check then
            // leaves _api null, which OnClosed allows for.
            base.OnLoad(e);

            if (DesignMode) //デザイン時はここまで
            {
                return;
            }

            // UpdateExportFileList and the other handlers use this instance, so it has to exist
            // before the first list refill.
            _api = new NTBridgeApi();

            // 最後にユーザーが指定したフォルダパスをレジストリから取得し、テキストボックスに保存
            _api.GetStoredCurrentRootFolder(out currentRootFolder);

            // テキストボックス変更による一覧更新を抑止する
            _isFlowding = true;

            // The columns find their values by DataPropertyName on ExportedDorsatraData, so only
            // the source object changes here, not the columns.
            _data.DataSource = _bindList;
            _colDelete.DefaultCellStyle.NullValue = null;

            // テキストボックスにフォルダパスを設定する
            // 一番最初の表示では、その時点のフォルダパスを表示する
            _browseFile.Text = currentRootFolder;
            // Filled explicitly here because _isFlowding made the TextChanged handler skip the
            // refill that setting Text would otherwise trigger.
            UpdateExportFileList(currentRootFolder);

            // デザイン時はエラーメッセージが出るため回避
            if (!DesignMode)
            {
                _helpProvider.SetShowHelp(this, true);

                if (_command != null)
                    _helpProvider.SetCustomHelpShower(this, _command.CustomHelpShower);
            }

            // Any text change from here on refills the list and may store the folder.
            _isFlowding = false;
        }

        protected override void OnClosed(EventArgs e)
        {
            // _api stays null when the form loads in design mode, and it is nulled after
            // disposing, so a second close does not dispose it twice.
            if (_api != null)
            {
                _api.Dispose();
                _api = null;
            }

            base.OnClosed(e);
        }

        #endregion...

        #region 非公開メソッド...

        /// <summary>
        /// 受発注ファイルリストを更新する
        /// </summary>
        /// <param name="path">ファイル格納ルートフォルダ</param>
        private void UpdateExportFileList(string path)
        {
            // Set by NextData on each pass and used as the key for GetData and for the new row.
            string findPath = null;
            // The rows are rebuilt from scratch, so entries already deleted on disk or under a
            // different folder do not linger.
            _data.SuspendLayout();  //一時的に非表示 非表示でデータグリッドの更新を行わないと、1件ごとに描画処理が走り件数が増えると表示が遅くなる
            
            //リストのクリア
            _bindList.Clear();

            // ファイル一覧の取得
            if (_api.GetDataList(path))
            {
                // 取得したファイル一覧のデータが存在するならば、最初の位置に先頭を合わせる
                if (_api.TopData())
                {
                    // The API is used as a cursor: GetDataList loads the folder, TopData moves to
                    // the first entry, and NextData returns one path per call until it returns
                    // false. Entries whose GetData fails are skipped without a row.
                    while (_api.NextData(out findPath))
                    {
                        // 最初に、授受データのパス名を取得して、必要な情報を格納した ExportedDorsatraData クラスインスタンスを生成しリストに格納する
                        if (_api.GetData(findPath))
                        {
                            ExportedDorsatraData findData;
                            NTBridgeLib.CooperationProjectData projectData;
                            NTBridgeLib.CooperationGenericData genericData;

                            // GetProjectData, GetGenericData and the Top*Data checks below all
                            // read the record that GetData just loaded. If GetGenericData fails,
                            // genericData is still an empty instance, so the date checks read its
                            // default values rather than null.
                            findData = new ExportedDorsatraData(findPath);
                            if (_api.GetProjectData((projectData = new NTBridgeLib.CooperationProjectData())))
                                findData.ProjectName = projectData.Name;
                            if (_api.GetGenericData((genericData = new NTBridgeLib.CooperationGenericData())))
                            {
                                findData.ExportedDate = genericData.SendDate;
                                findData.Description = genericData.Description;
                            }

                            // Each of the seven data kinds present in the entry adds one to
                            // countOfSender and adds its FileType to the row. When its matching
                            // expand date is filled in, it also adds one to countOfSended.
                            int countOfSender = 0;    // 転送しているファイル数のカウント
                            int countOfSended = 0;    // 転送済みのファイル数のカウント

                            //送信データ中の成果物の種別をExportedDorsatraDataクラスの[公開場所]に１つづつ格納して行く
                            //すべての成果物を転送 または 転送済みかを判定するために
                            //送信と送信日時の有無件数を取得する

                            if (_api.TopCadData())
                            {
                                ++countOfSender;    // 転送ファイル数のカウント
                                if (!string.IsNullOrEmpty(genericData.CadDataExpandDate))
                                    ++countOfSended; // すでに転送しているファイル数のカウント

                                findData.AddType(FileType.CAD);
                            }

                            if (_api.TopRoadData())
                            {
                                ++countOfSender;    // 転送ファイル数のカウント
                                if (!string.IsNullOrEmpty(genericData.RoadDataExpandDate))
                                    ++countOfSended; // すでに転送しているファイル数のカウント

                                findData.AddType(FileType.Road);
                            }

                            if (_api.TopSurfaceData())
                            {
                                ++countOfSender;    // 転送ファイル数のカウント
                                if (!string.IsNullOrEmpty(genericData.SurfaceDataExpandDate))
                                    ++countOfSended; // すでに転送しているファイル数のカウント

                                findData.AddType(FileType.Surface);
                            }

                            if (_api.TopPointData())
                            {
                                ++countOfSender;    // 転送ファイル数のカウント
                                if (!string.IsNullOrEmpty(genericData.PointDataExpandDate))
                                    ++countOfSended; // すでに転送しているファイル数のカウント

                                findData.AddType(FileType.Point);
                            }

                            if (_api.TopPointCloudData())
                            {
                                ++countOfSender;    // 転送ファイル数のカウント
                                if (!string.IsNullOrEmpty(genericData.PointCloudDataExpandDate))
                                    ++countOfSended; // すでに転送しているファイル数のカウント

                                findData.AddType(FileType.PointCloud);
                            }

                            if (_api.TopImageData())
                            {
                                ++countOfSender;    // 転送ファイル数のカウント
                                if (!string.IsNullOrEmpty(genericData.ImageDataExpandDate))
                                    ++countOfSended; // すでに転送しているファイル数のカウント

                                findData.AddType(FileType.Image);
                            }

                            if (_api.TopCommonFileData())
                            {
                                ++countOfSender;    // 転送ファイル数のカウント
                                if (!string.IsNullOrEmpty(genericData.CommonFileDataExpandDate))
                                    ++countOfSended; // すでに転送しているファイル数のカウント

                                findData.AddType(FileType.Other);
                            }

                            // For example, CAD, Road and Image present with only the CAD date set
                            // gives 3 and 1, which is Continuing; 3 and 0 gives Standby; 3 and 3
                            // gives TransferCompleted. An entry with no data kinds gives 0 and 0,
                            // which falls into this branch, not Continuing.
                            if (countOfSender == countOfSended)
                            {
                                findData.State = ProcessingState.TransferCompleted; //転送完了
                            }
                            else if (countOfSended != 0)
                            {
                                //継続中
                                //EXPORT対象ファイルが0件の場合はCADデータ載面データ等の存在チェックも全てfalseとなり、
                                //"継続中"のステータスとなる問題があること
                                //や旨を受けて、EXPORT対象ファイルが1件もない場合は継続中とはステータスを判定しないように修正
                                findData.State = ProcessingState.Continuing;
                            }
                            else
                            {
                                findData.State = ProcessingState.Standby;   //未送信
                            }

                            this._bindList.Add(findData);
                        }
                    }
                }
            }
            // Done after every entry is read, so the remove button reflects the new list even when
            // GetDataList finds nothing.
            _data.ResumeLayout();
            UpdateRemoveBtn();
        }

        /// <summary>
        /// 閉じるボタンが押されたとき
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引き数</param>
        private void _btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 削除ボタンが押されたとき
        /// ダイアログの並び順に依存して処理を行っている箇所が複数ある為、
        /// 次のダイアログ起動時に並び順が初期化されるなら
        /// (クリックによる昇降ソートを行っていないなら)、以下のロジックも無意味になる。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引き数</param>
        private void _data_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored here; sorting for them is
            // handled in _data_ColumnHeaderMouseClick.
            int i = e.RowIndex;
            if (i < 0 || i > _bindList.Count)
            {
                return;
            }
            // Compares the clicked column index against the trash column's display position, so
            // clicks in any other cell do nothing.
            if (e.ColumnIndex != _colDelete.DisplayIndex)
            {
                return;
            }
            //ゴミ箱クリック
            if (!RemoveAllComfirm())
            {
                return;
            }
            // The clicked row comes first, and every other selected row is added without repeating
            // it. All items are collected before any removal, because RemoveFileData shrinks
            // _bindList and would shift the indexes of the rows still to be read.
            var list = new List<ExportedDorsatraData>();
            list.Add(_bindList[i]);
            foreach (DataGridViewRow item in _data.SelectedRows)
            {
                if (item.Index != i)
                {
                    list.Add(_bindList[item.Index]);
                }
            }
            foreach (var dos in list)
            {
                // A failed removal shows its error and leaves that row, and the loop continues
                // with the remaining items.
                RemoveFileData(dos);
            }
            // 0選択解除の時、最後の行を選択状態にする
            if (_data.SelectedRows.Count == 0 && _data.RowCount != 0)
            {
                // Selects the last remaining row after a deletion leaves no row selected.
                _data.Rows[_data.RowCount - 1].Selected = true;
            }
            UpdateRemoveBtn();
        }

        /// <summary>
        /// 全受発注削除ボタンが押されたとき
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引き数</param>
        private void _btnRemoveFiles_Click(object sender, EventArgs e)
        {
            // Only TransferCompleted entries are picked, regardless of the grid selection, and the
            // list is copied first so removing items does not change the sequence being looped
            // over.
            var list = _bindList.Where(x => x.State == ProcessingState.TransferCompleted).ToList();
            // 転送完了でなければ削除しない
            if (list.Count == 0)
            {
                // When nothing qualifies, the method returns before the confirmation question is
                // shown.
                return;
            }
            if (!RemoveAllComfirm())
            {
                return;
            }
            foreach (var item in list)
            {
                RemoveFileData(item);
            }
            UpdateRemoveBtn();
        }

        /// <summary>
        /// 削除前の確認
        /// </summary>
        /// <returns></returns>
        private bool RemoveAllComfirm()
        {
            //「受発注ファイルを削除しますか？
            //  事前にバックアップを行うことをお奨めします。」
            //  のメッセージを表示して、削除するか選択する
            var result = VceMessageBox.ShowQuestionOKCancel
                (this, StrongTypedStringTable.ManageDorsatraFileDialog_ConfirmDelete);
            // Any answer other than OK, including closing the message box, counts as no.
            return result == DialogResult.OK;
        }

        /// <summary>
        /// フォルダテキストボックス変更時
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引き数</param>
        private void _browseFile_TextChanged(object sender, EventArgs e)
        {
            // Blocks refills while OnLoad sets the text and stops the handler from running again
            // inside itself.
            if (_isFlowding)
            {
                return;
            }
            _isFlowding = true;

            // 現在ダイアログに表示されているフォルダをテキストボックスから取得
            string currentRootFolder = _browseFile.Text;

            if (System.IO.Directory.Exists(currentRootFolder))
            {   //フォルダが存在する場合レジストリにパスを格納する
                // Only an existing folder is stored for the next opening. The list is refilled
                // either way, so a folder path that does not exist refills the list with whatever
                // GetDataList reports for it.
                _api.StoreCurrentRootFolder(currentRootFolder);
            }
            UpdateExportFileList(currentRootFolder);  //リスト更新

            _isFlowding = false;
        }

        /// <summary>
        /// 一つのフォルダを削除
        /// </summary>
        /// <param name="item"></param>
        private bool RemoveFileData(ExportedDorsatraData item)
        {
            // 受発注ファイルを格納しーてるフォルダーを削除する
            if (_api.RemoveData(item.GetPath()))
            {    // 受発注ファイルリストにを格納してるリストを削除する
                // The row leaves the list only when the API reports that it removed the data. If
                // removal fails, the API's last error message is shown and the row stays.
                _bindList.Remove(item);
                return true;
            }
            // 受発注ファイルが格納されてないとき
            VceMessageBox.ShowError(_api.GetLastErrorMessage());
            return false;
        }

        private void UpdateRemoveBtn()
        {
            // The button is enabled when at least one row is TransferCompleted, because those are
            // the only rows it removes.
            _btnRemoveFiles.Enabled = _bindList.Any(x => x.State == ProcessingState.TransferCompleted);
        }

        /// <summary>
        /// ファイル管理データグリッドヘッダ列のクリック時処理
        /// ソートを行う。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _data_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Picks the key for the clicked column; the trash column and any other index return
            // without sorting. Project names use NaturalSortText, while the other columns compare
            // their values directly.
            Func<ExportedDorsatraData, IComparable> getSortItem = null;
            int index = e.ColumnIndex;
            if (index == _colName.DisplayIndex)
            {
                getSortItem = (x) => new NaturalSortText(x.ProjectName);
            }
            else if (index == _colState.DisplayIndex)
            {
                getSortItem = (x) => x.State;
            }
            else if (index == _colFormat.DisplayIndex)
            {
                getSortItem = (x) => x.Type;
            }
            else if (index == _colPublishDate.DisplayIndex)
            {
                getSortItem = (x) => x.ExportedDate;
            }
            else if (index == _colDescription.DisplayIndex)
            {
                getSortItem = (x) => x.Description;
            }
            else
            {
                return;
            }
            _data.SuspendLayout(); //データグリッド表示部の非表示
            var list = _bindList.ToList();
            // One flag is shared by all columns and flips after every sort. The first header click
            // after opening sorts descending and the next one ascending, even if the second click
            // is on a different column.
            if (_isDateAsc)     //グリッド開き初期時は常に降順ででるじゅんばん変更を降順にさせたくないため
            {   //固定値だと日付の初期データが表示された時点では降順
                list = list.OrderByDescending(getSortItem).ToList();
            }
            else
            {   //固定値だと日付をクリックしたときはソートがなされて降順
                list = list.OrderBy(getSortItem).ToList();
            }
            _isDateAsc = !_isDateAsc;
            // Refilling the same BindingList keeps the grid bound to it, so after a sort, row
            // indexes still match list indexes for the delete handler.
            _bindList.Clear();
            foreach (var item in list)
            {
                _bindList.Add(item);
            }
            _data.ResumeLayout(); //データグリッド表示部再表示
        }

        #endregion...
    }
}
