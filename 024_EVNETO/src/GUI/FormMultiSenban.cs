/*
 * Provides the dialog that collects settings for placing a run of multi-phase wire numbers built
 * from a prefix, a counter and a suffix. Each change to the text boxes or radio buttons rebuilds a
 * MultiDecoratedNumberCreator and refills the preview list from it. On Load the previous choices
 * are read back from the user ini file, then CollectValues copies the control states into the
 * public properties. OK runs CollectValues again and then writes the choices back with
 * SaveToUserIni, so the caller reads the properties only after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Number;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.GUI.Control;

namespace EVNETO.GUI
{
    public partial class FormMultiSenban : FormBase
    {
        /// <summary>
        /// Anchored on both ends with a trailing *, so the whole text must match and an empty
        /// prefix, suffix or grid cell passes.
        /// </summary>
        private static readonly Regex textValidatorRegex = new Regex("^" + StringUtils.AlphaNumPuncRegexText + "*$");
        /// <summary>
        /// Needs at least one ASCII digit and nothing else: "007" passes, while "", "-1" and "A"
        /// fail.
        /// </summary>
        private static readonly Regex numberValidatorRegex = new Regex("^[0-9]+$");

        private const string Msg_ValidateNumberError = "番号の入力文字が不正です。\n半角数字を一桁以上入力してください。";
        private const string Msg_ValidateHeader = "接頭の入力文字が不正です。";
        private const string Msg_ValidateFooter = "接尾の入力文字が不正です。";
        private const string Msg_ValidateCell = "セルの入力文字が不正です。";
        private const string Msg_ValidateTextError = "\n入力可能な文字は半角英数字と半角記号のみです。";

        #region 繰上げ数定義
        /// <summary>
        /// Count-up codes returned by GetCountUp and passed to NextAndGetValue; SetCurrentNumber
        /// maps them back onto the radio buttons.
        /// </summary>
        private const int CountUp_8 = 0;
        private const int CountUp_10 = 1;
        private const int CountUp_16 = 2;
        private const int CountUp_Alphabet = 3;
        #endregion


        #region プロパティ
        /// <summary>
        /// These properties are written only by CollectValues, so they reflect the controls as of
        /// the last Load or OK.
        /// </summary>
        public bool IsOverwrite { get; private set; }

        public bool SkipKakutei { get; private set; }

        public bool UsePageOrder { get; private set; }

        public bool IsKakutei { get; private set; }

        public bool IsRotate { get; private set; }

        /// <summary>
        /// Converted from degrees: 90 gives 90 * π / 180 ≈ 1.5708, and the value is 0 whenever
        /// IsRotate is false.
        /// </summary>
        public double RotateRadian { get; private set; }
        #endregion

        public int Position { get; private set; }

        /// <summary>
        /// Public setter so the caller can seed the size box before the form loads; after
        /// CollectValues it is 0 when "変更しない" is selected.
        /// </summary>
        public double TextHeight { get; set; }


        public MultiDecoratedNumberCreator NumberCreator { get; private set; }


        #region 構築
        public FormMultiSenban()
        {
            InitializeComponent();
            // Fills the preview once so the list is not empty before Load restores the saved
            // values.
            UpdateNumberSampleList();
        }

        /// <summary>
        /// The number is formatted before the count-up radio is changed, so SetFormattedNumber uses
        /// the mode selected at the time of the call; an unknown countup code leaves the radios as
        /// they are.
        /// </summary>
        public void SetCurrentNumber(int number, int countup)
        {
            SetFormattedNumber(number);
            switch (countup)
            {
                case CountUp_8: Countup_8.Checked = true; break;
                case CountUp_10: Countup_10.Checked = true; break;
                case CountUp_16: Countup_16.Checked = true; break;
                case CountUp_Alphabet: Countup_Alphabet.Checked = true; break;
            }
        }

        private void FormMultiSenban_Load(object sender, EventArgs e)
        {
            RestoreFromUserIni();
            UpdateNumberSampleList();

            try
            {
                // NumericUpDown throws when the value is outside 0.1–65535, so a TextHeight of 0
                // is ignored and the restored size stays.
                numSize.Value = Convert.ToDecimal(TextHeight);
            }
            catch (Exception)
            {
            }

            // Filling the properties here gives them values even if the dialog is then cancelled.
            CollectValues();
        }
        #endregion


        private void CollectValues()
        {
            IsOverwrite = chkIsOverwrite.Checked;
            // Skipping confirmed numbers only matters when overwriting is on, so it is forced
            // false otherwise.
            SkipKakutei = IsOverwrite && chkSkipKakutei.Checked;
            UsePageOrder = rdbPageOrder.Checked;
            IsKakutei = chkIsKakutei.Checked;
            IsRotate = chkIsRotate.Checked;
            RotateRadian = IsRotate ? (double)numRotate.Value * Math.PI / 180.0 : 0.0;
            Position = GetCheck(gBoxPosition);
            TextHeight = rdbSelectSize.Checked ? (double)numSize.Value : 0.0;
            NumberCreator = GetNumberCreator();
        }


        #region メソッド
        /// <summary>
        /// Reads the current text and increment choices, replaces any invalid prefix or suffix with
        /// an empty string and an invalid number with "1", and logs a warning for each replacement.
        /// </summary>
        private MultiDecoratedNumberCreator GetNumberCreator()
        {
            String header = this.textHeader.Text;
            String number = getTextNumber();
            String footer = this.textFooter.Text;
            Boolean incrementHeader = this.rdbHeaderInc.Checked;
            Boolean incrementNumber = this.rdbNumberInc.Checked;
            Boolean incrementFooter = this.rdbFooterInc.Checked;

            if (!textValidatorRegex.Match(header).Success)
            {
                SystemManager.Instance.LOGGER.WarnFormat("接頭の入力文字の不正 : header={0}", header);
                header = string.Empty;
            }
            if (!textValidatorRegex.Match(footer).Success)
            {
                SystemManager.Instance.LOGGER.WarnFormat("接尾の入力文字の不正 : header={0}", footer);
                footer = string.Empty;
            }
            if (!numberValidatorRegex.Match(number).Success)
            {
                SystemManager.Instance.LOGGER.WarnFormat("番号の入力文字の不正 : header={0}", number);
                number = "1";
            }

            // 3 or 4 values per group, or -1 for "なし", where the preview shows one ungrouped run.
            int numUnit = -1;
            if (this.rdb3Layer.Checked)
                numUnit = 3;
            else if (this.rdb4Layer.Checked)
                numUnit = 4;
            else
                numUnit = -1;

            return new MultiDecoratedNumberCreator(header, number, footer, numUnit)
            {
                IncrementHeader = incrementHeader,
                IncrementNumber = incrementNumber,
                IncrementFooter = incrementFooter
            };
        }

        /// <summary>
        /// A new creator is built on every call, so the preview always starts from the current text
        /// rather than from the previous preview's position.
        /// </summary>
        private void UpdateNumberSampleList()
        {
            var creator = GetNumberCreator();

            if (this.rdbHeaderInc.Checked || this.rdbFooterInc.Checked)
            {
                if (!creator.CountableText)
                {
                    // Warns for 1200 ms beside the middle of the preview list when prefix or
                    // suffix increment is on but the creator cannot count that text.
                    ToolTip toolTip = new ToolTip();

                    toolTip.Show("文字列が正しく増分できません。",
                            this,
                            groupBox4.Location.X + listNumberSample.Location.X,
                            groupBox4.Location.Y + listNumberSample.Location.Y + listNumberSample.Size.Height / 2,
                            1200);
                }
            }

            int countUp = GetCountUp();

            List<String> strlist = new List<String>();

            // Ungrouped mode shows 10 consecutive values; grouped mode shows two groups, each
            // followed by a blank line, so 3相 gives 3 + 1 + 3 + 1 = 8 items.
            if (creator.NumUnit <= 0)
            {
                for (int i = 0; i < 10; ++i)
                    strlist.Add(creator.NextAndGetValue(countUp));
            }
            else
            {
                for (int numnum = 0; numnum < 2; ++numnum)
                {
                    for (int i = 0; i < creator.NumUnit; ++i)
                        strlist.Add(creator.NextAndGetValue(countUp));
                    strlist.Add(string.Empty);
                }
            }

            this.listNumberSample.Items.Clear();
            this.listNumberSample.Items.AddRange(strlist.ToArray());
        }

        /// <summary>
        /// Zero-pads to the digit count of the current text: with "007" showing, n is 3 and number
        /// 8 becomes "008"; in alphabet mode the converted string is not IFormattable, so the
        /// padding has no effect on it.
        /// </summary>
        private void SetFormattedNumber(int number)
        {
            Object sendNumber = number;

            string num = getTextNumber();
            int n = string.IsNullOrEmpty(num) ? 1 : num.Length;
            string format = "{0:" + string.Join("", Enumerable.Repeat("0", n)) + "}";

            if (GetCountUp() == CountUp_Alphabet)
                sendNumber = WireNoUtils.ConvertAlphabet(number, true);
            this.textNumber.Text = string.Format(format, sendNumber);
        }
        #endregion


        #region ユーザ値の保存＆読込
        /// <summary>
        /// Every value is stored under the form's name with the control name as key; the default
        /// radio of each pair is not stored, because checking its sibling implies it.
        /// </summary>
        private void SaveToUserIni()
        {
            SystemManager.Instance.LOGGER.Debug("画面上の値の保存");
            UserIO io = new UserIO();

            Action<CheckBox> saveCheckBoxValue = delegate (CheckBox chk)
            {
                io.SetIntValue(this.Name, chk.Name, chk.Checked ? 1 : 0);
            };
            saveCheckBoxValue(this.chkIsOverwrite);
            saveCheckBoxValue(this.chkSkipKakutei);
            saveCheckBoxValue(this.chkIsKakutei);
            saveCheckBoxValue(this.chkIsRotate);

            Action<RadioButton> saveRadioValue = delegate (RadioButton rdb)
            {
                io.SetIntValue(this.Name, rdb.Name, rdb.Checked ? 1 : 0);
            };
            saveRadioValue(this.rdbPageOrder);
            saveRadioValue(this.rdbHeaderKeep);
            saveRadioValue(this.rdbNumberKeep);
            saveRadioValue(this.rdbFooterKeep);

            saveRadioValue(this.rdb4Layer);
            saveRadioValue(this.rdbInfLayer);

            // Unused numeric values are stored as 0, which RestoreFromUserIni reads back as "off"
            // for both rotation and size.
            Action<NumericUpDown, Boolean> saveNumericValue = delegate (NumericUpDown num, Boolean isUsing)
            {
                io.SetDoubleValue(this.Name, num.Name, isUsing ? (double)num.Value : 0);
            };
            saveNumericValue(this.numRotate, this.chkIsRotate.Checked);
            saveNumericValue(this.numSize, this.rdbSelectSize.Checked);

            io.SetValue(base.Name, this.textHeader.Name, this.textHeader.Text);
            io.SetValue(base.Name, this.textFooter.Name, this.textFooter.Text);
            // Only the digit count of the number is kept, not the number itself, so the next run
            // keeps the padding width but starts from the default value.
            io.SetIntValue(base.Name, $"{this.textNumber.Name}_digits", getTextNumber().Length);


            int rowIndex = 0;

            // Rows whose cell is null are skipped and the indices stay contiguous, so three filled
            // rows around an empty one are saved as _0.._2 with _count 3.
            foreach (DataGridViewRow row in this.gridList.Rows)
            {
                object rowData = row.Cells[this.ClmPref.Name].Value;
                if (rowData != null)
                {
                    string keyName = $"{this.gridList.Name}_{rowIndex}";

                    io.SetValue(base.Name, keyName, rowData.ToString());
                    SystemManager.Instance.LOGGER.DebugFormat("Save GridList name={0}, value={1}", keyName, rowData.ToString());

                    ++rowIndex;
                }
            }

            io.SetIntValue(base.Name, $"{this.gridList.Name}_count", rowIndex);
        }

        /// <summary>
        /// Mirrors SaveToUserIni; a missing key reads as 0, so a checkbox with no saved value comes
        /// back unchecked, and a radio restored as 1 unchecks its sibling.
        /// </summary>
        private void RestoreFromUserIni()
        {
            SystemManager.Instance.LOGGER.Debug("前回値からの復元");
            UserIO io = new UserIO();

            Action<CheckBox> restoreCheckBoxValue = delegate (CheckBox chk)
            {
                chk.Checked = io.GetIntValue(this.Name, chk.Name, 0) == 1;
            };
            restoreCheckBoxValue(this.chkIsOverwrite);
            restoreCheckBoxValue(this.chkSkipKakutei);
            restoreCheckBoxValue(this.chkIsKakutei);
            restoreCheckBoxValue(this.chkIsRotate);

            Action<RadioButton> restoreRadioValue = delegate (RadioButton rdb)
            {
                rdb.Checked = io.GetIntValue(this.Name, rdb.Name, 0) == 1;
            };
            restoreRadioValue(this.rdbPageOrder);
            restoreRadioValue(this.rdbHeaderKeep);
            restoreRadioValue(this.rdbNumberKeep);
            restoreRadioValue(this.rdbFooterKeep);

            restoreRadioValue(this.rdb4Layer);
            restoreRadioValue(this.rdbInfLayer);

            Action<NumericUpDown, double> restoreNumericValue = delegate (NumericUpDown num, double defaultValue)
            {
                // A stored value below the control's Minimum falls back to the default, so a saved
                // text size of 0 (below 0.1) restores as 50, while a rotation of 0 stays 0.
                if ((decimal)io.GetDoubleValue(this.Name, num.Name, defaultValue) < num.Minimum)
                {
                    num.Value = (decimal)defaultValue;
                    return;
                }
                num.Value = (decimal)io.GetDoubleValue(this.Name, num.Name, defaultValue);
            };
            restoreNumericValue(this.numRotate, 0.0);
            restoreNumericValue(this.numSize, 50);

            // The checkbox state follows the angle, so a saved angle of 0 turns rotation off
            // whatever was stored for the checkbox.
            chkIsRotate.Checked = numRotate.Value != 0;
            // Reads the raw stored size, before the Minimum fallback, so a saved 0 selects "変更しない"
            // even though the box shows 50.
            bool selectSize = io.GetDoubleValue(this.Name, this.numSize.Name, 50) != 0;
            rdbSelectSize.Checked = selectSize;
            rdbNoChange.Checked = !selectSize;

            this.textHeader.Text = io.GetValue(this.Name, this.textHeader.Name, string.Empty);
            this.textFooter.Text = io.GetValue(this.Name, this.textFooter.Name, string.Empty);

            int textNumberDigit = io.GetIntValue(base.Name, $"{this.textNumber.Name}_digits", 1);
            if (textNumberDigit <= 0)
                textNumberDigit = 1;
            int textNumber;
            // Pads the number already in the box, which is "1" from the designer: 3 saved digits
            // give "001".
            if (!int.TryParse(getTextNumber(), out textNumber))
                textNumber = 1;
            string format = "{0:" + string.Join("", Enumerable.Repeat("0", textNumberDigit)) + "}";
            this.textNumber.Text = string.Format(format, textNumber);

            // Rows are appended in saved order after any existing rows.
            int indexCount = io.GetIntValue(base.Name, $"{this.gridList.Name}_count", 0);

            for (int i = 0; i < indexCount; ++i)
            {
                string keyName = $"{this.gridList.Name}_{i}";
                string keyValue = io.GetValue(this.Name, keyName, string.Empty);

                SystemManager.Instance.LOGGER.DebugFormat("Restore GridList name={0}, value={1}", keyName, keyValue);
                this.gridList.Rows.Add(new object[] { keyValue });
            }
        }
        #endregion


        #region イベント
        /// <summary>
        /// The designer sets DialogResult.OK on this button, so the form closes after this handler
        /// collects and saves the values.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            CollectValues();
            SaveToUserIni();
        }

        /// <summary>
        /// Copies the first selected cell into the prefix; an empty selection does nothing, and a
        /// null cell leaves the prefix unchanged.
        /// </summary>
        private void btnSetHeader_Click(object sender, EventArgs e)
        {
            if (this.gridList.SelectedCells.Count <= 0)
                return;

            Object cellValue = this.gridList.SelectedCells[0].Value;

            if (cellValue != null)
                this.textHeader.Text = cellValue.ToString();

            UpdateNumberSampleList();
        }

        private void btnSetFooter_Click(object sender, EventArgs e)
        {
            if (this.gridList.SelectedCells.Count <= 0)
                return;

            Object cellValue = this.gridList.SelectedCells[0].Value;

            if (cellValue != null)
                this.textFooter.Text = cellValue.ToString();

            UpdateNumberSampleList();
        }

        /// <summary>
        /// Backspace (0x08) and digits always pass; letters pass only in alphabet count-up; any
        /// other key is swallowed by setting Handled.
        /// </summary>
        private void textNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x08)
                return;

            if (!Char.IsDigit(e.KeyChar))
            {
                if (!(GetCountUp() == CountUp_Alphabet && WireNoUtils.IsAlphabet(e.KeyChar.ToString())))
                {
                    e.Handled = true;
                }
            }
        }

        private void UpdateNumberSampleList(object sender, EventArgs e)
        {
            UpdateNumberSampleList();
        }

        /// <summary>
        /// Steps the parsed number by ±1 and clamps it at 1: "001" stepped down gives 0, which
        /// becomes 1 and is shown as "001".
        /// </summary>
        private void numericUpDown_UpDown(object sender, CustomNumericUpDown.UpDownEventArgs e)
        {
            int number;
            if (!int.TryParse(getTextNumber(), out number))
                number = 1;
            number += e.Up ? 1 : -1;
            if (number <= 0)
                number = 1;

            SetFormattedNumber(number);
        }

        private void chkIsOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            this.chkSkipKakutei.Enabled = chkIsOverwrite.Checked;
        }

        /// <summary>
        /// Cancelling the validation keeps focus in the control until the text matches.
        /// </summary>
        private void validateTextBox(String text, CancelEventArgs e, String errmsg)
        {
            if (!textValidatorRegex.Match(text).Success)
            {
                MessageBox.Show(errmsg + Msg_ValidateTextError);
                e.Cancel = true;
            }
        }

        private void textFooter_Validating(object sender, CancelEventArgs e)
        {
            validateTextBox(this.textFooter.Text, e, Msg_ValidateFooter);
        }

        private void textHeader_Validating(object sender, CancelEventArgs e)
        {
            validateTextBox(this.textHeader.Text, e, Msg_ValidateHeader);
        }

        /// <summary>
        /// Cancel here keeps the cell in edit mode with the rejected text.
        /// </summary>
        private void gridList_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            var formattedValue = e.FormattedValue.ToString();

            validateTextBox(formattedValue, e, Msg_ValidateCell);
        }

        /// <summary>
        /// The same handler also runs on dirty-state changes; committing first makes the cell's
        /// Value hold the typed text before the row is checked. The buttons are enabled if any cell
        /// in the current row is non-empty and disabled otherwise.
        /// </summary>
        private void gridList_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.gridList.IsCurrentCellDirty)
                this.gridList.CommitEdit(DataGridViewDataErrorContexts.Commit);

            int rowIndex = this.gridList.CurrentCell.RowIndex;

            foreach (DataGridViewCell cell in this.gridList.Rows[rowIndex].Cells)
            {
                if (cell.Value != null && !string.IsNullOrEmpty(cell.Value.ToString()))
                {
                    this.btnSetHeader.Enabled = true;
                    this.btnSetFooter.Enabled = true;
                    return;
                }
            }

            this.btnSetHeader.Enabled = false;
            this.btnSetFooter.Enabled = false;
        }

        private void textNumber_Validating(object sender, CancelEventArgs e)
        {
            // Skipped when Cancel has focus, so an invalid number cannot block closing the dialog.
            if (btnCancel.Focused)
                return;

            // getTextNumber has already turned letters into a number or "1", so this checks the
            // converted text rather than what was typed.
            String text = getTextNumber();
            Match matchNum = numberValidatorRegex.Match(text);
            bool isError = false;

            if (textNumber.Text.Length < 1)
                isError = true;

            // Non-digit text is an error unless alphabet count-up is active; otherwise it must
            // still pass the general text pattern.
            if (!matchNum.Success && GetCountUp() != CountUp_Alphabet)
            {
                isError = true;
            }
            else if (!textValidatorRegex.Match(text).Success)
            {
                isError = true;
            }

            if (isError)
            {
                MessageBox.Show(Msg_ValidateNumberError);
                e.Cancel = true;
            }
        }

        private void Countup_CheckedChanged(object sender, EventArgs e)
        {
            UpdateNumberSampleList();
        }

        /// <summary>
        /// Falls back to base 10 when none of the other three radios is checked.
        /// </summary>
        public int GetCountUp()
        {
            int countUp = CountUp_10;

            if (this.Countup_8.Checked)
                countUp = CountUp_8;
            else if (this.Countup_16.Checked)
                countUp = CountUp_16;
            else if (this.Countup_Alphabet.Checked)
                countUp = CountUp_Alphabet;

            return countUp;
        }

        private void chkIsRotate_CheckedChanged(object sender, EventArgs e)
        {
            this.numRotate.Enabled = chkIsRotate.Checked;
        }

        /// <summary>
        /// Text that parses as an int is returned as typed, keeping leading zeros; alphabet text is
        /// converted with ConvertNumber; anything else, including empty text, yields "1".
        /// </summary>
        private string getTextNumber()
        {
            int tmp;
            if (int.TryParse(this.textNumber.Text, out tmp))
            {
                return this.textNumber.Text;
            }
            if (WireNoUtils.IsAlphabet(this.textNumber.Text))
            {
                return WireNoUtils.ConvertNumber(this.textNumber.Text);
            }

            return "1";
        }
        #endregion
    }
}
