/*
 * Adapts the shared settings form to a single page node. LoadForm fills the controls from the
 * PageNode given to the constructor. GetFormSetting validates the entered values and writes them
 * back into that same node. SetFormSetting copies values from an existing page, named in the form,
 * into the controls, and GetExistList binds the list of existing pages whose selected text it
 * reads. While loading, the page's drawing database (a copy file, the drawing on disk, or the
 * active document's database) is opened only to read whether it uses actual scale, and a frame
 * template path is read from and moved within per-user settings keyed by the form's type name.
 */
using EVNETO;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.ProjectObject;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.GUI
{
    /// <summary>
    /// Page図面設定時のフォーム設定を行います。
    /// </summary>
    public class PageSetting : BaseSetting
    {
        /// <summary>
        /// Shared by load and save: LoadForm reads it and also sets LastScaleRatio and
        /// ZuwakuFullPath on it, and GetFormSetting overwrites its fields in place.
        /// </summary>
        public PageNode pageNode { get; set; }

        /// <summary>
        /// tail is appended to the typed page name in GetFormSetting before validation and storage;
        /// an empty tail leaves the name as entered.
        /// </summary>
        public PageSetting(PageNode node, FormSetting.ExecMode inMode, string tail = "")
        {
            this.pageNode = node;

            this.execMode = inMode;
            this.tail = tail;
        }

        public override void LoadForm(FormSetting form)
        {
            // フォーム本体
            form.Text = "ページ設定";

            // Controls that do not apply to pages are disabled; numPageNo is shown but read-only,
            // so GetFormSetting writes back the number loaded from the node.
            form.usrCtrlSenban.UnVisibleCoutup();
            form.groupBoxLoc.Enabled = false;
            form.groupBoxWireStyle.Enabled = false;
            form.groupBoxChohyo.Enabled = false;
            form.numPageNo.Enabled = false;

            // 地区名
            form.lstLoc.DisplayMember = "LocationNo";
            // Binds the location list from the current work database; the page's own location is
            // shown separately in txtLoc below.
            form.lstLoc.DataSource = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentWorkDB.Execute(SQLCreater.LocationList(-1));

            // ページ名
            form.txtPageName.Text = pageNode.Name;

            // スケール
            form.numScale1.Value = (decimal)pageNode.ScaleNumerator;
            form.numScale2.Value = (decimal)pageNode.ScaleDenominator;

            // ページ番号
            form.numPageNo.Value = (decimal)pageNode.PageNumber;

            // 乗率を保存
            if (!MathUtility.IsEqualReal(pageNode.ScaleDenominator, 0.0, 0.0001)) {

                pageNode.LastScaleRatio = pageNode.ScaleNumerator / pageNode.ScaleDenominator;
            }

            // 説明
            form.txtPageDiscript.Text = pageNode.Description;
            // 地区名
            form.txtLoc.Text = pageNode.Location;

            // 図面の属性
            form.usrCtlPageAtt.AttributeLoad("PAGE", pageNode.Info, pageNode.Info.BaseID);

            // ページ種類
            form.cmbPageKind.DataSource = EVNETOApp.SystemManager.Instance.MasterDB.Execute(SQLCreater.DrawingKindList());


            // An empty page name skips reading any drawing and leaves the form's auto-scale
            // setting as it is.
            if (pageNode.Name != "") {
                // -- コピー取得対象DWGを確定 --

                PageNode tgtPageNode = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetNodeFromName(NodeId.NodeObjectType.Page, pageNode.DwgPath.Substring(0, pageNode.DwgPath.Length - 4), "", true)
                    as PageNode;

                // The target node is looked up by DwgPath minus its last four characters, e.g.
                // "A\P1.dwg" gives "A\P1"; the active document is fetched to compare its page with
                // that target.
                Itjp.Ijcad.ApplicationServices.Document tgtDoc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;

                // A fresh, unread database is created up front; ownDb records whether this method
                // must dispose it, because a database borrowed from the active document must stay
                // with that document.
                Itjp.Ijcad.DatabaseServices.Database db = new Itjp.Ijcad.DatabaseServices.Database(false, true);
                bool ownDb = true;

                // モード判定
                if (File.Exists(pageNode.copyPath)) {
                    // コピー優先モード
                    // コピー先にファイルが有る場合

                    db.ReadDwgFile(pageNode.copyPath, FileShare.Read, false, null);

                } else {
                    // With no current page (run from the command prompt), or when the active
                    // document belongs to another drawing, the target drawing is read from disk;
                    // only when the active document is the target is its live database used.
                    if (EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage() == null) {
                        // インスペクト中(コマンドプロンプト実行時)
                        db.ReadDwgFile(tgtPageNode.GetDwgFullPath(), FileShare.Read, false, null);

                    } else if (EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(tgtDoc).GetDwgFullPath()
                        != tgtPageNode.GetDwgFullPath()) {

                        // ダイアログ実行時(手動アクティブ切り替え操作)
                        db.ReadDwgFile(tgtPageNode.GetDwgFullPath(), FileShare.Read, false, null);
                    } else {
                        // The unused fresh database is released before switching to the document's
                        // database, which this method does not own.
                        db.Dispose();
                        db = tgtDoc.Database;
                        ownDb = false;
                    }
                }
                // --- END コピー取得対象DWGを確定

                // 図面の縮尺表示
                using (Itjp.Ijcad.DatabaseServices.Transaction tr = db.TransactionManager.StartTransaction()) {

                    // The check is set to the negation of IsActualScale, so a drawing at actual
                    // scale turns auto-scale off; the transaction only reads and is then
                    // committed.
                    form.SetAutoScaleValue(!DwgInfoUtils.IsActualScale(tr, db));
                    tr.Commit();
                }

                // Only databases read from a file are disposed here.
                if (ownDb) {
                    db.Dispose();
                }
            }

            // -1 means no kind is set, so the combo keeps the selection it got from the data
            // binding.
            if (pageNode.KindID != -1) {
                form.cmbPageKind.SelectedValue = pageNode.KindID;
            }

            // 図枠(図面テンプレート)
            if (execMode == FormSetting.ExecMode.New) {

                UserIO userIO = new UserIO();

                string zuwakuPath = pageNode.ZuwakuPath;

                // For a new page, the node's frame path is kept only if it names an existing file;
                // otherwise the path last saved under the form's type name in user settings is
                // used, or empty if none.
                if (string.IsNullOrWhiteSpace(zuwakuPath) || (!File.Exists(zuwakuPath))) {
                    zuwakuPath = userIO.GetValue(form.GetType().FullName, form.txtZuwaku.Name, "");
                }

                form.txtZuwaku.Text = zuwakuPath;



                // If still empty, a value stored under the old section name (".GUI." replaced by
                // ".Form.") is moved: it is read, the old section is written with a null key and
                // value, and the value is saved under the current section where the lookup above
                // finds it next time.
                if (string.IsNullOrEmpty(form.txtZuwaku.Text)) {
                    // 旧セクション(".GUI."→".Form.")に保存されていた値を取得

                    string FormString = form.GetType().FullName.Replace(".GUI.", ".Form.");

                    if (userIO.GetSectionList().Contains(FormString)) {

                        form.txtZuwaku.Text = userIO.GetValue(FormString, form.txtZuwaku.Name, "");

                        // 空白で登録
                        userIO.SetValue(FormString, null, null);

                        // 図枠パスの保存先を、現在のセクションに書き換える
                        userIO.SetValue(form.GetType().FullName, form.txtZuwaku.Name, form.txtZuwaku.Text);
                    }
                }
            } else {
                // Outside new mode only the file name without extension is shown, so
                // ZuwakuFullPath keeps the full path that the text box no longer holds.
                form.txtZuwaku.Text = Path.GetFileNameWithoutExtension(this.pageNode.ZuwakuPath);
                pageNode.ZuwakuFullPath = this.pageNode.ZuwakuPath;
            }

            // 通番
            form.usrCtrlSenban.SetFormItem(pageNode.StyleLineNumber);

            // 編集時に表示しないコントロール
            if (execMode == FormSetting.ExecMode.Edit) {
                // In edit mode the name and frame cannot change; GetFormSetting skips the frame
                // check because txtZuwaku is then disabled.
                form.txtZuwaku.Enabled = false;
                form.btnZuwaku.Enabled = false;
                form.txtPageName.Enabled = false;
                form.btnZuwaku.Visible = false;
            }

            // ページスタイルタブ設定
            SetStyleTab(form, pageNode);

            // xrefは使えないので操作できないようにする
            form.groupBoxXref.Enabled = false;

            // 接続子(WJ)
            form.groupConPt.Enabled = false;

            // ケーブルターミナル(CT)
            form.groupBoxCableTerminal.Enabled = false;

            // ケーブルリスト
            form.groupBoxCableList.Enabled = false;

            // 接点表のベース設定ファイル名 
            form.txtBaseSettenFileName.Text = pageNode.StyleContactTable.DefaultFile;

            // 接点表の行間と列間
            form.numDistX.Value = decimal.Parse(pageNode.StyleContactTable.SpaceX.ToString());
            // Both spacings go from double to decimal through their string form; the NumericUpDown
            // Value setter throws if the result lies outside the control's Minimum and Maximum.
            form.numDistY.Value = decimal.Parse(pageNode.StyleContactTable.SpaceY.ToString());

            // 端子台アドレスは使用しない

            form.groupContactTableAddress.Enabled = false;

            // その他シンボル
            SetStyleSymbol(form, pageNode);

            // マスターフォームの余計なタブ2つ削除 
            form.tabControl.TabPages.RemoveAt(1);
            // Index 1 is removed before index 0 so that both of the first two tabs go; removing 0
            // first would shift the second tab down and remove the third instead.
            form.tabControl.TabPages.RemoveAt(0);

            // フォーカスをページ名にする
            form.txtPageName.Focus();
        }

        // フォーム設定
        public override bool GetFormSetting(FormSetting form)
        {
            //①入力チェック
            string pageName = form.txtPageName.Text;
            // The tail is appended before validation, so CheckInputPage and the stored name both
            // see the full name, e.g. "P1" with tail "_A" becomes "P1_A".
            if (!this.tail.Equals(string.Empty)) {
                pageName = pageName + this.tail;
            }

            // The name is checked against the node's parent; on failure nothing in the node has
            // been changed yet.
            if (!StringUtils.CheckInputPage(pageName, execMode, pageNode.Id.Parent, null, false, false)) {
                return false;
            }

            string path;

            // The frame file is read only when the box is visible, enabled and not empty; Read
            // returning null signals failure, and its out value then holds the message shown.
            if (form.txtZuwaku.Visible && form.txtZuwaku.Enabled) { // 編集では無効なのでチェックしない
                if (!string.IsNullOrEmpty(form.txtZuwaku.Text)) {
                    if (new ZuwakuFactory().Read(form.txtZuwaku.Text, out path) == null) // エラーが出たら
                        {
                        Message.Error(path);
                        return false;
                    }
                }
            }

            // ②データ代入

            // ページ名
            pageNode.Name = pageName;

            // スケール値
            pageNode.ScaleNumerator = (double)form.numScale1.Value;
            pageNode.ScaleDenominator = (double)form.numScale2.Value;

            // ページ番号
            pageNode.PageNumber = (int)form.numPageNo.Value;

            // 説明
            pageNode.Description = form.txtPageDiscript.Text;

            // 地区名
            pageNode.OldLocation = pageNode.Location;
            // The previous location is kept in OldLocation before it is overwritten.
            pageNode.Location = form.txtLoc.Text;

            // 11-2-3-1. 縮尺コントロール
            pageNode.IsDrawWithScale = form.GetAutoScaleValue();

            // 図面の属性
            form.usrCtlPageAtt.GetAttributeInfo(ref pageNode.Info);

            // ページ種類
            pageNode.KindID = (long)form.cmbPageKind.SelectedValue;

            // Only for a new page is the frame path saved to user settings under the form's type
            // name, where LoadForm looks first next time, and copied to ZuwakuFullPath; outside
            // new mode LoadForm already set ZuwakuFullPath.
            if (this.execMode == FormSetting.ExecMode.New) {
                // 図枠
                UserIO iniFile = new UserIO();

                iniFile.SetValue(form.GetType().FullName, form.txtZuwaku.Name, form.txtZuwaku.Text);

                pageNode.ZuwakuFullPath =  form.txtZuwaku.Text;
            }

            // 通番
            pageNode.StyleLineNumber = form.usrCtrlSenban.GetFormItem();

            // ページスタイルタブ設定
            GetStyleTab(form, ref pageNode.StyleType);

            // ベース接点表の設定ファイル名 
            pageNode.StyleContactTable.DefaultFile = form.txtBaseSettenFileName.Text;

            //  接点表の行間と列間 
            pageNode.StyleContactTable.SpaceX = double.Parse(form.numDistX.Text);
            // The spacings are read back from the controls' displayed text rather than their
            // decimal Value.
            pageNode.StyleContactTable.SpaceY = double.Parse(form.numDistY.Text);

            // その他シンボル
            GetStyleSymbol(form, ref pageNode.StyleSymbol);

            // True means every field was written; each false return above happens before any field
            // of the node is changed.
            return true;
        }

        /// <summary>
        /// 登録済みのノードを取得します。
        /// </summary>
        /// <param name="form"></param>
        public override void GetExistList(FormSetting form)
        {
            form.cmbExistPage.DisplayMember = "NodeName";
            // The table's NodeName column is displayed, and SetFormSetting reads the chosen name
            // from the combo's text.
            form.cmbExistPage.DataSource = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetExistDataTable(NodeId.NodeObjectType.Page, true);
        }

        // 既存データのフォーム設定
        public override void SetFormSetting(FormSetting form)
        {
            // 既存ページ
            string existName = "";

            // The name comes from the existing-page combo when it is enabled, otherwise from the
            // page name box; an empty name returns with the form unchanged.
            if (form.cmbExistPage.Enabled) {
                existName = form.cmbExistPage.Text;
            } else {
                existName = form.txtPageName.Text;
            }

            if (string.IsNullOrEmpty(existName)) {
                return;
            }

            // 選択したページの情報を取得
            PageNode selPageNode = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetNodeFromName(NodeId.NodeObjectType.Page, existName, "", true)
                as PageNode;

            // A name with no matching page node shows an error and leaves the form as it was.
            if (selPageNode == null) {
                Message.Error("ページ情報取得に失敗しました。");
                return;
            }

            // 説明
            form.txtPageDiscript.Text = selPageNode.Description;
            // 地区名
            form.txtLoc.Text = selPageNode.Location;
            // 図面の属性
            form.usrCtlPageAtt.SetAttributeInfo(selPageNode.Info);
            
            // ページ種類
            form.cmbPageKind.DataSource = EVNETOApp.SystemManager.Instance.MasterDB.Execute(SQLCreater.DrawingKindList());
            // The kind list is rebound from the master database before the selected page's KindID
            // is selected in it.
            form.cmbPageKind.SelectedValue = selPageNode.KindID;

            // 図枠
            // 図枠(図面テンプレート)
            if (execMode == FormSetting.ExecMode.New) {
                // The frame path is copied only for a new page, since in edit mode the frame box
                // is disabled.
                form.txtZuwaku.Text = selPageNode.ZuwakuPath;
            }

            // 通番
            form.usrCtrlSenban.SetFormItem(selPageNode.StyleLineNumber);

            // ページスタイルタブ設定
            SetStyleTab(form, selPageNode);

            // 接続子(WJ)
            form.groupConPt.Enabled = false;

            // 接点表のベース設定ファイル名 
            form.txtBaseSettenFileName.Text = selPageNode.StyleContactTable.DefaultFile;

            // 接点表の行間と列間
            form.numDistX.Value = decimal.Parse(selPageNode.StyleContactTable.SpaceX.ToString());
            // Unlike LoadForm, only the Topped flag is copied here rather than calling
            // SetStyleSymbol, and other group boxes keep their current enabled state.
            form.numDistY.Value = decimal.Parse(selPageNode.StyleContactTable.SpaceY.ToString());

            // その他シンボル
            form.chkTopped.Checked = selPageNode.StyleSymbol.Topped;
        }
    }
}
