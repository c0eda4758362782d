/*
 * Drives a step-by-step dialog. It collects a project name, a save folder and project title-block
 * values. It then lets the user queue any number of circuit or layout pages and folders at chosen
 * positions in a preview tree, and finally creates the project with everything queued. The steps
 * are tab pages of tabWizard with their headers shrunk away, so the page changes only when code
 * sets SelectedIndex. buttonNext_Click and buttonPrevious_Click pick the next index, and each
 * change raises Selected, which calls setButtonStatus to set button texts, enabled states and tree
 * visibility for the new page. Each confirmed item becomes an AddedNode in addedNodes and a red
 * node in treeViewSelectTypeTree. ProjectSimpleCreator does the checks, the title-block layout and
 * the creation itself, and UserIO keeps the HideWizard setting.
 */
using EVNETO.Common.Ini;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static EVNETO.ProjectObject.ProjectSimpleCreator;
using Color = System.Drawing.Color;
using DataGridView = System.Windows.Forms.DataGridView;
using Size = System.Drawing.Size;

namespace EVNETO.GUI
{

    public partial class FormWizardProject : Form
    {
        /// <summary>
        /// Each value equals the position of its tab page in tabWizard's Controls order, from
        /// tabWelcome at 0 to LoadToProjectManager at 14. The code both casts SelectedIndex to this
        /// enum and assigns these numbers to SelectedIndex directly, so reordering the tab pages in
        /// the designer breaks every switch in the form.
        /// </summary>
        private enum WizardPage
        {
            eWelcome = 0x0,
            eSelectMode ,
            eInputProject,
            eSelectType = 3,
            eInputPage = 4,
            eInputFolder = 5,
            eSelectZuwaku = 6,
            eInputScale = 7,
            eInputTitleBlock = 8,
            eConfirmCircuit = 9,
            eConfirmLayout = 10,
            eConfirmFolder = 11,
            eComfirmNext = 12,
            eFinish = 13,
            eLoadToProjectManager = 14
        }

        /// <summary>
        /// Becomes true when the "next action" page is reached, which only happens after an item
        /// was confirmed; from then on the type page shows the tree and the create button. It is
        /// static, so it outlives the form instance; Load resets it to false.
        /// </summary>
        private static bool _hasMulti = false;

        /// <summary>
        /// Set after an item is confirmed, so the next arrival on the type page clears the three
        /// type buttons once; setButtonStatus resets it straight after that check.
        /// </summary>
        private static bool _fromNext = false;

        /// <summary>
        /// Filled through the out parameter of UpdateTitleBlockElement when the page title block is
        /// laid out, and stored with each queued page.
        /// </summary>
        private int infoId;

        private EVNETO.ProjectObject.ProjectTreeManager _manager = EVNETO.Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager;

        /// <summary>
        /// Items queued so far. CreateNewProject passes the whole list to AddPageAndFolder, and the
        /// name checks compare each new name against it at the same parent path.
        /// </summary>
        private List<EVNETO.ProjectObject.ProjectSimpleCreator.AddedNode> addedNodes = new List<EVNETO.ProjectObject.ProjectSimpleCreator.AddedNode>();

        /// <summary>
        /// Preview node added before a confirmation page; removeTemporaryNode drops it when the
        /// user confirms or backs out.
        /// </summary>
        private TreeNode _temporaryNode;

        /// <summary>
        /// Full path of the parent node, recorded when the preview node is added. While it is
        /// non-null it takes priority over the tree's selection as the parent in buttonNext_Click;
        /// confirming or going back sets it to null.
        /// </summary>
        private string _selectedPath;

        private UserIO _userIO = new UserIO();

        /// <summary>
        /// The keys "Project", "Folder" and "Page" are the ImageKey values given to tree nodes
        /// elsewhere in this form.
        /// </summary>
        public ImageList _imageList;

        /// <summary>
        /// Values of the project title block, captured on leaving the project page and passed to
        /// CreateNewProject.
        /// </summary>
        private List<string> _projectAttributes = new List<string>();

        public FormWizardProject()
        {
            InitializeComponent();
        }

