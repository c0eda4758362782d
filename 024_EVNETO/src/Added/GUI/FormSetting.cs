using System;
using System.Windows.Forms;

namespace EVNETO.GUI
{
    /// <summary>
    /// プロジェクト/フォルダ/ページ設定画面. The setting object fills it (LoadForm, GetExistList),
    /// copies an existing node's values into it when one is chosen (SetFormSetting), and reads it
    /// back on OK (GetFormSetting); the dialog closes only when that succeeds. The tabs are in the
    /// order of BaseSetting.TabPageIndex.
    /// </summary>
    public class FormSetting : FormBase
    {
        /// <summary>What the dialog is opened for.</summary>
        public enum ExecMode
        {
            Unknown,
            New,
            Create,
            Edit,
            Copy,
            EditAttributesOnly,
        }

        private readonly BaseSetting _setting;

        public TabControl tabControl;

        // プロジェクト
        public TextBox txtProjectName;
        public TextBox txtProjectDiscript;
        public TextBox txtSavePath;
        public ComboBox cmbStandard;
        public CheckBox chkExistProject;
        public ComboBox cmbExistProject;
        public Label lblComment;
        public UserCtrlAttribute usrCtrlProjectAtt;

        // フォルダ
        public TextBox txtFolderName;
        public TextBox txtFolderDiscript;

        // ページ
        public Panel panelPage;
        public TextBox txtPageName;
        public TextBox txtPageDiscript;
        public NumericUpDown numPageNo;
        public ComboBox cmbPageKind;
        public ComboBox cmbExistPage;
        public TextBox txtZuwaku;
        public Button btnZuwaku;
        public TextBox txtLoc;
        public ListBox lstLoc;
        public NumericUpDown numScale1;
        public NumericUpDown numScale2;
        public CheckBox chkTopped;
        public UserCtrlAttribute usrCtlPageAtt;
        private CheckBox chkAutoScale;

        // 線番
        public UserCtrlSenban usrCtrlSenban;

        // 表示形式
        public GroupBox groupBoxOrder;
        public GroupBox groupBoxXref;
        public GroupBox groupBoxXrefAddress;
        public GroupBox groupBoxXrefDisp;
        public ComboBox comboBoxXrefFormatItem;
        public TextBox txtXrefFormat;
        public GroupBox groupBoxWireStyle;
        public GroupBox groupBoxCross;
        public GroupBox groupBoxTMark;
        public GroupBox groupBoxChohyo;
        public GroupBox groupBoxLoc;
        public TextBox txtLocTE;
        public TextBox txtLocTI;
        public TextBox txtLocCE;
        public TextBox txtLocCI;
        public NumericUpDown numLocSpan;
        public GroupBox groupBoxCableList;
        public TextBox txtCableExternal;
        public TextBox txtCableInternal;
        public GroupBox groupBoxCableTerminal;
        public CheckBox chkIgnoreCableTerminal;
        public GroupBox groupConPt;
        public GroupBox groupConPtShape;
        public NumericUpDown nudConPtSize;
        public NumericUpDown nudJumpSymRad;
        public NumericUpDown nudTwistWidth;

        // 接点表
        public GroupBox groupContactTableAddress;
        public TextBox txtBaseSettenFileName;
        public NumericUpDown numDistX;
        public NumericUpDown numDistY;

        // シンボル
        public PictureBox pictureBoxLoc;

