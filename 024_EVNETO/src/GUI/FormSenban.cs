/*
 * A WinForms dialog edits a wire-number style, drawn by the embedded UserCtrlSenban, together with
 * a wire kind, a drawing color, per-attribute display flags, a fixed flag and a line type. Each
 * constructor opens the master database, fills cmbWire from the wire style list with a default
 * entry first, then fills the controls from the caller's data or the user ini file and enables
 * controls per ExecMode. The constructors also feed page and project attribute prompts to the
 * control. The caller should set UsedSenban, UsedSenbanString and OriginalSenban before showing
 * the dialog, because btnOK_Click checks the chosen number against them. On OK the values are
 * copied into the public properties and Info, and closing the form disconnects the master
 * database.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Colors;
using Color = Itjp.Ijcad.Colors.Color;
using EVNETO.Command;
using EVNETO.Command.Helper;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Attribute;
using EVNETO.Common.Ini;
using EVNETO.Common.SQLite;
using EVNETO.ProjectObject;
using EVNETO.Common.Utility;
using System;



namespace EVNETO.GUI
{
    /// <summary>
    /// 線番のフォームを閲覧します。
    /// </summary>
    public class FormSenban : FormBase
    {
        #region プロパティ

        /// <summary>
        /// 既存の線番情報のリストです。
        /// </summary>
        public List<int> UsedSenban { get; } = new List<int>();
        /// <summary>
        /// Display strings of existing numbers (prefix + number + suffix), matched exactly in
        /// btnOK_Click; nothing in this form adds to this list or to UsedSenban.
        /// </summary>
        public List<string> UsedSenbanString { get; } = new List<string>();
        /// <summary>
        /// 編集中のワイヤー種別情報リストです。
        /// </summary>
        private readonly List<WireDefinition> _wireLists = new List<WireDefinition>();

        ///<summary>
        /// 変更後のワイヤー情報を返します。
        /// </summary>
        public WireDefinition WireDef { get; private set; }

        /// <summary>
        /// Stays Unknown when only the parameterless constructor runs, so the Create-only checks in
        /// btnOK_Click are skipped.
        /// </summary>
        private ExecMode _execMode = ExecMode.Unknown;

        /// <summary>
        /// While false, rdbColor_Click returns at once; the first constructor clears it only around
        /// its own selection of rdbColor so that no color dialog opens.
        /// </summary>
        private bool isUpdateColor = true;

        #endregion

        #region メンバ変数

        /// <summary>
        /// コントロール有効無効
        /// </summary>
        private bool _enableWire = true;

        private IContainer components = null;
        private Button btnOK;
        private Button btnCancel;
        private UserCtrlSenban ctlSenban;
        private GroupBox gBoxWireKind;
        private TextBox txtDesc;
        private Label label13;
        private TextBox txtWidth;
        private Label label12;
        private TextBox txtKind;
        private Label label9;
        private TextBox txtColor;
        private Label label8;
        /// <summary>
        /// cmbWire is a DropDownList, so its Text can only take a name already in the list; the
        /// constructors check the name before assigning it.
        /// </summary>
        private ComboBox cmbWire;
        private Label label2;
        /// <summary>
        /// Both radio buttons look like buttons; rdbColor.Tag holds the color key string that
        /// btnOK_Click reads, and its back color shows that color.
        /// </summary>
        private RadioButton rdbByLayer;
        private RadioButton rdbColor;
        private CheckBox chkKind;
        private CheckBox chkWidth;
        private CheckBox chkDesc;
        private CheckBox chkWireName;
        private Label label1;
        private CheckBox chkColor;
        private Label label3;
        private CheckBox chkKakutei;
        private Label label4;
        private GroupBox groupLineType;
        private ComboBox comboLineType;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 新規項目の場合はこちらを使用します
        /// </summary>
        public FormSenban()
        {
            // Both other constructors chain here through this(), so every control exists before
            // they touch it.
            InitializeComponent();
        }

        /// <summary>
        /// Used to insert or update from a SenbanFormInfo; isUpdate only changes the OK caption.
        /// </summary>
        public FormSenban(SenbanFormInfo info, PageNode pageInfo, ExecMode mode, bool isUpdate) : this()
        {
            _execMode = mode;
            // The connection opened here is closed in FormSenban_FormClosed.
            SystemManager.Instance.MasterDB = new DBConnection(SystemManager.Instance.MasterDBPath, true);

            AryInvisible = info.AryInvisible;
            var oldStyleCountup = info.Style.Countup;
            // In Create mode, the count-up value from the last confirmed Create dialog (a static
            // shared by all instances) is shown instead; the caller's value is put back two lines
            // later, so info.Style is not left changed.
            if (mode == ExecMode.Create && _previousCountUpStyle != null)
            {
                info.Style.Countup = _previousCountUpStyle.Value;
            }
            ctlSenban.SetFormItem(info.Style);
            info.Style.Countup = oldStyleCountup;
            var db = SystemManager.Instance.MasterDB.Execute(SQLCreater.WireStyleList());
            var recs = new List<string>();
            // The default definition goes first in both lists, so the combo's first entry is the
            // default wire.
            _wireLists.Insert(0, WireDefinition.GetDefault());
            recs.Insert(0, _wireLists[0].WireName);

            foreach (DataRow row in db.Rows)
            {
                _wireLists.Add(new WireDefinition(row["WireName"].ToString(), row["Color"].ToString(), row["Kind"].ToString(), row["Width"].ToString(), row["Desc"].ToString()));
                recs.Add(row["WireName"].ToString());
            }
            cmbWire.DataSource = recs;
            // When the name is not in the list, the selection made by the data binding is left as
            // it is.
            if (recs.Exists(r => r == info.WireDef.WireName))
            {
                cmbWire.Text = info.WireDef.WireName;
                txtColor.Text = info.WireDef.Color;
                txtKind.Text = info.WireDef.Kind;
                txtWidth.Text = info.WireDef.Width;
                txtDesc.Text = info.WireDef.Desc;
            }

            // Maps an index to "visible" as the negation of AryInvisible; an index beyond the list
            // counts as visible. For example, {false, true} checks chkWireName, clears chkColor
            // and checks the other three.
            var func = new Func<int, bool>(idx =>
                {
                    var isVal = true;
                    if (idx >= 0 && info.AryInvisible.Count > idx)
                    {
                        isVal = !info.AryInvisible[idx];
                    }
                    return isVal;
                }
            );
            chkWireName.Checked = func(0);
            chkColor.Checked = func(1);
            chkKind.Checked = func(2);
            chkWidth.Checked = func(3);
            chkDesc.Checked = func(4);

            if (isUpdate)
            {
                btnOK.Text = "更新";
            }
            else
            {
                btnOK.Text = "挿入";
            }
            if (info.ColorName == "ByLayer")
            {
                SetCheck(gBoxWireKind);
            }
            else
            {
                isUpdateColor = false;
                SetCheck(gBoxWireKind, 1);
                var col = DwgInfoUtils.ColorFromKeyString(info.ColorName);
                rdbColor.BackColor = col.ColorValue;
                isUpdateColor = true;
            }
            // Set in both branches, so btnOK_Click always finds the key string in Tag.
            rdbColor.Tag = info.ColorName;

            // In Create mode this runs after the values above, so saved ini values override the
            // wire, check boxes, radio choice and color taken from info.
            if (mode == ExecMode.Create)
            {
                // ini 保存のデータから復元
                RestoreFromUserIni(recs);
            }

            // Edit mode turns on NoMoveEnable and hides count-up; Copy mode only locks the line
            // type here.
            if (mode == ExecMode.Edit)
            {
                ctlSenban.NoMoveEnable = true; 
                ctlSenban.UnVisibleCoutup();
            }
            else if (mode == ExecMode.Copy)
            {
                comboLineType.Enabled = false;
            }

            chkKakutei.Checked = info.IsKakutei;
            WireNumberType = info.WireNumberType;
            
            // One value is chained to all four Enabled properties: they are disabled only in Copy
            // mode.
            gBoxWireKind.Enabled = chkKakutei.Enabled = label4.Enabled = ctlSenban.gBoxSenban.Enabled = (mode != ExecMode.Copy);

            // Only EditAttributesOnly locks the position and angle groups.
            var isEnabled = (mode != ExecMode.EditAttributesOnly);
            ctlSenban.gBoxPosition.Enabled = isEnabled;
            ctlSenban.gBoxSenbanAngle.Enabled = isEnabled;

            
            // A null pageInfo gives a null prjNode; GetAttributePrompts then returns empty lists,
            // so the combo gets empty arrays.
            var prjNode = (pageInfo?.Id?.GetParentProjectId()?.GetObject() as ProjectNode);
            // 属性値置き換えリストの作成
            var lstPrompt = GetAttributePrompts(pageInfo?.Info, "PAGE").ToArray();
            var projPrompt = GetAttributePrompts(prjNode?.Info, "PROJECT").ToArray();
            // 属性値
            ConvertItems(ref lstPrompt, false);
            ConvertItems(ref projPrompt, true);
            // コンボボックス設定
            ctlSenban.AddComboBoxFormatItem(lstPrompt, projPrompt, true);

        }

        
        /// <summary>
        /// The two fixed line types are added at load time, after the constructor has set
        /// WireNumberType; the combo is not a DropDownList, so any stored text is shown as is.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            comboLineType.Items.Add("コモン線");
            comboLineType.Items.Add("アース");
            comboLineType.Text = WireNumberType;
        }
        /// <summary>
        /// データ編集時に
        /// </summary>
        public FormSenban(BaseNode nodeInfo, StyleLineNumber styleValue, ExecMode mode) : this()
        {
            // Used when editing data for a page or project node. Wire selection stays disabled
            // here, and ini values are always restored.
            _execMode = mode;
            SystemManager.Instance.MasterDB = new DBConnection(SystemManager.Instance.MasterDBPath, true);

            // Five entries, one per display check box, all starting hidden; btnOK_Click overwrites
            // them from the check boxes.
            AryInvisible = new List<bool> { true, true, true, true, true };

            var oldStyleCountup = styleValue.Countup;
            if (mode == ExecMode.Create && _previousCountUpStyle != null)
            {
                styleValue.Countup = _previousCountUpStyle.Value;
            }
            ctlSenban.SetFormItem(styleValue);
            styleValue.Countup = oldStyleCountup;
            var db = SystemManager.Instance.MasterDB.Execute(SQLCreater.WireStyleList());
            var recs = new List<string>();
            _wireLists.Insert(0, WireDefinition.GetDefault());
            recs.Insert(0, _wireLists[0].WireName);

            foreach (DataRow row in db.Rows)
            {
                _wireLists.Add(new WireDefinition(row["WireName"].ToString(), row["Color"].ToString(), row["Kind"].ToString(), row["Width"].ToString(), row["Desc"].ToString()));
                recs.Add(row["WireName"].ToString());
            }
            // 線色選択を使用不可
            gBoxWireKind.Enabled = false;
            // With this false, btnOK_Click skips SaveToUserIni, so this path reads the ini file
            // but never writes it.
            _enableWire = false;
            
            ctlSenban.SetPositionBox = 1;

            // Unlike the other constructor, this restores from the ini file in every mode.
            RestoreFromUserIni(recs);

            // 属性値置き換えリストの作成
            var pgNode = nodeInfo as PageNode;
            // A page node gives its parent project; a project node is used directly; any other
            // node leaves both null.
            ProjectNode prjNode = null;
            if (pgNode == null)
            {
                prjNode = nodeInfo as ProjectNode;
            }
            else
            {
                prjNode = pgNode.Id?.GetParentProjectId()?.GetObject() as ProjectNode;
            }

            // These stay null unless a page or project was found, and the nulls are passed to
            // AddComboBoxFormatItem as they are.
            string[] lstPrompt = null;
            string[] projPrompt = null;
            if(pgNode != null)
            {
                lstPrompt = GetAttributePrompts(pgNode.Info, "PAGE").ToArray();
                ConvertItems(ref lstPrompt, false);
            }
            if (prjNode != null)
            {
                projPrompt = GetAttributePrompts(prjNode.Info, "PROJECT").ToArray();
                ConvertItems(ref projPrompt, true);
            }
            // コンボボックス設定
            ctlSenban.AddComboBoxFormatItem(lstPrompt, projPrompt, true);
        }

        /// <summary>
        /// Null until OK is first confirmed; later confirmations reuse the same instance.
        /// </summary>
        public SenbanFormInfo Info { get; private set; }

        /// <summary>
        /// Rejects a number already in use, asks for confirmation when count-up may skip used
        /// numbers, then copies every control value into the properties and Info and closes with
        /// OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            StyleLineNumber = ctlSenban.GetFormItem();
            var isOverlap = false;
            // This is the text matched against UsedSenbanString. A match is allowed only when
            // OriginalSenban equals the new start number (the item keeps its own number). For
            // example, with OriginalSenban 12, start 12 passes and start 13 is rejected; with no
            // OriginalSenban, any match is rejected.
            var checkText = StyleLineNumber.Prefix + CmdSenbanBase.ConvertNumberToDisplay(StyleLineNumber.Countup, StyleLineNumber.StartNumber) + StyleLineNumber.Suffix;
            if (UsedSenbanString.Contains(checkText))
            {
                if (OriginalSenban.HasValue)
                {
                    if (OriginalSenban.Value != StyleLineNumber.StartNumber)
                    {
                        isOverlap = true;
                    }
                }
                else
                {
                    isOverlap = true;
                }
            }

            if(isOverlap)
            {
                MessageBox.Show("この番号は既に使用されています。\n開始番号を変更してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (_execMode == ExecMode.Create)
            {
                // Example: UsedSenban {3, 7} with count-up on. A start of 5 (≤ 7) asks for
                // confirmation and "No" keeps the dialog open; a start of 8 passes without asking.
                if (UsedSenban.Any() == true &&  IsCountUp() == true)
                {
                    var max = UsedSenban.Max();
                    if(StyleLineNumber.StartNumber <= max)
                    {
                        if (MessageBox.Show("カウントアップ時、使用済みの番号はスキップされます。\nよろしいですか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }                
            }

            if (rdbByLayer.Checked)
            {
                ColorName = "ByLayer";
            }
            else
            {
                ColorName = rdbColor.Tag.ToString();
            }
            // Color stores the ARGB value of the chosen color key.
            var col = DwgInfoUtils.ColorFromKeyString(ColorName);
            Color = col.ColorValue.ToArgb();
            WireDef = new WireDefinition(cmbWire.Text, txtColor.Text, txtKind.Text, txtWidth.Text, txtDesc.Text);

            // Index order matches the constructor's mapping, and at least five entries are
            // assumed. In the first constructor this is the same List instance as
            // info.AryInvisible, so the caller's list changes too.
            AryInvisible[0] = !chkWireName.Checked;
            AryInvisible[1] = !chkColor.Checked;
            AryInvisible[2] = !chkKind.Checked;
            AryInvisible[3] = !chkWidth.Checked;
            AryInvisible[4] = !chkDesc.Checked;

            IsKakutei = chkKakutei.Checked;
            WireNumberType = comboLineType.Text;

            if (_enableWire)
            {
                // ini 保存
                SaveToUserIni();
            }

            if (Info == null)
            {
                Info = new SenbanFormInfo();
            }

            Info.Style = StyleLineNumber;
            Info.WireDef = WireDef;
            Info.IsCountup = IsCountUp();
            Info.IsNoMove = IsNoMove();
            Info.ColorName = ColorName;
            Info.AryInvisible = AryInvisible;
            Info.IsKakutei = IsKakutei;
            Info.WireNumberType = WireNumberType;

            // Only Create records count-up, so the next Create dialog in this process starts with
            // it.
            if (_execMode == ExecMode.Create)
            {
                _previousCountUpStyle = StyleLineNumber.Countup;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void FormSenban_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including Cancel, and closes the connection each constructor
            // opened.
            SystemManager.Instance.MasterDB.Disconnect();
        }
        #endregion
        #region 値取得

        public bool IsCountUp()
        {
            return ctlSenban.chkCountup.Checked;
        }

        public bool IsNoMove()
        {
            return ctlSenban.IsNoMove;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 選択された電線種別をテキストボックスに反映します。
        /// </summary>
        private void cmbWire_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only the first definition with a matching name is used because of the break; the
            // default entry at index 0 wins if a name repeats.
            foreach (var row in _wireLists.Where(w => w.WireName == cmbWire.Text))
            {
                txtColor.Text = row.Color;
                txtKind.Text = row.Kind;
                txtWidth.Text = row.Width;
                txtDesc.Text = row.Desc;
                break;
            }
        }

        private void rdbColor_Click(object sender, EventArgs e)
        {
            if (!isUpdateColor)
            {
                return;
            }
            // A Tag of null is passed on as null; if the dialog is cancelled, both the button
            // color and the Tag stay unchanged.
            var col = DwgInfoUtils.ColorFromKeyString(rdbColor.Tag?.ToString());
            var color = ShowColorDialog(col);
            if (color == null) 
            {
                return;
            }
            rdbColor.BackColor = color.ColorValue;
            // The Tag is stored as the key string so that btnOK_Click and SaveToUserIni can read
            // it back.
            rdbColor.Tag = DwgInfoUtils.ColorToKeyString(color);
            
        }
        #endregion
        #region 色取得
        /// <summary>
        /// Returns null on cancel; ByBlock and ByLayer are not offered.
        /// </summary>
        private static Color ShowColorDialog(Color currentColor)
        {
            // 選択色がByLayer属性を持っていない場合、ByBlock,ByLayer属性を非表示とする
            var color = new Itjp.Ijcad.Windows.ColorDialog() { Color = currentColor, IncludeByBlockByLayer = false };
            if (color.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return color.Color;
        }

        #endregion

        #region ini 保存/取得
       /// <summary>
       /// ini ファイルから前回の値を復元する。存在しないキーは初期値を使用する
       /// </summary>
       /// <param name="wireNameList">復元する WireName のコンボボックスにおけるリスト</param>
        private void RestoreFromUserIni(IEnumerable<string> wireNameList)
        {
            SystemManager.Instance.LOGGER.Debug("前回値からの復元");
            var userIO = new UserIO();
            // Keys are the form Name plus a control Name, and the current value is the default.
            // The four text boxes are restored only when the saved wire name is still in the list.
            var wireName = userIO.GetValue(Name, cmbWire.Name, cmbWire.Text);
            if (wireNameList.Any(name => name == wireName))
            {
                cmbWire.Text = wireName;
                Action<TextBox> func = (textBox) =>
                {
                    textBox.Text = userIO.GetValue(Name, textBox.Name, textBox.Text);
                };
                func(txtColor);
                func(txtKind);
                func(txtWidth);
                func(txtDesc);
            }

            Action<CheckBox> funcCheckbox = (chk) =>
            {
                // A missing key gives 0, so the check box ends unchecked.
                chk.Checked = userIO.GetIntValue(Name, chk.Name, 0) == 1;
            };
            funcCheckbox(chkWireName);
            funcCheckbox(chkColor);
            funcCheckbox(chkKind);
            funcCheckbox(chkWidth);
            funcCheckbox(chkDesc);

            rdbByLayer.Checked = userIO.GetIntValue(Name, rdbByLayer.Name, 0) == 1;
            rdbColor.Checked = userIO.GetIntValue(Name, rdbColor.Name, 0) == 1;
            // If neither button was saved as checked, ByLayer is chosen.
            if (!(rdbByLayer.Checked || rdbColor.Checked))
            {
                rdbByLayer.Checked = true;
            }
            rdbColor.BackColor = System.Drawing.Color.FromArgb(userIO.GetIntValue(Name, rdbColor.Name + "_Color", 0));
            rdbColor.Tag = userIO.GetValue(Name, rdbColor.Name + "_ColorName", "");

        }
        /// <summary>
        /// Static, so it is shared by every FormSenban in the process and kept across dialogs; it
        /// is null until a Create dialog is confirmed.
        /// </summary>
        private static int? _previousCountUpStyle;
        /// <summary>
        /// Writes with the same keys that RestoreFromUserIni reads; check boxes and radio buttons
        /// are stored as 1 or 0.
        /// </summary>
        private void SaveToUserIni()
        {
            SystemManager.Instance.LOGGER.Debug("画面上の値の保存");
            var userIO = new UserIO();
            userIO.SetValue(Name, cmbWire.Name, cmbWire.Text);
            Action<TextBox> func = (textBox) =>
                    {
                        userIO.SetValue(Name, textBox.Name, textBox.Text);
                    };
            func(txtColor);
            func(txtKind);
            func(txtWidth);
            func(txtDesc);

            Action<CheckBox> funcCheckbox = (chk) =>
                    {
                        userIO.SetIntValue(Name, chk.Name, chk.Checked ? 1 : 0);
                    };
            funcCheckbox(chkWireName);
            funcCheckbox(chkColor);
            funcCheckbox(chkKind);
            funcCheckbox(chkWidth);
            funcCheckbox(chkDesc);

            userIO.SetIntValue(Name, rdbByLayer.Name, rdbByLayer.Checked ? 1 : 0);
            userIO.SetIntValue(Name, rdbColor.Name, rdbColor.Checked ? 1 : 0);
            userIO.SetIntValue(Name, rdbColor.Name + "_Color", rdbColor.BackColor.ToArgb());
            userIO.SetValue(Name, rdbColor.Name + "_ColorName", rdbColor.Tag as string);
        }
        #endregion
        #region 属性値置換の共通処理
        /// <summary>
        /// 属性情報の文字列リストを抜き出します。
        /// </summary>
        /// <param name="info"></param>
        /// <param name="kindCode"></param>
        /// <returns></returns>
        private List<string> GetAttributePrompts(AttributeInfo info, string kindCode)
        {
            // Reads the first matching M_Attribute row and keeps each non-empty column value in
            // column order; for example, values "A", "", "B" give ["A", "B"]. Single quotes are
            // doubled before being placed in the SQL.
            var prompts = new List<string>();
            if (info == null || string.IsNullOrEmpty(kindCode))
            {
                return prompts;
            }
            try
            {
                var sql = $@"SELECT {SQLCreater.InfoFields(50)} FROM M_Attribute WHERE Category = '{kindCode.Replace("'", "''")}' AND BaseID = {info.BaseID} AND InfoName = '{info.InfoName?.Replace("'", "''")}';";
                var masterDt = SystemManager.Instance.MasterDB.Execute(sql);
                if (masterDt.Rows.Count <= 0)
                {
                    return prompts;
                }

                for (var index = 0; index < masterDt.Columns.Count; index++)
                {
                    var value = masterDt.Rows[0][index].ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        prompts.Add(value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported and the prompts gathered so far are returned, so the
                // caller still gets a list.
                EVNETO.Common.Interaction.Message.Error(ex);
                return prompts;
            }
            return prompts;
        }

        public string WireNumberType { get; set; }
        public StyleLineNumber StyleLineNumber {get; private set;}
        public string ColorName { get; private set; }
        public int Color { get; private set; }
        public List<bool> AryInvisible { get; private set; }
        public bool IsKakutei { get; set; }
        /// <summary>
        /// Set by the caller when editing, so that keeping the item's own start number is not
        /// reported as a duplicate.
        /// </summary>
        public int? OriginalSenban { get; set; }

		/// <summary>
		/// Converts each element in place with WireNoUtils.ConvertItem; bProj selects project
		/// rather than page handling. A null or empty array is left alone.
		/// </summary>
		public void ConvertItems(ref string[] items, bool bProj)
		{
			if (items == null || !items.Any())
            {
                return;
            }
			for (var i = 0; i < items.Length; i++)
			{
                WireNoUtils.ConvertItem(ref items[i], bProj);
			}
		}
		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the OK click, rdbColor click, cmbWire selection and
        /// FormClosed handlers. btnCancel is the CancelButton with DialogResult Cancel, so Esc
        /// closes without running btnOK_Click and Info stays null.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.ctlSenban = new UserCtrlSenban();
            this.gBoxWireKind = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rdbByLayer = new System.Windows.Forms.RadioButton();
            this.rdbColor = new System.Windows.Forms.RadioButton();
            this.chkKind = new System.Windows.Forms.CheckBox();
            this.chkWidth = new System.Windows.Forms.CheckBox();
            this.chkDesc = new System.Windows.Forms.CheckBox();
            this.chkWireName = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkColor = new System.Windows.Forms.CheckBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtKind = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbWire = new System.Windows.Forms.ComboBox();
            this.chkKakutei = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupLineType = new System.Windows.Forms.GroupBox();
            this.comboLineType = new System.Windows.Forms.ComboBox();
            this.gBoxWireKind.SuspendLayout();
            this.groupLineType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(294, 514);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(204, 514);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "挿入";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ctlSenban
            // 
            this.ctlSenban.Location = new System.Drawing.Point(3, 3);
            this.ctlSenban.Name = "ctlSenban";
            this.ctlSenban.Size = new System.Drawing.Size(624, 495);
            this.ctlSenban.TabIndex = 0;
            // 
            // gBoxWireKind
            // 
            this.gBoxWireKind.Controls.Add(this.label2);
            this.gBoxWireKind.Controls.Add(this.rdbByLayer);
            this.gBoxWireKind.Controls.Add(this.rdbColor);
            this.gBoxWireKind.Controls.Add(this.chkKind);
            this.gBoxWireKind.Controls.Add(this.chkWidth);
            this.gBoxWireKind.Controls.Add(this.chkDesc);
            this.gBoxWireKind.Controls.Add(this.chkWireName);
            this.gBoxWireKind.Controls.Add(this.label1);
            this.gBoxWireKind.Controls.Add(this.chkColor);
            this.gBoxWireKind.Controls.Add(this.txtDesc);
            this.gBoxWireKind.Controls.Add(this.label13);
            this.gBoxWireKind.Controls.Add(this.txtWidth);
            this.gBoxWireKind.Controls.Add(this.label12);
            this.gBoxWireKind.Controls.Add(this.txtKind);
            this.gBoxWireKind.Controls.Add(this.label9);
            this.gBoxWireKind.Controls.Add(this.txtColor);
            this.gBoxWireKind.Controls.Add(this.label3);
            this.gBoxWireKind.Controls.Add(this.label8);
            this.gBoxWireKind.Controls.Add(this.cmbWire);
            this.gBoxWireKind.Location = new System.Drawing.Point(325, 121);
            this.gBoxWireKind.Name = "gBoxWireKind";
            this.gBoxWireKind.Size = new System.Drawing.Size(289, 192);
            this.gBoxWireKind.TabIndex = 1;
            this.gBoxWireKind.TabStop = false;
            this.gBoxWireKind.Text = "ワイヤー種別";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "図面表示色";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdbByLayer
            // 
            this.rdbByLayer.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbByLayer.Checked = true;
            this.rdbByLayer.Location = new System.Drawing.Point(81, 159);
            this.rdbByLayer.Name = "rdbByLayer";
            this.rdbByLayer.Size = new System.Drawing.Size(79, 26);
            this.rdbByLayer.TabIndex = 8;
            this.rdbByLayer.TabStop = true;
            this.rdbByLayer.Tag = "0";
            this.rdbByLayer.Text = "ByLayer";
            this.rdbByLayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbByLayer.UseVisualStyleBackColor = true;
            // 
            // rdbColor
            // 
            this.rdbColor.Appearance = System.Windows.Forms.Appearance.Button;
            this.rdbColor.Location = new System.Drawing.Point(163, 159);
            this.rdbColor.Name = "rdbColor";
            this.rdbColor.Size = new System.Drawing.Size(79, 26);
            this.rdbColor.TabIndex = 9;
            this.rdbColor.Tag = "1";
            this.rdbColor.Text = "被覆色";
            this.rdbColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rdbColor.UseVisualStyleBackColor = true;
            this.rdbColor.Click += new System.EventHandler(this.rdbColor_Click);
            // 
            // chkKind
            // 
            this.chkKind.AutoSize = true;
            this.chkKind.Location = new System.Drawing.Point(264, 87);
            this.chkKind.Name = "chkKind";
            this.chkKind.Size = new System.Drawing.Size(15, 14);
            this.chkKind.TabIndex = 9;
            this.chkKind.UseVisualStyleBackColor = true;
            // 
            // chkWidth
            // 
            this.chkWidth.AutoSize = true;
            this.chkWidth.Location = new System.Drawing.Point(264, 112);
            this.chkWidth.Name = "chkWidth";
            this.chkWidth.Size = new System.Drawing.Size(15, 14);
            this.chkWidth.TabIndex = 9;
            this.chkWidth.UseVisualStyleBackColor = true;
            // 
            // chkDesc
            // 
            this.chkDesc.AutoSize = true;
            this.chkDesc.Location = new System.Drawing.Point(264, 137);
            this.chkDesc.Name = "chkDesc";
            this.chkDesc.Size = new System.Drawing.Size(15, 14);
            this.chkDesc.TabIndex = 9;
            this.chkDesc.UseVisualStyleBackColor = true;
            // 
            // chkWireName
            // 
            this.chkWireName.AutoSize = true;
            this.chkWireName.Location = new System.Drawing.Point(264, 36);
            this.chkWireName.Name = "chkWireName";
            this.chkWireName.Size = new System.Drawing.Size(15, 14);
            this.chkWireName.TabIndex = 7;
            this.chkWireName.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(257, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "表示";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkColor
            // 
            this.chkColor.AutoSize = true;
            this.chkColor.Location = new System.Drawing.Point(264, 62);
            this.chkColor.Name = "chkColor";
            this.chkColor.Size = new System.Drawing.Size(15, 14);
            this.chkColor.TabIndex = 8;
            this.chkColor.UseVisualStyleBackColor = true;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(81, 134);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(161, 19);
            this.txtDesc.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(46, 137);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "説明";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(81, 109);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(161, 19);
            this.txtWidth.TabIndex = 3;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "線の太さ";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKind
            // 
            this.txtKind.Location = new System.Drawing.Point(81, 84);
            this.txtKind.Name = "txtKind";
            this.txtKind.Size = new System.Drawing.Size(161, 19);
            this.txtKind.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(46, 87);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "線種";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtColor
            // 
            this.txtColor.Location = new System.Drawing.Point(81, 59);
            this.txtColor.Name = "txtColor";
            this.txtColor.Size = new System.Drawing.Size(161, 19);
            this.txtColor.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(46, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(34, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "被覆色";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbWire
            // 
            this.cmbWire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWire.FormattingEnabled = true;
            this.cmbWire.Location = new System.Drawing.Point(81, 33);
            this.cmbWire.Name = "cmbWire";
            this.cmbWire.Size = new System.Drawing.Size(162, 20);
            this.cmbWire.TabIndex = 0;
            this.cmbWire.SelectedValueChanged += new System.EventHandler(this.cmbWire_SelectedValueChanged);
            // 
            // chkKakutei
            // 
            this.chkKakutei.AutoSize = true;
            this.chkKakutei.Location = new System.Drawing.Point(361, 377);
            this.chkKakutei.Name = "chkKakutei";
            this.chkKakutei.Size = new System.Drawing.Size(99, 16);
            this.chkKakutei.TabIndex = 3;
            this.chkKakutei.Text = "確定線番とする";
            this.chkKakutei.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(371, 396);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(221, 30);
            this.label4.TabIndex = 4;
            this.label4.Text = "※\u3000確定された線番は、線番リセット機能で\u3000\u3000\u3000線番が更新されません。";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupLineType
            // 
            this.groupLineType.Controls.Add(this.comboLineType);
            this.groupLineType.Location = new System.Drawing.Point(325, 319);
            this.groupLineType.Name = "groupLineType";
            this.groupLineType.Size = new System.Drawing.Size(289, 52);
            this.groupLineType.TabIndex = 2;
            this.groupLineType.TabStop = false;
            this.groupLineType.Text = "線番種別";
            // 
            // comboLineType
            // 
            this.comboLineType.FormattingEnabled = true;
            this.comboLineType.Location = new System.Drawing.Point(81, 18);
            this.comboLineType.Name = "comboLineType";
            this.comboLineType.Size = new System.Drawing.Size(162, 20);
            this.comboLineType.TabIndex = 0;
            // 
            // FormSenban
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(629, 556);
            this.Controls.Add(this.groupLineType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkKakutei);
            this.Controls.Add(this.gBoxWireKind);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ctlSenban);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormSenban";
            this.Text = "線番";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSenban_FormClosed);
            this.gBoxWireKind.ResumeLayout(false);
            this.gBoxWireKind.PerformLayout();
            this.groupLineType.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 線番フォームの入出力情報です。
        /// </summary>
        public class SenbanFormInfo
        {
            /// <summary>
            /// Carries values into the first constructor and back out through Info after OK; this
            /// form neither reads nor writes Position or IsOverWrite.
            /// </summary>
            public bool IsCountup;
            public bool IsNoMove;
            public StyleLineNumber Style;
            public WireDefinition WireDef;
            public Point3d? Position;
            public bool IsKakutei;
            public bool IsOverWrite;
            public string WireNumberType;
            /// <summary>
            /// Five entries, one per display check box in the dialog's order; by default all are
            /// hidden.
            /// </summary>
            public List<bool> AryInvisible = new List<bool> { true, true, true, true, true };
            public string ColorName = "ByLayer";
            /// <summary>
            /// The default matches ColorName "ByLayer".
            /// </summary>
            public int Color = DwgInfoUtils.ColorByLayer.ColorValue.ToArgb();
        }

        /// <summary>
        /// 画面の実行モードです。
        /// </summary>
        public enum ExecMode
        {
            /// <summary>
            /// Create is the only mode that restores from the ini file in the first constructor and
            /// remembers count-up on OK.
            /// </summary>
            Create = 0,
            Edit = 1,
            Copy = 2,
            EditAttributesOnly = 3,
            Unknown = 4,
        }
	}
}