        private void FormWizardProject_Load(object sender, EventArgs e)
        {
            // The form closes before any control is filled when the Zuwaku path from the profile
            // fails CheckZuwakuPathValid.
            ProfileIO profileIO = new ProfileIO(null);
            if (!ProjectSimpleCreator.CheckZuwakuPathValid(profileIO.pathItem.Zuwaku))
            {
                Close();
                return;
            }
            // The root node has no Tag, so the parent-finding code treats it as a container, the
            // same as a folder.
            TreeNode treeNode = new TreeNode();
            treeNode.Text = "(ルート)";
            treeViewSelectTypeTree.Nodes.AddRange(new TreeNode[]
            {
                treeNode
            });
            treeViewSelectTypeTree.SelectedNode = treeNode;

            FormWizardProject._hasMulti = false;
            // Button appearance with a fixed size and a 0x1 item size shrinks the tab headers, so
            // the user can't switch pages by clicking; only code moves between pages.
            this.tabWizard.Appearance = TabAppearance.Buttons;
            this.tabWizard.SizeMode = TabSizeMode.Fixed;
            this.tabWizard.ItemSize = new Size(0, 1);
            UserIO userIO = new UserIO();
            this.textBoxProjectFolder.Text = userIO.GetValue("FormSetting", "SavePath", "");
            // Selected is not raised for the tab shown first, so the state for page 0 is set here
            // by hand.
            setButtonStatus();

            _imageList = new ImageList();
            _imageList.Images.Add("Project", Properties.Resources.NewProject16);
            _imageList.Images.Add("Folder", Properties.Resources.NewFolder16);
            _imageList.Images.Add("Page", Properties.Resources.NewPage16);
            treeViewSelectTypeTree.ImageList = _imageList;

            List<string> zuwakuNameList = ProjectSimpleCreator.GetZuwakuNameList();
            this.comboBoxZuwaku.Items.AddRange(zuwakuNameList.ToArray());
            //UserIOから選択されていた図枠を初期選択
            string strDefZuwakuName = Path.GetFileNameWithoutExtension(userIO.GetValue("EVNETO.GUI.FormSetting", "txtZuwaku", ""));
            // The setting holds a file name with an extension, and only its base name is matched
            // against the combo items. For example, "A3.dwg" gives "A3". If there is no match, the
            // first frame in the list is selected.
            if (zuwakuNameList.Contains(strDefZuwakuName))
            {
                this.comboBoxZuwaku.SelectedItem = strDefZuwakuName;
            }
            else
            {
                this.comboBoxZuwaku.SelectedItem = zuwakuNameList[0];
            }


            // In each grid the first column is sized to its cells and the second fills the
            // remaining width.
            dataGridViewTitleBlock.ColumnCount = 2;
            dataGridViewTitleBlock.Columns[0].ReadOnly = true;
            dataGridViewTitleBlock.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewTitleBlock.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridViewConfirmCircuitTitleBlock.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewConfirmCircuitTitleBlock.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewConfirmLayoutTitleBlock.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewConfirmLayoutTitleBlock.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewProjectTitleBlock.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            dataGridViewProjectTitleBlock.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Used when backing out of a name page or adding another item, so the next entry starts
        /// blank; the TextChanged handlers then recheck the empty names.
        /// </summary>
        private void clearInfo()
        {
            this.textBoxPageName.Text = "";
            this.textBoxFolderName.Text = "";
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            setButtonStatus();
        }

        /// <summary>
        /// Runs after every page change through Selected, and once from Load. It only adjusts the
        /// panel buttons, the tree and the labels for the page now shown, and never changes the
        /// page itself.
        /// </summary>
        private void setButtonStatus()
        {
            switch ((WizardPage)this.tabWizard.SelectedIndex)
            {
                case WizardPage.eWelcome:
                    this.labelSelectTypeTree.Visible = false;
                    this.treeViewSelectTypeTree.Visible = false;
                    buttonPrevious.Enabled = false;
                    return;
                case WizardPage.eSelectMode:
                    buttonPrevious.Enabled = false;
                    buttonNext.Enabled = false;
                    return;
                case WizardPage.eInputProject:
                    buttonPrevious.Enabled = false;
                    buttonNext.Enabled = true;
                    return;
                // In multi mode (_hasMulti) the tree and the create button appear and Back is
                // disabled, so the project page can't be reached again once an item is queued.
                case WizardPage.eSelectType:
                    this.labelSelectTypeTree.Visible = _hasMulti;
                    this.treeViewSelectTypeTree.Visible = _hasMulti;
                    this.buttonNewProject.Visible = _hasMulti;
                    this.buttonNewProject.Enabled = _hasMulti;
                    this.buttonPrevious.Enabled = !_hasMulti;
                    // Only the first arrival after a confirmation clears the type choice;
                    // _fromNext is reset right after, so returning here by Back keeps the choice.
                    if (_hasMulti && _fromNext)
                    {
                        this.radioButtonCircuit.Checked = false;
                        this.radioButtonFolder.Checked = false;
                        this.radioButtonLayout.Checked = false;
                    }
                    _fromNext = false;
                    // Next stays disabled while the hidden Initial radio is still checked, that
                    // is, until a type has been picked.
                    this.buttonNext.Enabled = !this.radioButtonInitial.Checked;
                    buttonPrevious.Text = "戻る(&B)";
                    buttonNext.Text = "次へ(&N)";
                    return;
                case WizardPage.eInputPage:
                    buttonPrevious.Text = "戻る(&B)";
                    buttonPrevious.Enabled = true;
                    this.labelSelectTypeTree.Visible = false;
                    // Next is enabled only if the current name passes CheckNameVarify for the
                    // parent chosen in the tree.
                    this.buttonNext.Enabled = this.CheckNameVarify();
                    this.treeViewSelectTypeTree.Visible = true;
                    this.treeViewSelectTypeTree.Enabled = true;
                    return;
                case WizardPage.eInputFolder:
                    buttonPrevious.Text = "戻る(&B)";
                    this.labelSelectTypeTree.Visible = false;
                    buttonPrevious.Enabled = true;
                    this.buttonNext.Enabled = this.CheckNameVarify();
                    this.treeViewSelectTypeTree.Visible = true;
                    this.treeViewSelectTypeTree.Enabled = true;
                    return;
                case WizardPage.eSelectZuwaku:
                    this.treeViewSelectTypeTree.Visible = false;
                    this.buttonNext.Enabled = true;
                    return;
                case WizardPage.eInputScale:
                    // Both scale boxes must pass CheckInputScale before Next is enabled; the
                    // TextChanged handler keeps this up to date while typing.
                    this.buttonNext.Enabled = ProjectSimpleCreator.CheckInputScale(null, this.textBoxScale1.Text, this.textBoxScale2.Text, true);
                    return;
                case WizardPage.eConfirmCircuit:
                    this.treeViewSelectTypeTree.Visible = true;
                    buttonPrevious.Text = "修正(&B)";
                    return;
                case WizardPage.eConfirmLayout:
                    this.treeViewSelectTypeTree.Visible = true;
                    buttonPrevious.Text = "修正(&B)";
                    return;
                case WizardPage.eConfirmFolder:
                    this.treeViewSelectTypeTree.Visible = true;
                    buttonPrevious.Text = "修正(&B)";
                    return;
                case WizardPage.eComfirmNext:
                    buttonPrevious.Text = "別のページ図面／フォルダの追加(&B)";
                    // From here on the type page works in multi mode.
                    FormWizardProject._hasMulti = true;
                    buttonNext.Text = "プロジェクト作成(&N)";
                    return;
                case WizardPage.eFinish:
                    this.labelSelectTypeTree.Visible = false;
                    this.buttonPrevious.Enabled = false;
                    this.treeViewSelectTypeTree.Visible = false;
                    this.buttonNext.Enabled = true;
                    buttonPrevious.Text = "戻る(&B)";
                    buttonNext.Text = "完了(&N)";
                    this.buttonCancel.Enabled = false;
                    return;
                case WizardPage.eLoadToProjectManager:
                    // The checkbox is set from the stored HideWizard value each time this page is
                    // shown.
                    this.SetProjectWizardIntValueToUserIO();
                    this.buttonNext.Text = "完了(&N)";
                    this.buttonNext.Enabled = true;
                    this.buttonCancel.Enabled = false;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Each case goes back to the page that led here on the path taken. Welcome, the mode page,
        /// the project page and the last two pages have no case, so Back does nothing on them;
        /// setButtonStatus also disables it on most of them.
        /// </summary>
        private void buttonPrevious_Click(object sender, EventArgs e)
        {
            switch ((WizardPage)this.tabWizard.SelectedIndex)
            {
                case WizardPage.eSelectType:
                    this.tabWizard.SelectedIndex = 2;
                    return;
                case WizardPage.eInputPage:
                    this.clearInfo();
                    this.tabWizard.SelectedIndex = 3;
                    return;
                case WizardPage.eInputFolder:
                    this.clearInfo();
                    this.tabWizard.SelectedIndex = 3;
                    return;
                case WizardPage.eSelectZuwaku:
                    this.tabWizard.SelectedIndex = 4;
                    return;
                case WizardPage.eInputScale:
                    this.tabWizard.SelectedIndex = 6;
                    return;
                case WizardPage.eInputTitleBlock:   
                    // Circuit pages skip the scale page on the way forward, so Back goes to the
                    // frame page (6). Layout pages go back to the scale page (7).
                    if (this.radioButtonCircuit.Checked)
                    {
                        this.tabWizard.SelectedIndex = 6;
                    }
                    else
                    {
                        this.tabWizard.SelectedIndex = 7;
                    }
                    return;
                case WizardPage.eConfirmCircuit:
                    // Backing out of a confirmation returns to the name page rather than the
                    // title-block page. It drops the preview node and the recorded parent path,
                    // and leaves addedNodes untouched.
                    removeTemporaryNode();
                    _selectedPath = null;
                    this.tabWizard.SelectedIndex = 4;
                    return;
                case WizardPage.eConfirmLayout:
                    removeTemporaryNode();
                    _selectedPath = null;
                    this.tabWizard.SelectedIndex = 4;
                    return;
                case WizardPage.eConfirmFolder:
                    removeTemporaryNode();
                    _selectedPath = null;
                    this.tabWizard.SelectedIndex = 5;
                    return;
                case WizardPage.eComfirmNext:
                    // Adding another item: go back to the type page with the Initial radio checked
                    // again, so a type must be chosen anew, and with the names cleared.
                    this.tabWizard.SelectedIndex = 3;
                    this.radioButtonInitial.Checked = true;
                    clearInfo();
                    return;
                default:
                    return;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // The parent for any node this click adds is picked before the page switch. The
            // recorded path comes first; with no selection the root is used; a selected page is
            // replaced by its parent, so items never nest under a page.
            TreeNode treeNode = this.treeViewSelectTypeTree.SelectedNode;
            // There are 51 fixed slots and those past the grid's row count stay null, so
            // _projectAttributes always holds 51 entries.
            string[] array = new string[51];
            TreeNode treeNode2;
            if (_selectedPath != null)
            {
                TreeNode paraselectedNode = FindNodeByFullPath(treeViewSelectTypeTree.Nodes, _selectedPath);
                treeNode = paraselectedNode;
            }
            else if (this.treeViewSelectTypeTree.SelectedNode == null)
            {
                treeNode = this.treeViewSelectTypeTree.Nodes[0];
            }
            else if ((string)this.treeViewSelectTypeTree.SelectedNode.Tag == "Page")
            {
                treeNode = this.treeViewSelectTypeTree.SelectedNode.Parent;
            }
            List<string> list;

            switch ((WizardPage)this.tabWizard.SelectedIndex)
            {
                case WizardPage.eWelcome:
                    this.tabWizard.SelectedIndex = 1;
                    return;
                case WizardPage.eSelectMode:
                    if (this.radioButtonNewProject.Checked)
                    {
                        // The project title-block grid is laid out before its page is shown.
                        SetDataGridViewProjectTitleBlock();
                        this.tabWizard.SelectedIndex = 2;
                    }
                    else
                    {
                        // Editing an existing project is not handled by this wizard; it jumps to
                        // the last page, which points the user to the project manager.
                        this.tabWizard.SelectedIndex = 14;
                    }
                    return;
                case WizardPage.eInputProject:

                    // The name and folder must pass CheckInputProject in New mode; on failure the
                    // wizard stays on this page.
                    if (!StringUtils.CheckInputProject(this.textBoxProjectName.Text, this.textBoxProjectFolder.Text,EVNETO.GUI.FormSetting.ExecMode.New, null, true))
                    {
                        return;
                    }
                    //種類の選択ページは初期選択状態に
                    this.radioButtonInitial.Checked = true;

                    //プロジェクト情報表題欄の値をリストに設定
                    for (int i = 0; i < dataGridViewProjectTitleBlock.Rows.Count; i++)
                    {
                        string strTag = "";
                        // A row gives its Data value only when its Tag cell is non-null; otherwise
                        // it gives an empty string.
                        if (dataGridViewProjectTitleBlock[ColumnProjectTag.Name, i].Value != null)
                        {
                            strTag = dataGridViewProjectTitleBlock[ColumnProjectData.Name, i].Value.ToString();
                        }
                        array[i] = strTag;
                    }
                    _projectAttributes = array.ToList();

                    this.tabWizard.SelectedIndex = 3;
                    return;
                case WizardPage.eSelectType:
                    this.buttonNext.Enabled = (this.textBoxPageName.Text == "");
                    // Circuit and layout types need a page name (page 4); otherwise the
                    // folder-name page (5) is used.
                    if (this.radioButtonCircuit.Checked | this.radioButtonLayout.Checked)
                    {
                        this.tabWizard.SelectedIndex = 4;
                        return;
                    }
                    this.tabWizard.SelectedIndex = 5;
                    return;
                case WizardPage.eInputPage:
                    // The name is copied to both confirmation pages, because which one is shown
                    // depends on the type.
                    this.textBoxConfirmCircuitPageName.Text = this.textBoxPageName.Text;
                    this.textBoxConfirmLayoutPageName.Text = this.textBoxPageName.Text;
                    this.tabWizard.SelectedIndex = 6;

                    return;
                case WizardPage.eInputFolder:
                    this.textBoxConfirmFolderFolderName.Text = this.textBoxFolderName.Text;

                    // A folder's preview node is added under the parent right away, in bold and
                    // red, before its confirmation page (11) is shown.
                    treeNode2 = treeNode.Nodes.Add(this.textBoxFolderName.Text);

                    treeNode2.NodeFont = new Font(this.treeViewSelectTypeTree.Font, FontStyle.Bold);
                    treeNode2.Text = this.textBoxFolderName.Text;
                    treeNode2.Tag = "Folder";
                    treeNode2.SelectedImageKey = "Folder";
                    treeNode2.ImageKey = "Folder";
                    treeNode2.ForeColor = Color.Red;
                    _temporaryNode = treeNode2;
                    treeNode.Expand();
                    // The parent's path is recorded so the confirmation uses this parent even if
                    // the tree selection changes meanwhile.
                    _selectedPath = ProjectSimpleCreator.GetFullPath(treeNode);
                    this.tabWizard.SelectedIndex = 11;
                    return;
                case WizardPage.eSelectZuwaku:
                    // The page title block is rebuilt for the chosen frame before either branch.
                    // Circuit pages go straight to the title block (8), while layout pages first
                    // enter a scale (7).
                    this.SetDataGridViewTitleBlock();
                    if (this.radioButtonCircuit.Checked)
                    {
                        this.textBoxConfirmCircuitZuwaku.Text = this.comboBoxZuwaku.Text;
                        this.tabWizard.SelectedIndex = 8;
                    }
                    else
                    {
                        this.textBoxConfirmLayoutZuwaku.Text = this.comboBoxZuwaku.Text;
                        this.tabWizard.SelectedIndex = 7;
                    }

                    return;
                case WizardPage.eInputScale:

                    this.textBoxConfirmLayoutScale1.Text = this.textBoxScale1.Text;
                    this.textBoxConfirmLayoutScale2.Text = this.textBoxScale2.Text;
                    this.tabWizard.SelectedIndex = 8;

                    return;
                case WizardPage.eInputTitleBlock:
                    if (this.radioButtonCircuit.Checked)
                    {
                        // The edited title block is copied to the confirmation grid for the chosen
                        // type.
                        this.CopyDataGridViewContents(this.dataGridViewConfirmCircuitTitleBlock);
                        this.tabWizard.SelectedIndex = 9;
                    }
                    else
                    {
                        this.CopyDataGridViewContents(this.dataGridViewConfirmLayoutTitleBlock);
                        this.tabWizard.SelectedIndex = 10;
                    }
                    //表題欄ページ遷移時にノードを生成
                    treeNode2 = treeNode.Nodes.Add(this.textBoxPageName.Text);
                    treeNode2.NodeFont = new Font(this.treeViewSelectTypeTree.Font, FontStyle.Bold);
                    treeNode2.Text = this.textBoxPageName.Text;
                    treeNode2.Tag = "Page";
                    treeNode2.SelectedImageKey = "Page";
                    treeNode2.ImageKey = "Page";
                    treeNode2.ForeColor = Color.Red;
                    _temporaryNode = treeNode2;
                    _selectedPath = ProjectSimpleCreator.GetFullPath(treeNode);
                    treeNode.Expand();
                    return;
                case WizardPage.eConfirmCircuit:
                    //表題欄作成時に生成したノードを削除
                    removeTemporaryNode();
                    treeNode2 = treeNode.Nodes.Add(this.textBoxPageName.Text);
                    treeNode2.Tag = "Page";
                    treeNode2.SelectedImageKey = "Page";
                    treeNode2.ImageKey = "Page";
                    treeNode2.ForeColor = Color.Red;
                    // There are 50 slots and unfilled ones stay null; a row gives its Data value
                    // only when its first cell is non-null.
                    string[] rows = new string[50];
                    for (int i = 0; i < dataGridViewConfirmCircuitTitleBlock.Rows.Count; i++)
                    {
                        string strTag = "";
                        if (dataGridViewConfirmCircuitTitleBlock[dataGridViewTextBoxColumn1.Name, i].Value != null)
                        {
                            strTag = dataGridViewConfirmCircuitTitleBlock[dataGridViewTextBoxColumn2.Name, i].Value.ToString();
                        }
                        rows[i] = strTag;

                    }

                    list = rows.ToList();
                    // Circuit pages are queued with a fixed scale of "1" and "1"; the layout case
                    // below passes the entered scale instead.
                    addedNodes.Add(new AddedNode(this.textBoxPageName.Text, NodeType.Page, treeNode.Text, _selectedPath, list, infoId, this.comboBoxZuwaku.Text, "1", "1"));
                    treeNode.Expand();
                    // The parent is reselected, so the next item defaults to the same position.
                    this.treeViewSelectTypeTree.SelectedNode = treeNode;
                    _selectedPath = null;
                    _fromNext = true;
                    this.tabWizard.SelectedIndex = 12;
                    return;
                case WizardPage.eConfirmLayout:
                    //表題欄作成時に生成したノードを削除
                    removeTemporaryNode();
                    treeNode2 = treeNode.Nodes.Add(this.textBoxPageName.Text);
                    treeNode2.Tag = "Page";
                    treeNode2.SelectedImageKey = "Page";
                    treeNode2.ImageKey = "Page";
                    treeNode2.ForeColor = Color.Red;
                    string[] rows2 = new string[50];
                    for (int i = 0; i < dataGridViewConfirmLayoutTitleBlock.Rows.Count; i++)
                    {
                        string strTag = "";
                        if (dataGridViewConfirmLayoutTitleBlock[dataGridViewTextBoxColumn3.Name, i].Value != null)
                        {
                            strTag = dataGridViewConfirmLayoutTitleBlock[dataGridViewTextBoxColumn4.Name, i].Value.ToString();
                        }
                        rows2[i] = strTag;
                    }

                    list = rows2.ToList();
                    addedNodes.Add(new AddedNode(this.textBoxPageName.Text, NodeType.Page, treeNode.Text, _selectedPath, list, infoId, this.comboBoxZuwaku.Text, this.textBoxConfirmLayoutScale1.Text, this.textBoxConfirmLayoutScale2.Text));
                    treeNode.Expand();
                    this.treeViewSelectTypeTree.SelectedNode = treeNode;
                    _selectedPath = null;
                    _fromNext = true;
                    this.tabWizard.SelectedIndex = 12;
                    return;
                case WizardPage.eConfirmFolder:
                    removeTemporaryNode();
                    treeNode2 = treeNode.Nodes.Add(this.textBoxFolderName.Text);
                    treeNode2.Tag = "Folder";
                    treeNode2.SelectedImageKey = "Folder";
                    treeNode2.ImageKey = "Folder";
                    treeNode2.ForeColor = Color.Red;

                    // Folders are queued with no title block, an id of -1, an empty frame name and
                    // a scale of "1"/"1".
                    addedNodes.Add(new AddedNode(this.textBoxFolderName.Text, NodeType.Folder, treeNode.Text, _selectedPath, null, -1, "", "1", "1"));
                    treeNode.Expand();
                    // Unlike pages, the new folder itself is selected, so the next item goes
                    // inside it by default.
                    this.treeViewSelectTypeTree.SelectedNode = treeNode2;
                    _selectedPath = null;
                    this.tabWizard.SelectedIndex = 12;
                    _fromNext = true;
                    return;
                //プロジェクト作成
                case WizardPage.eComfirmNext:
                    CreateNewProject(_projectAttributes);
                    return;
                case WizardPage.eFinish:    
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
                case WizardPage.eLoadToProjectManager:
                    // An unchecked box stores 1 (hide the wizard next time) and a checked box
                    // stores 0.
                    this._userIO.SetProjectWizardIntValue("HideWizard", (!checkBoxShowUpWizardOnStartup.Checked) ? 1 : 0);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    return;
            }
        }

        /// <summary>
        /// Nothing happens unless the user answers Yes. After that the hide question may be asked,
        /// and the form closes with Cancel; nothing queued is created.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            string text = "プロジェクト作成ウィザードを終了しますか？";
            if (MessageBox.Show(text, "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
            {
                return;
            }
            //非表示にするか
            ShowDialogHideWizard();
            this.DialogResult = DialogResult.Cancel;
            this.Close();
            
        }

        /// <summary>
        /// 表示ダイアログを非表示にするかを聞く
        /// </summary>
        private void ShowDialogHideWizard()
        {
            // The question is skipped when the wizard is already hidden. Answering No stores 1,
            // while Yes stores nothing.
            if (_userIO.GetProjectWizardIntValue("HideWizard", 0) == 1)
            {
                return;
            }

            if (MessageBox.Show("次回以降もプロジェクト作成ウィザードを表示しますか？\n（ユーザー設定コマンドでも変更できます）", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                _userIO.SetProjectWizardIntValue("HideWizard", 1);
            }
        }

        public void CreateNewProject(List<string> infoList)
        {
            // A null node means creation did not succeed; the wizard then stays on the current
            // page with addedNodes intact.
            ProjectNode projectNode = ProjectSimpleCreator.CreateNewProject(this.textBoxProjectName.Text, this.textBoxProjectFolder.Text, infoList);

            if (projectNode == null)
            {
                return;
            }
            //フォルダを追加する
            List<NodeId> nodeId = ProjectSimpleCreator.AddPageAndFolder(projectNode, this.textBoxProjectName.Text, addedNodes, false);

            ProjectSimpleCreator.RefreshProjectTreeManager(nodeId);

            tabWizard.SelectedIndex = 13;

            this.labelFinishDescription.Text = "プロジェクト「" + this.textBoxProjectName.Text + "」を新しく作成しました。";
            
        }

        /// <summary>
        /// Does a round trip. The current rows are read into two 50-slot arrays, then
        /// UpdateTitleBlockElement, with false for a page, returns the tag/value pairs and sets
        /// infoId, and the grid is rebuilt from them. Rows with empty tags are hidden. An empty
        /// value is filled from the project grid row with the same tag, so project values act as
        /// defaults. For example, a page tag X with no value and a project row X = "ABC" gives a
        /// page row that shows ABC.
        /// </summary>
        private void SetDataGridViewTitleBlock()
        {
            string[] titleList = new string[50];
            string[] correspondList = new string[50];

            for (int i = 0; i < dataGridViewTitleBlock.Rows.Count; i++)
            {
                string strTag = "";
                string strData = "";
                if (dataGridViewTitleBlock[ColumnTag.Name, i].Value != null)
                {
                    strTag = dataGridViewTitleBlock[ColumnTag.Name, i].Value.ToString();
                    strData = dataGridViewTitleBlock[ColumnData.Name, i].Value.ToString();

                }

                correspondList[i] = strData;
                titleList[i] = strTag;
            }
            // The grid is cleared only after its rows were read, because the rebuild starts from
            // what was read.
            dataGridViewTitleBlock.Rows.Clear();

            var attributesData = ProjectSimpleCreator.UpdateTitleBlockElement(titleList, correspondList, out infoId, false);


            foreach (var item in attributesData)
            {
                int j = dataGridViewTitleBlock.Rows.Add(item.Tag, item.Value);
                dataGridViewTitleBlock.Rows[j].Height = 16;
                if (string.IsNullOrEmpty(item.Tag))
                {
                    dataGridViewTitleBlock.Rows[j].Visible = false;
                }
                else if (string.IsNullOrEmpty(item.Value))
                {
                    for (int i = 0; i < dataGridViewProjectTitleBlock.Rows.Count; i++)
                    {
                        if ((string)dataGridViewProjectTitleBlock[ColumnProjectTag.Name, i].Value == item.Tag)
                        {
                            dataGridViewTitleBlock[ColumnData.Name, j].Value = dataGridViewProjectTitleBlock[ColumnProjectData.Name, i].Value.ToString();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The same round trip as SetDataGridViewTitleBlock, with true for the project level and no
        /// fallback fill.
        /// </summary>
        private void SetDataGridViewProjectTitleBlock()
        {
            string[] titleList = new string[50];
            string[] correspondList = new string[50];

            for (int i = 0; i < dataGridViewProjectTitleBlock.Rows.Count; i++)
            {
                string strTag = "";
                string strData = "";
                if (dataGridViewProjectTitleBlock[ColumnTag.Name, i].Value != null)
                {
                    strTag = dataGridViewProjectTitleBlock[ColumnTag.Name, i].Value.ToString();
                    strData = dataGridViewProjectTitleBlock[ColumnData.Name, i].Value.ToString();

                }

                correspondList[i] = strData;
                titleList[i] = strTag;
            }
            dataGridViewProjectTitleBlock.Rows.Clear();

            var attributesData = ProjectSimpleCreator.UpdateTitleBlockElement(titleList, correspondList, out infoId, true);


            foreach (var item in attributesData)
            {
                int j = dataGridViewProjectTitleBlock.Rows.Add(item.Tag, item.Value);
                dataGridViewProjectTitleBlock.Rows[j].Height = 16;
                if (string.IsNullOrEmpty(item.Tag))
                {
                    dataGridViewProjectTitleBlock.Rows[j].Visible = false;
                }

            }
        }

        /// <summary>
        /// Shared by the page-name and folder-name boxes; Next follows each keystroke's check.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            buttonNext.Enabled = CheckNameVarify();
        }

        private void textBoxScale_TextChanged(object sender, EventArgs e)
        {
            buttonNext.Enabled = ProjectSimpleCreator.CheckInputScale(null, this.textBoxScale1.Text, this.textBoxScale2.Text, true);
        }

        /// <summary>
        /// Replaces the target's rows with copies of the page title-block grid. New cells come from
        /// CreateCells on the target, so they match its columns, and source cells past the target's
        /// column count are dropped. A row whose first cell is empty is hidden, the same as in the
        /// source.
        /// </summary>
        private void CopyDataGridViewContents(DataGridView dataGridView)
        {

            dataGridView.Rows.Clear();
            int numColumns = dataGridView.Columns.Count;

            foreach (DataGridViewRow row in this.dataGridViewTitleBlock.Rows)
            {
                DataGridViewRow newRow = new DataGridViewRow();
                newRow.CreateCells(dataGridView);

                for (int j = 0; j < row.Cells.Count; j++)
                {
                    if (j < numColumns)
                    {
                        object value = row.Cells[j].Value;
                        newRow.Cells[j].Value = value;

                        if (j == 0 && (value == null || string.IsNullOrEmpty(value.ToString())))
                        {
                            newRow.Visible = false;
                        }
                    }
                }
                dataGridView.Rows.Add(newRow);
            }
        }

        /// <summary>
        /// Picks the parent the way buttonNext_Click does, but without the recorded path, then
        /// checks a folder name or a page name depending on the Folder radio.
        /// </summary>
        private bool CheckNameVarify()
        {
            TreeNode treeNode = this.treeViewSelectTypeTree.SelectedNode;
            if (this.treeViewSelectTypeTree.SelectedNode == null)
            {
                treeNode = this.treeViewSelectTypeTree.Nodes[0];
            }
            else if ((string)this.treeViewSelectTypeTree.SelectedNode.Tag == "Page")
            {
                treeNode = this.treeViewSelectTypeTree.SelectedNode.Parent;
            }
            if (this.radioButtonFolder.Checked)
            {
                return CheckDuplication(NodeType.Folder, ProjectSimpleCreator.GetFullPath(treeNode), null);
            }
            return CheckDuplication(NodeType.Page, ProjectSimpleCreator.GetFullPath(treeNode), null);
        }

        /// <summary>
        /// First the name rules in New mode (null id for a new item), then a duplicate check
        /// against the queued nodes at the same path; either failure returns false.
        /// </summary>
        private bool CheckDuplication(NodeType nodeType, string path, NodeId id)
        {
            if (nodeType == NodeType.Folder)
            {
                if (!StringUtils.CheckInputFolder(this.textBoxFolderName.Text, EVNETO.GUI.FormSetting.ExecMode.New, id, null, true, true))
                {
                    return false;
                }
                return ProjectSimpleCreator.CheckAddedNodeDuplication(addedNodes, this.textBoxFolderName.Text, path, nodeType, true);
            }
            else
            {
                if (this.radioButtonCircuit.Checked)
                {
                    if (!StringUtils.CheckInputPage(this.textBoxPageName.Text, EVNETO.GUI.FormSetting.ExecMode.New, id, null, true, true))
                    {
                        return false;
                    }
                }
                else if (!StringUtils.CheckInputPage(this.textBoxPageName.Text, EVNETO.GUI.FormSetting.ExecMode.New, id, null, true, true))
                {
                    return false;
                }
                return ProjectSimpleCreator.CheckAddedNodeDuplication(addedNodes, this.textBoxPageName.Text, path, nodeType, true);
            }
        }

        /// <summary>
        /// Expands the node and then, by recursion, every node below it.
        /// </summary>
        private void ExpandTreeChildrenNode(TreeNode treeNode)
        {
            treeNode.Expand();
            foreach (TreeNode treeNode2 in treeNode.Nodes)
            {
                ExpandTreeChildrenNode(treeNode2);
            }
        }


        /// <summary>
        /// Searches depth-first, checking each node before its children; returns the first node
        /// whose FullPath equals the given text, or null if none does.
        /// </summary>
        private TreeNode FindNodeByFullPath(TreeNodeCollection nodes, string fullPathToFind)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath.Equals(fullPathToFind))
                {
                    return node;
                }
                TreeNode foundNode = FindNodeByFullPath(node.Nodes, fullPathToFind);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }

            return null;
        }

        private void textBoxScale_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace and Ctrl combinations pass, and so do ASCII
            // digits; every other key is dropped. Text pasted in is not filtered here, so
            // textBoxScale_TextChanged still checks whatever arrives.
            if (char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        private void button_Browser_Click(object sender, EventArgs e)
        {
            // The dialog opens at the path already typed; cancelling it leaves the text unchanged.
            this.wizardFolderBrowser.SelectedPath = this.textBoxProjectFolder.Text;
            if (this.wizardFolderBrowser.ShowDialog(this) == DialogResult.OK)
            {
                this.textBoxProjectFolder.Text = this.wizardFolderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Wired only to the hidden Initial radio on the type page. Picking a visible type unchecks
        /// Initial, which raises this handler and enables Next.
        /// </summary>
        private void radioButton_CheckedChange(object sender, EventArgs e)
        {
            this.buttonNext.Enabled = true;
        }

        /// <summary>
        /// Wired to the hidden radio on the mode page; Next becomes enabled once choosing new or
        /// edit unchecks it.
        /// </summary>
        private void radioButtonSelectMode_CheckedChange(object sender, EventArgs e)
        {
            this.buttonNext.Enabled = !radioButtonInitialSelected.Checked;
        }

        private void treeViewSelectTypeTree_Selected(object sender, TreeViewEventArgs e)
        {
            // Uses the same parent rule as CheckNameVarify, then rechecks the typed name at the
            // new position, but only on the two name pages.
            TreeNode treeNode = e.Node;
            if (this.treeViewSelectTypeTree.SelectedNode == null)
            {
                treeNode = this.treeViewSelectTypeTree.Nodes[0];
            }
            else if ((string)this.treeViewSelectTypeTree.SelectedNode.Tag == "Page")
            {
                treeNode = this.treeViewSelectTypeTree.SelectedNode.Parent;
            }

            switch ((WizardPage)this.tabWizard.SelectedIndex)
            {
                case WizardPage.eInputPage:
                    this.buttonNext.Enabled = this.CheckDuplication(NodeType.Page, ProjectSimpleCreator.GetFullPath(treeNode), null);
                    return;
                case WizardPage.eInputFolder:
                    this.buttonNext.Enabled = this.CheckDuplication(NodeType.Folder, ProjectSimpleCreator.GetFullPath(treeNode), null);
                    return;
                default:
                    return;
            }
        }

        private void removeTemporaryNode()
        {
            // The reference is set to null after removal, so a second call does nothing.
            if (_temporaryNode != null)
            {
                treeViewSelectTypeTree.Nodes.Remove(_temporaryNode);
                _temporaryNode = null;
            }
        }

        private void SetProjectWizardIntValueToUserIO()
        {
            // Despite the name, this only reads HideWizard: a stored 1 unchecks the box and any
            // other value checks it. Writing happens in buttonNext_Click on this page.
            if (_userIO.GetProjectWizardIntValue("HideWizard", 0) == 1)
            {
                checkBoxShowUpWizardOnStartup.Checked = false;
                return;
            }
            checkBoxShowUpWizardOnStartup.Checked = true;
        }

        /// <summary>
        /// The button is visible only in multi mode on the type page; it creates the project from
        /// the items already queued, without going through the next-action page.
        /// </summary>
        private void buttonNewProject_Click(object sender, EventArgs e)
        {
            CreateNewProject(_projectAttributes);
        }
    }
}
