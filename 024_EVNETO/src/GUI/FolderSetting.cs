/*
 * Adapts the shared settings form to a folder node. LoadForm fills the form from folderNode,
 * disables the groups a folder cannot edit, and removes the Page and Project tabs. GetFormSetting
 * validates the name against the parent node and then writes the form back into folderNode.
 * GetExistList binds the combo to the existing folders. SetFormSetting copies the settings of the
 * folder whose name is in that combo into the form.
 */
using EVNETO.Common.Interaction;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;

namespace EVNETO.GUI
{
    public class FolderSetting : BaseSetting
    {
        // 処理中の表示形式設定を取得する
        public FolderNode folderNode { get; set; }

        /// <summary>
        /// The node is held, not copied. GetFormSetting edits it in place, and the mode decides
        /// whether the name stays editable.
        /// </summary>
        public FolderSetting(FolderNode node, FormSetting.ExecMode inMode)
        {
            this.folderNode = node;
            execMode = inMode;
        }

        /// <summary>
        /// 表示形式/基本設定画面初期表示処理
        /// </summary>
        /// <param name="form"></param>
        public override void LoadForm(FormSetting form)
        {
            form.Text = "フォルダ設定";

            // フォルダ名
            form.txtFolderName.Text = folderNode.Name;

            // 説明
            form.txtFolderDiscript.Text = folderNode.Description;

            // 通番
            form.usrCtrlSenban.SetFormItem(folderNode.StyleLineNumber);

            // 表示形式設定
            SetStyleTab(form, folderNode);

            // 接続点番号は通番のプロジェクト間の接続する点にのみ対応
            form.groupConPt.Enabled = false;

            // 初期設定置き場
            form.txtBaseSettenFileName.Text = folderNode.StyleContactTable.DefaultFile;
            // SpaceX and SpaceY go from double through a string to decimal. A value outside the
            // control's range throws, and nothing here catches it.
            form.numDistX.Value = decimal.Parse(folderNode.StyleContactTable.SpaceX.ToString());
            form.numDistY.Value = decimal.Parse(folderNode.StyleContactTable.SpaceY.ToString());

            // 記号設定
            SetStyleSymbol(form, folderNode);

            // フォルダ登録はページ設定非表示
            form.panelPage.Visible = false;
            form.usrCtrlSenban.UnVisibleCoutup();

            // 他のフォルダ参照機能は本バージョンでは出力機能が入った時に使用するために非表示
            form.chkExistProject.Enabled = false;
            form.cmbExistProject.Enabled = false;

            // フォルダでは編集不可の設定項目
            form.groupBoxXref.Enabled = false;
            form.groupBoxLoc.Enabled = false;
            form.groupBoxWireStyle.Enabled = false;
            form.groupBoxChohyo.Enabled = false;
            form.groupContactTableAddress.Enabled = false;
            form.groupBoxCableTerminal.Enabled = false;
            form.groupBoxCableList.Enabled = false;

            // 設定タブ削除
            form.tabControl.TabPages.RemoveAt((int)TabPageIndex.Page);
            form.tabControl.TabPages.RemoveAt((int)TabPageIndex.Project);
            if (execMode == FormSetting.ExecMode.Edit)
            {
                // フォルダ名は編集不可
                form.txtFolderName.Enabled = false;
            }

            form.txtFolderName.Focus();
        }

        /// <summary>
        /// 表示形式設定の値をDBに保存する
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public override bool GetFormSetting(FormSetting form)
        {
            // 入力内容に問題が無い場合のみDBに登録する
            if (!StringUtils.CheckInputFolder(form.txtFolderName.Text, execMode, folderNode.Id.Parent))
            {
                // A failed check returns before any field of folderNode is written, so the node
                // keeps its earlier values.
                return false;
            }

            // フォルダ名
            folderNode.Name = form.txtFolderName.Text;

            // 説明
            folderNode.Description = form.txtFolderDiscript.Text;

            // 通番
            folderNode.StyleLineNumber = form.usrCtrlSenban.GetFormItem();

            // The result is not checked. GetStyleTab has already shown any error, and the save
            // goes on with the fields it read.
            GetStyleTab(form, ref folderNode.StyleType);

            // 初期設定置き場
            folderNode.StyleContactTable.DefaultFile = form.txtBaseSettenFileName.Text;
            // The numeric controls are parsed from their Text. Invalid text throws to the caller
            // after the fields above are already written to the node.
            folderNode.StyleContactTable.SpaceX = double.Parse(form.numDistX.Text);
            folderNode.StyleContactTable.SpaceY = double.Parse(form.numDistY.Text);

            // 記号設定
            GetStyleSymbol(form, ref folderNode.StyleSymbol);

            return true;
        }

        /// <summary>
        /// フォルダを参照する場合の「参照先フォルダ名」リスト作成処理
        /// </summary>
        /// <param name="form"></param>
        public override void GetExistList(FormSetting form)
        {
            // 参照先フォルダ名
            form.cmbExistProject.DisplayMember = "NodeName";
            // DisplayMember is set before DataSource so that the first binding already shows
            // NodeName.
            form.cmbExistProject.DataSource = SystemManager.Instance.ProjectTreeManager.GetExistDataTable(NodeId.NodeObjectType.Folder, true);
        }

        /// <summary>
        /// 確定済みフォルダから表示形式/基本設定を取得する
        /// </summary>
        /// <param name="form"></param>
        public override void SetFormSetting(FormSetting form)
        {
            string name = form.cmbExistProject.Text;

            // コンボボックスの値が存在しない場合は処理なし
            if (string.IsNullOrEmpty(name))
            {
                return;
            }

            // 選択されたフォルダ情報を取得
            FolderNode selectedFolderNode = SystemManager.Instance.ProjectTreeManager.GetNodeFromName(NodeId.NodeObjectType.Folder, name) as FolderNode;
            // The cast gives null both when no node has that name and when the node found is not a
            // FolderNode.
            if (selectedFolderNode == null)
            {
                Message.Error("フォルダ情報取得に失敗しました。");
                return;
            }

            // 参照先プロジェクトの表示形式、基本設定をコピーする。
            // システム関連項目、フォルダ名はコンボボックスで選択された文字をそのままセットするため更新しない

            // 説明
            form.txtFolderDiscript.Text = selectedFolderNode.Description;

            // 通番
            form.usrCtrlSenban.SetFormItem(selectedFolderNode.StyleLineNumber);

            // 表示形式設定
            SetStyleTab(form, selectedFolderNode);
            // Matches LoadForm, so copying another folder's style leaves the connection point
            // group disabled.
            form.groupConPt.Enabled = false;

            // 初期設定置き場
            form.txtBaseSettenFileName.Text = folderNode.StyleContactTable.DefaultFile;
            form.numDistX.Value = decimal.Parse(folderNode.StyleContactTable.SpaceX.ToString());
            form.numDistY.Value = decimal.Parse(folderNode.StyleContactTable.SpaceY.ToString());

            // 記号設定
            form.chkTopped.Checked = folderNode.StyleSymbol.Topped;
        }
    }
}