        private Button btnXml;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The setting object drives every step of the dialog. The Load, selection and OK handlers
        /// all read it, so it has to be set before the form is shown.
        /// </summary>
        public FormSetting(BaseSetting setting)
        {
            _setting = setting;
            // This call creates the controls, so it must come before the handlers below are
            // attached to cmbExistProject, cmbExistPage and btnOK. Any earlier and those fields
            // are still null.
            InitializeComponent();
            // Like the other windows that read the master database (FormSenban, FormWireDefinition):
            // open it for the form's life, close it when the form closes.
            EVNETO.Common.EVNETOApp.SystemManager.Instance.MasterDB = new EVNETO.Common.SQLite.DBConnection(EVNETO.Common.EVNETOApp.SystemManager.Instance.MasterDBPath, true);
            FormClosed += (s, e) => EVNETO.Common.EVNETOApp.SystemManager.Instance.MasterDB.Disconnect();
            // The existing-node lists are filled first and the form values loaded after, so
            // LoadForm finds the lists already in place.
            Load += (s, e) =>
            {
                _setting.GetExistList(this);
                _setting.LoadForm(this);
            };
            // SelectionChangeCommitted is raised only when the user picks an item, not when code
            // sets the selection. So LoadForm can select an entry without copying that node's
            // values over the form.
            cmbExistProject.SelectionChangeCommitted += (s, e) => _setting.SetFormSetting(this);
            cmbExistPage.SelectionChangeCommitted += (s, e) => _setting.SetFormSetting(this);
            btnOK.Click += (s, e) =>
            {
                // When GetFormSetting returns false, the dialog stays open with no result and the
                // user can correct the entries. Cancel closes it through the button's own
                // DialogResult.
                if (_setting.GetFormSetting(this))
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
        }

        /// <summary>Whether drawing uses the page scale (the auto-scale check box).</summary>
        public bool GetAutoScaleValue()
        {
            return chkAutoScale.Checked;
        }

        public void SetAutoScaleValue(bool value)
        {
            chkAutoScale.Checked = value;
        }

        /// <summary>Shows or hides the button that reads the settings from an XML file.</summary>
        public void visibleXmlButton(bool visible)
        {
            btnXml.Visible = visible;
        }

        /// <summary>
        /// Builds a group of mutually exclusive radio buttons. Each button's Tag is its index, and
        /// the first one starts checked. Height grows 22 per entry, e.g. four entries give 24 + 88
        /// = 112.
        /// </summary>
        private static GroupBox RadioGroup(string name, params string[] texts)
        {
            var box = new GroupBox { Name = name, Text = name, Height = 24 + 22 * texts.Length, Width = 280 };
            for (int i = 0; i < texts.Length; i++)
            {
                box.Controls.Add(new RadioButton { Text = texts[i], Tag = i, Checked = i == 0, Location = new System.Drawing.Point(10, 18 + 22 * i), Width = 250 });
            }
            return box;
        }

        /// <summary>
        /// Value starts at 0 and is raised to the minimum when that is above it. So the scale
        /// fields start at 0.0001 and the point sizes at 0.01.
        /// </summary>
        private static NumericUpDown Number(decimal min, decimal max, int decimals)
        {
            return new NumericUpDown { Minimum = min, Maximum = max, DecimalPlaces = decimals };
        }

        /// <summary>
        /// Lays the controls out top to bottom. They wrap into a new column when the page is too
        /// short, and the page scrolls when it is too narrow.
        /// </summary>
        private static TabPage Page(string text, params System.Windows.Forms.Control[] controls)
        {
            var page = new TabPage(text);
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = true };
            flow.Controls.AddRange(controls);
            page.Controls.Add(flow);
            return page;
        }

