/*
 * Shows a small modal dialog that collects one or two names for a pattern box, for adding,
 * renaming or copying a property, changing a symbol or wire number, or renaming the pattern
 * itself. The constructor stores the mode and the starting names. The Load event then calls
 * InitControls, which uses the mode to pick the title, the labels, and which text box can be
 * edited. btnOK_Click checks the input against SpecHolderManager and only then writes the box
 * texts back to PropertyName1 and PropertyName2. A failed check leaves DialogResult at None, and
 * the FormClosing handler refuses to close while it is None, so the dialog stays open until OK
 * passes or Cancel is chosen.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// プロパティ名を入力するフォームクラスです。
    /// </summary>
    public partial class FormSpecHolderProperty : EVNETO.GUI.FormBase
    {
        #region [定数・変数]

        protected static readonly string MB_MESSAGE_01 = $"プロパティ名が入力されていません。";
        /// <summary>
        /// The doubled braces in this interpolated string leave a literal "{0}" placeholder, which
        /// string.Format later fills with the rejected name.
        /// </summary>
        protected static readonly string MB_MESSAGE_02 = $"{{0}}はすでに登録されています。";
        protected static readonly string MB_MESSAGE_03 = $"パターン名が入力されていません。";
        protected static readonly string MB_MESSAGE_04 = $"パターン名に使用できない文字\u3000\\\u3000/\u3000:\u3000*\u3000?\u3000\" <>| が入力されています。";

        /// <summary>
        /// フォームモードの列挙型です。
        /// </summary>
        public enum FORM_TYPE
        {
            /// <summary>
            /// プロパティ名追加
            /// </summary>
            FORM_TYPE_PROP_ADD,
            /// <summary>
            /// プロパティ名変更
            /// </summary>
            FORM_TYPE_PROP_EDIT,
            /// <summary>
            /// プロパティ名複写
            /// </summary>
            FORM_TYPE_PROP_COPY,
            /// <summary>
            /// シンボル/線番変更
            /// </summary>
            FORM_TYPE_SYBL_EDIT,
            /// <summary>
            /// パターン名変更
            /// </summary>
            FORM_TYPE_PATTERN_EDIT
        };
        #endregion

        #region [プロパティ]

        /// <summary>
        /// フォームモードを取得・設定します。
        /// </summary>
        public FORM_TYPE FormType { get; set; }

        /// <summary>
        /// パターンボックス名を取得・設定します。
        /// </summary>
        public string PatternBox { get; set; }
        /// <summary>
        /// プロパティ名1（変更前の名称）を取得・設定します。
        /// </summary>
        public string PropertyName1 { get; set; }

        /// <summary>
        /// プロパティ名2（変更後の名称）を取得・設定します。
        /// </summary>
        public string PropertyName2 { get; set; }

        #endregion 

        #region [コンストラクタ]

        /// <summary>
        /// FormSpecHolderPropertyインスタンスを初期化します。
        /// </summary>
        public FormSpecHolderProperty(FORM_TYPE formType, string patternBox, string propName1, string propName2)
        {
            // Only the values are stored here; the controls are filled from them in InitControls
            // when the form loads, after InitializeComponent has created them.
            this.FormType = formType;
            this.PatternBox = patternBox;
            this.PropertyName1 = propName1;
            this.PropertyName2 = propName2;

            InitializeComponent();
          }
        #endregion

        #region [共有メンバ]
        /// <summary>
        /// フォームモードごとのタイトルです。
        /// </summary>
        public readonly string[] FORM_TITLE = new string[]
        {
            $"プロパティ名追加",
            $"プロパティ名変更",
            $"プロパティ名複写",
            $"シンボル/線番変更",
            $"パターン名変更"
        };

        /// <summary>
        /// フォームモードごとの1行目のラベルです。
        /// </summary>
        public readonly string[] FORM_LABEL1 = new string[]
        {
            $"新しいプロパティ名：",
            $"現在のプロパティ名：",
            $"元のプロパティ名：",
            $"現在のシンボル/線番：",
            $"現在のパターン名："
        };

        /// <summary>
        /// フォームモードごとの2行目のラベルです。
        /// </summary>
        public readonly string[] FORM_LABEL2 = new string[]
        {
            $"",
            $"新しいプロパティ名：",
            $"新しいプロパティ名：",
            $"新しいシンボル/線番：",
            $"新しいパターン名"
        };

        /// <summary>
        /// フォームモードに応じてコントロールを初期化します。
        /// </summary>
        public void InitControls()
        {
            // The three string arrays are indexed by the enum's integer value, so their entry
            // order must match FORM_TYPE; for example FORM_TYPE_SYBL_EDIT is 3 and picks the
            // fourth title.
            this.Text = FORM_TITLE[(int)this.FormType];
            this.label1.Text = FORM_LABEL1[(int)this.FormType];
            this.label2.Text = FORM_LABEL2[(int)this.FormType];
            // Both boxes are seeded even in add mode, where the second box is hidden right below.
            this.tbPropertyName1.Text = this.PropertyName1;
            this.tbPropertyName2.Text = this.PropertyName2;
            switch (this.FormType)
            {
                // Add mode needs only one name, so only the first box is shown and it gets focus.
                case FORM_TYPE.FORM_TYPE_PROP_ADD:
                    this.label1.Visible = true;
                    this.tbPropertyName1.Visible = true;
                    this.tbPropertyName1.ReadOnly = false;
                    this.label2.Visible = false;
                    this.tbPropertyName2.Visible = false;
                    this.tbPropertyName2.ReadOnly = false;
                    this.ActiveControl = this.tbPropertyName1;
                    break;
                // The other four modes show the current name read-only in the first box and take
                // the new name in the second box.
                case FORM_TYPE.FORM_TYPE_PROP_EDIT:
                case FORM_TYPE.FORM_TYPE_PROP_COPY:
                case FORM_TYPE.FORM_TYPE_SYBL_EDIT:
                case FORM_TYPE.FORM_TYPE_PATTERN_EDIT:
                    this.label1.Visible = true;
                    this.tbPropertyName1.Visible = true;
                    this.tbPropertyName1.ReadOnly = true;
                    this.label2.Visible = true;
                    this.tbPropertyName2.Visible = true;
                    this.tbPropertyName2.ReadOnly = false;
                    this.ActiveControl = this.tbPropertyName2;
                    break;
            }
        }

        #endregion

        #region [イベントハンドラ]

        private void FormSpecHolderProperty_Load(object sender, EventArgs e)
        {
            InitControls();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clicking the OK button has already set the form's DialogResult to OK from the
            // button's own setting, so it is reset here; any early return below then keeps the
            // dialog open through FormClosing.
            this.DialogResult = DialogResult.None;

            // This check runs on the second box in every mode, before any mode-specific check; any
            // character in the platform's invalid file-name set rejects the input.
            if ((this.tbPropertyName2.Text.Any(ch => Path.GetInvalidFileNameChars().Contains(ch))))
            {
                EVNETO.Common.Interaction.Message.Warning(MB_MESSAGE_04);
                return;
            }

            switch (this.FormType)
            {
                case FORM_TYPE.FORM_TYPE_PROP_ADD:
                    //プロパティ名未入力チェック
                    if (string.IsNullOrEmpty(this.tbPropertyName1.Text))
                    {
                        EVNETO.Common.Interaction.Message.Warning(MB_MESSAGE_01);
                        return;
                    }
                    //プロパティ名重複チェック
                    if (EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[this.PatternBox][this.tbPropertyName1.Text] != null)
                    {
                        EVNETO.Common.Interaction.Message.Warning(string.Format(MB_MESSAGE_02, this.tbPropertyName1.Text));
                        return;
                    }
                    break;
                case FORM_TYPE.FORM_TYPE_PROP_EDIT:
                case FORM_TYPE.FORM_TYPE_PROP_COPY:
                case FORM_TYPE.FORM_TYPE_SYBL_EDIT:
                case FORM_TYPE.FORM_TYPE_PATTERN_EDIT:
                    //パターン名未入力チェック
                    if (string.IsNullOrEmpty(this.tbPropertyName2.Text))
                    {
                        // Pattern-rename mode gets its own "no pattern name" message; the other
                        // modes reuse the property-name message.
                        if (this.FormType == FORM_TYPE.FORM_TYPE_PATTERN_EDIT)
                        {
                            EVNETO.Common.Interaction.Message.Warning(MB_MESSAGE_03);
                        }
                        else
                        {
                            EVNETO.Common.Interaction.Message.Warning(MB_MESSAGE_01);
                        }
                        return;
                    }
                    //名称が同じならスルー
                    if (this.FormType == FORM_TYPE.FORM_TYPE_PROP_EDIT ||
                        this.FormType == FORM_TYPE.FORM_TYPE_SYBL_EDIT ||
                        this.FormType == FORM_TYPE.FORM_TYPE_PATTERN_EDIT)
                    {
                        // An unchanged name returns with no warning, so the dialog stays open.
                        // Copy mode is left out of this check, so an unchanged copy name goes on
                        // to the duplicate lookup.
                        if (this.tbPropertyName1.Text == this.tbPropertyName2.Text)
                        {
                            return;
                        }
                    }
                    //プロパティ名重複チェック
                    if (this.FormType == FORM_TYPE.FORM_TYPE_PATTERN_EDIT)
                    {
                        // Pattern names are looked up directly in SpecHolderManager, not inside a
                        // pattern box.
                        if (EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[this.tbPropertyName2.Text] != null)
                        {
                            EVNETO.Common.Interaction.Message.Warning(string.Format(MB_MESSAGE_02, this.tbPropertyName2.Text));
                            return;
                        }
                    }
                    else
                    { 
                        // Reached in property rename, copy and symbol/wire-number modes; the name is
                        // looked up within the current pattern box.
                        if (EVNETO.Common.EVNETOApp.ExtendApplication.SpecHolderManager[this.PatternBox][this.tbPropertyName2.Text] != null)
                        {
                            EVNETO.Common.Interaction.Message.Warning(string.Format(MB_MESSAGE_02, this.tbPropertyName2.Text));
                            return;
                        }
                    }
                    break;
            }

            // The final texts are copied back so they can be read from the properties after the
            // dialog closes.
            this.PropertyName1 = this.tbPropertyName1.Text;
            this.PropertyName2 = this.tbPropertyName2.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormSpecHolderProperty_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Keeps the form open whenever the last action left no result, which is the state
            // btnOK_Click leaves after a failed check.
            if (this.DialogResult == DialogResult.None)
            {
                e.Cancel = true;
            }
        }
        #endregion
    }
}
