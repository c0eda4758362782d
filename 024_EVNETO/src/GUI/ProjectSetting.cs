/*
 * Adapts the shared settings form to a project node. LoadForm fills the form from projectNode and
 * fills blank fields from the user settings file. GetFormSetting validates the name and save path,
 * stores the project folder as save path plus name, and remembers the save path for the next new
 * project. GetExistList binds a cached list of known project files, whose last entry has a null
 * value and stands for browsing. The SelectionChangeCommitted handler opens a file dialog for that
 * entry and inserts the chosen file before it. SetFormSetting copies the settings of the project
 * at the selected path, except while _updatingSource is set.
 */
using EVNETO.Common.Interaction;
using EVNETO.Common.Ini;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using EVNETO.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    public class ProjectSetting : BaseSetting
    {
        // 処理中の表示形式設定を取得する
        public ProjectNode projectNode { get; set; }

        /// <summary>
        /// The node is held and edited in place by GetFormSetting. The mode decides whether the
        /// project name is editable.
        /// </summary>
        public ProjectSetting(ProjectNode node, FormSetting.ExecMode inMode)
        {
            this.projectNode = node;
            execMode = inMode;
        }

        /// <summary>
        /// 表示形式/基本設定画面初期表示処理
        /// </summary>
        /// <param name="form"></param>
        public override void LoadForm(FormSetting form)
        {
            form.Text = "プロジェクト設定";

            // ページ関連項目を隠す
            form.panelPage.Visible = false;
            form.usrCtrlSenban.UnVisibleCoutup();

            // 規格
            form.cmbStandard.DisplayMember = "StandardName";
            form.cmbStandard.DataSource = SystemManager.Instance.MasterDB.Execute(SQLCreater.StandardList());

            form.txtProjectName.Text = projectNode.Name;

            // 保存先
            UserIO userIO = new UserIO();
            if (string.IsNullOrEmpty(projectNode.Folder))
            {
                // A new project has no Folder, so the save path last stored by GetFormSetting is
                // used. Otherwise Folder is save path plus name, and its parent directory gives
                // the save path back: Folder X\PrjA shows X.
                form.txtSavePath.Text = userIO.GetValue(form.GetType().Name, "SavePath");
            }
            else
            {
                form.txtSavePath.Text = Path.GetDirectoryName(projectNode.Folder);
            }
            // 説明
            form.txtProjectDiscript.Text = projectNode.Description;

            // 規格
            form.cmbStandard.Text = projectNode.Standard;

            // 属性情報
            form.usrCtrlProjectAtt.AttributeLoad("PROJECT", projectNode.Info, projectNode.Info.BaseID);

            // 通番
            form.usrCtrlSenban.SetFormItem(projectNode.StyleLineNumber);

            // 表示形式設定
            SetStyleTab(form, projectNode);
            // 空欄の項目はユーザー設定ファイルの値で補う
            string baseName = form.GetType().Name;
            // Only these four fields fall back to the user settings file, and only when
            // SetStyleTab left them empty.
            if (string.IsNullOrEmpty(form.txtLocTE.Text)) form.txtLocTE.Text = userIO.GetValue(baseName, "LocTE");
            if (string.IsNullOrEmpty(form.txtLocCE.Text)) form.txtLocCE.Text = userIO.GetValue(baseName, "LocCE");
            if (string.IsNullOrEmpty(form.txtCableExternal.Text)) form.txtCableExternal.Text = userIO.GetValue(baseName, "CableExternal");
            if (string.IsNullOrEmpty(form.txtCableInternal.Text)) form.txtCableInternal.Text = userIO.GetValue(baseName, "CableInternal");

            // 編集画面の時はテキストボックスを編集不可にする
            if (execMode == FormSetting.ExecMode.Edit)
            {
                form.txtProjectName.Enabled = false;
                form.lblComment.Visible = true;
            }

            // 初期設定置き場
            form.txtBaseSettenFileName.Text = projectNode.StyleContactTable.DefaultFile;
            form.numDistX.Value = decimal.Parse(projectNode.StyleContactTable.SpaceX.ToString());
            form.numDistY.Value = decimal.Parse(projectNode.StyleContactTable.SpaceY.ToString());

            // 記号設定
            SetStyleSymbol(form, projectNode);

            // Index 2 (Page) is removed before index 1 (Folder) so that the second index still
            // means Folder. The count check stops a second trim: seven tabs become five, and five
            // is not more than five.
            if (form.tabControl.TabPages.Count > 5)
            {
                form.tabControl.TabPages.RemoveAt(2);
                form.tabControl.TabPages.RemoveAt(1);
            }
            form.txtProjectName.Focus();

            form.visibleXmlButton(true);
        }

        /// <summary>
        /// 表示形式設定の値をDBに保存する
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        public override bool GetFormSetting(FormSetting form)
        {
            // 入力内容に問題が無い場合のみDBに登録する
            if (!StringUtils.CheckInputProject(
                form.txtProjectName.Text, 
                form.txtSavePath.Text, 
                execMode
                ))
            {
                // A failed check leaves projectNode unchanged.
                return false;
            }

            // プロジェクト名
            projectNode.Name = form.txtProjectName.Text;
            // 保存先
            projectNode.Folder = Path.Combine(form.txtSavePath.Text, form.txtProjectName.Text);
            
            // 規格
            projectNode.Standard = form.cmbStandard.Text;

            // 属性情報
            form.usrCtrlProjectAtt.GetAttributeInfo(ref projectNode.Info);

            // 説明
            projectNode.Description = form.txtProjectDiscript.Text;

            // 保存先（デフォルト）
            UserIO userIO = new UserIO();
            // Stored under the form's type name, the same key LoadForm reads when a new project
            // has no Folder.
            userIO.SetValue(form.GetType().Name, "SavePath", form.txtSavePath.Text);

            // 通番
            projectNode.StyleLineNumber = form.usrCtrlSenban.GetFormItem();

            GetStyleTab(form, ref projectNode.StyleType);

            // 初期設定置き場
            projectNode.StyleContactTable.DefaultFile = form.txtBaseSettenFileName.Text;
            projectNode.StyleContactTable.SpaceX = double.Parse(form.numDistX.Text);
            projectNode.StyleContactTable.SpaceY = double.Parse(form.numDistY.Text);

            // 記号設定
            GetStyleSymbol(form, ref projectNode.StyleSymbol);
            return true;
        }

        // プロジェクトリスト用
        private List<KeyValuePair<string, string>> _sourceProjectDict;
        /// <summary>
        /// Set while the handler rebinds the combo, so that SetFormSetting ignores the selection
        /// changes the rebinding causes.
        /// </summary>
        private bool _updatingSource;

        public override void GetExistList(FormSetting form)
        {
            // The list is built once per instance and reused. It keeps only ProjectList entries
            // whose file exists, and a repeated key overwrites the earlier one.
            if (_sourceProjectDict == null)
            {
                UserIO ini = new UserIO();
                IEnumerable<string> keys = ini.GetKeyList("ProjectList");
                var dict = new Dictionary<string, string>();
                foreach (var key in keys)
                {
                    string fileName = ini.GetValue("ProjectList", key);
                    if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                    {
                        dict[key] = fileName;
                    }
                }
                // The null value marks the browse entry, which the handler and SetFormSetting
                // detect by SelectedValue being null.
                dict["(参照)"] = null;
                _sourceProjectDict = dict.ToList();
            }

            // The data source is cleared first so that the members are set before the list binds
            // again.
            form.cmbExistProject.DataSource = null;
            form.cmbExistProject.DisplayMember = "Key";
            form.cmbExistProject.ValueMember = "Value";
            form.cmbExistProject.DataSource = _sourceProjectDict;

            // Removing the handler before adding it keeps repeated calls from attaching it twice.
            form.cmbExistProject.SelectionChangeCommitted -= CmbExistProject_SelectedValueChanged;
            form.cmbExistProject.SelectionChangeCommitted += CmbExistProject_SelectedValueChanged;
        }

        private void CmbExistProject_SelectedValueChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null || _sourceProjectDict == null)
            {
                return;
            }

            // A non-null value is a real project file, so no dialog is needed.
            if (cmb.SelectedValue != null)
            {
                return;
            }
            string fileName = null;
            int index = -1;

            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "sqlite3ファイル|*.sqlite3";
                // On cancel the selection goes back to the first entry, so the browse entry does
                // not stay selected.
                if (openFileDialog.ShowDialog(cmb.TopLevelControl) != DialogResult.OK)
                {
                    cmb.SelectedIndex = 0;
                    return;
                }
                fileName = openFileDialog.FileName;
            }

            // A file that is already listed is selected in place and not added again.
            index = _sourceProjectDict.FindIndex(kv => kv.Value == fileName);
            if (index > 0)
            {
                cmb.SelectedIndex = index;
                return;
            }

            string nameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
            if (!nameWithoutExtension.StartsWith("EVNETO_") && nameWithoutExtension.EndsWith("_temp")) // クロスチェック図のUndo/Redo用ファイルを選択対象外とする
            {
                MessageBox.Show(""); // メッセージ仮作成
                return;
            }
            // Example: "EVNETO_PrjA_temp" becomes the key "PrjA_temp".
            if (nameWithoutExtension.StartsWith("EVNETO_"))
            {
                nameWithoutExtension = nameWithoutExtension.Substring("EVNETO_".Length); // EVNETO_XXXXX_temp.sqlite3 のファイル名に対応させ「EVNETO_」を削除する
            }

            _sourceProjectDict.Insert(_sourceProjectDict.Count - 1, new KeyValuePair<string, string>(nameWithoutExtension, fileName));

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // final selection does not re-enter this handler.
            _updatingSource = true;
            cmb.DataSource = null;
            cmb.DisplayMember = "Key";
            cmb.ValueMember = "Value";
            cmb.DataSource = _sourceProjectDict;
            _updatingSource = false;

            cmb.SelectedIndex = _sourceProjectDict.Count - 2;
        }

        /// <summary>
        /// 確定済みプロジェクトから表示形式/基本設定を取得する
        /// </summary>
        /// <param name="form"></param>
        public override void SetFormSetting(FormSetting form)
        {
            // Skips the selection changes caused by the handler's rebinding.
            if (_updatingSource)
            {
                return;
            }

            object selectedValue = form.cmbExistProject.SelectedValue;

            // A null value is the browse entry, which has no project to copy.
            if (selectedValue == null)
            {
                return;
            }

            string path = selectedValue.ToString();

            // プロジェクトをツリー情報から取得
            ProjectNode definedProjNode = SystemManager.Instance.ProjectTreeManager.GetPathProject(path);
            // The project is looked up by file path. Null means it could not be read, and the form
            // is left unchanged.
            if (definedProjNode == null)
            {
                EVNETO.Common.Interaction.Message.Error("プロジェクトDBからプロジェクト情報取得に失敗しました。");
                return;
            }

            // 参照先プロジェクトの表示形式、基本設定をコピーする。
            // プロジェクト名、説明文はコンボボックスで選択された文字をそのままセットするため更新しない
            // プロジェクト名同様、プロジェクトのIDも更新しない

            // 保存先
            if (!string.IsNullOrEmpty(definedProjNode.Folder))
            {
                // The save path is replaced only when the source project has a folder. Otherwise
                // the current value stays.
                form.txtSavePath.Text = Path.GetDirectoryName(definedProjNode.Folder);
            }

            // 規格
            form.cmbStandard.Text = definedProjNode.Standard;

            // 説明
            form.txtProjectDiscript.Text = definedProjNode.Description;

            // 属性情報
            form.usrCtrlProjectAtt.SetAttributeInfo(definedProjNode.Info);

            // 通番
            form.usrCtrlSenban.SetFormItem(definedProjNode.StyleLineNumber);

            // 表示形式設定
            SetStyleTab(form, definedProjNode);

            // 初期設定置き場
            form.txtBaseSettenFileName.Text = definedProjNode.StyleContactTable.DefaultFile;
            // Same double-to-decimal conversion as in LoadForm. A value outside the control's
            // range throws, and nothing here catches it.
            form.numDistX.Value = decimal.Parse(definedProjNode.StyleContactTable.SpaceX.ToString());
            form.numDistY.Value = decimal.Parse(definedProjNode.StyleContactTable.SpaceY.ToString());

            // 記号設定は、プロジェクトではデフォルトでTrue
            form.chkTopped.Checked = projectNode.StyleSymbol.Topped;
        }

        public override void ExportXML()
        {
            // Works on projectNode as it is, not on the form's current values.
            ProjectSettingFileIO.ExportProjectSettingXML(projectNode);
        }

        public override void ImportXML()
        {
            ProjectSettingFileIO.ImportProjectSettingXML(projectNode);
        }
    }
}