        /// <summary>
        /// Tabs are added in the order of BaseSetting.TabPageIndex. Adding, removing or moving a
        /// tab shifts every index after it.
        /// </summary>
        private void InitializeComponent()
        {
            txtProjectName = new TextBox { Name = "txtProjectName" };
            txtProjectDiscript = new TextBox { Name = "txtProjectDiscript" };
            txtSavePath = new TextBox { Name = "txtSavePath" };
            cmbStandard = new ComboBox { Name = "cmbStandard" };
            chkExistProject = new CheckBox { Name = "chkExistProject", Text = "既存プロジェクトの設定を使用" };
            cmbExistProject = new ComboBox { Name = "cmbExistProject", DropDownStyle = ComboBoxStyle.DropDownList };
            lblComment = new Label { Name = "lblComment", AutoSize = true };
            usrCtrlProjectAtt = new UserCtrlAttribute { Name = "usrCtrlProjectAtt" };

            txtFolderName = new TextBox { Name = "txtFolderName" };
            txtFolderDiscript = new TextBox { Name = "txtFolderDiscript" };

            txtPageName = new TextBox { Name = "txtPageName" };
            txtPageDiscript = new TextBox { Name = "txtPageDiscript" };
            numPageNo = Number(0, 99999, 0);
            cmbPageKind = new ComboBox { Name = "cmbPageKind", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DrawingKind", ValueMember = "KindID" };
            cmbExistPage = new ComboBox { Name = "cmbExistPage", DropDownStyle = ComboBoxStyle.DropDownList };
            txtZuwaku = new TextBox { Name = "txtZuwaku" };
            btnZuwaku = new Button { Name = "btnZuwaku", Text = "..." };
            txtLoc = new TextBox { Name = "txtLoc" };
            lstLoc = new ListBox { Name = "lstLoc" };
            numScale1 = Number(0.0001m, 100000, 4);
            numScale2 = Number(0.0001m, 100000, 4);
            chkTopped = new CheckBox { Name = "chkTopped", Text = "最前面" };
            chkAutoScale = new CheckBox { Name = "chkAutoScale", Text = "縮尺で作図" };
            usrCtlPageAtt = new UserCtrlAttribute { Name = "usrCtlPageAtt" };
            panelPage = new Panel { Name = "panelPage", AutoSize = true };
            var pageFlow = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
            pageFlow.Controls.AddRange(new System.Windows.Forms.Control[] { txtPageName, txtPageDiscript, numPageNo, cmbPageKind, txtZuwaku, btnZuwaku, txtLoc, lstLoc, numScale1, numScale2, chkAutoScale, chkTopped });
            panelPage.Controls.Add(pageFlow);

            usrCtrlSenban = new UserCtrlSenban { Name = "usrCtrlSenban", Height = 400, Width = 480 };

            groupBoxOrder = RadioGroup("groupBoxOrder", "横方向", "縦方向");
            groupBoxXrefAddress = RadioGroup("groupBoxXrefAddress", "アルファベット", "数字");
            groupBoxXrefDisp = RadioGroup("groupBoxXrefDisp", "ページ番号[アドレス]", "ページ名[アドレス]", "ページ名[ページ番号]", "カスタム設定");
            comboBoxXrefFormatItem = new ComboBox { Name = "comboBoxXrefFormatItem" };
            txtXrefFormat = new TextBox { Name = "txtXrefFormat" };
            groupBoxXref = new GroupBox { Name = "groupBoxXref", Text = "相互参照", AutoSize = true };
            groupBoxCross = RadioGroup("groupBoxCross", "しない", "する");
            groupBoxTMark = RadioGroup("groupBoxTMark", "しない", "する");
            groupBoxWireStyle = new GroupBox { Name = "groupBoxWireStyle", Text = "線種", AutoSize = true };
            groupBoxChohyo = RadioGroup("groupBoxChohyo", "登録", "上書き");
            txtLocTE = new TextBox { Name = "txtLocTE" };
            txtLocTI = new TextBox { Name = "txtLocTI" };
            txtLocCE = new TextBox { Name = "txtLocCE" };
            txtLocCI = new TextBox { Name = "txtLocCI" };
            numLocSpan = Number(0, 1000, 2);
            groupBoxLoc = new GroupBox { Name = "groupBoxLoc", Text = "ロケーション", AutoSize = true };
            txtCableExternal = new TextBox { Name = "txtCableExternal" };
            txtCableInternal = new TextBox { Name = "txtCableInternal" };
            groupBoxCableList = new GroupBox { Name = "groupBoxCableList", Text = "ケーブル", AutoSize = true };
            chkIgnoreCableTerminal = new CheckBox { Name = "chkIgnoreCableTerminal", Text = "端子番号を付与しない" };
            groupBoxCableTerminal = new GroupBox { Name = "groupBoxCableTerminal", Text = "ケーブル端子", AutoSize = true };
            groupConPtShape = RadioGroup("groupConPtShape", "白丸", "黒丸");
            nudConPtSize = Number(0.01m, 100, 2);
            nudJumpSymRad = Number(0.01m, 100, 2);
            nudTwistWidth = Number(0.01m, 1000, 2);
            groupConPt = new GroupBox { Name = "groupConPt", Text = "接点", AutoSize = true };
            groupContactTableAddress = RadioGroup("groupContactTableAddress", "しない", "追加");
            txtBaseSettenFileName = new TextBox { Name = "txtBaseSettenFileName" };
            numDistX = Number(0, 100000, 2);
            numDistY = Number(0, 100000, 2);
            pictureBoxLoc = new PictureBox { Name = "pictureBoxLoc", Width = 200, Height = 150, SizeMode = PictureBoxSizeMode.Zoom };

            AddFlow(groupBoxXref, groupBoxXrefAddress, groupBoxXrefDisp, comboBoxXrefFormatItem, txtXrefFormat);
            AddFlow(groupBoxWireStyle, groupBoxCross, groupBoxTMark);
            AddFlow(groupBoxLoc, txtLocTE, txtLocTI, txtLocCE, txtLocCI, numLocSpan);
            AddFlow(groupBoxCableList, txtCableExternal, txtCableInternal);
            AddFlow(groupBoxCableTerminal, chkIgnoreCableTerminal);
            AddFlow(groupConPt, groupConPtShape, nudConPtSize, nudJumpSymRad, nudTwistWidth);

            tabControl = new TabControl { Name = "tabControl", Dock = DockStyle.Fill };
            tabControl.TabPages.Add(Page("プロジェクト", txtProjectName, txtProjectDiscript, txtSavePath, cmbStandard, chkExistProject, cmbExistProject, lblComment, usrCtrlProjectAtt));
            tabControl.TabPages.Add(Page("フォルダ", txtFolderName, txtFolderDiscript));
            tabControl.TabPages.Add(Page("ページ", panelPage, cmbExistPage, usrCtlPageAtt));
            tabControl.TabPages.Add(Page("線番", usrCtrlSenban));
            tabControl.TabPages.Add(Page("表示形式", groupBoxOrder, groupBoxXref, groupBoxWireStyle, groupBoxChohyo, groupBoxLoc, groupBoxCableList, groupBoxCableTerminal, groupConPt));
            tabControl.TabPages.Add(Page("接点表", groupContactTableAddress, txtBaseSettenFileName, numDistX, numDistY));
            tabControl.TabPages.Add(Page("シンボル", pictureBoxLoc));

            btnXml = new Button { Text = "XML読込", Visible = false };
            btnOK = new Button { Text = "OK" };
            btnCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new System.Windows.Forms.Control[] { btnCancel, btnOK, btnXml });

            Controls.Add(tabControl);
            Controls.Add(buttons);
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(640, 560);
            StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// Puts the controls in a top-down flow inside the group box. The AutoSize boxes passed
        /// here grow to fit it.
        /// </summary>
        private static void AddFlow(GroupBox box, params System.Windows.Forms.Control[] controls)
        {
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            flow.Controls.AddRange(controls);
            box.Controls.Add(flow);
        }
    }
}
