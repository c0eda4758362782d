/*
 * Runs a five-page settings wizard for splitting a table, with tab headers hidden so the Next and
 * Back buttons drive navigation. OnLoad reads the last-used values from UserIO, keyed by the
 * form's Name and each control's Name, and buttonComplete_Click writes the same keys back. Next
 * records every page it leaves in _pageTransition so Back can return along the route actually
 * taken, including skipped pages. The Update* methods enable or force controls after each change,
 * and MakeCurrentConfigString rewrites the four summary labels on tabPage5. InsertCurrentPage must
 * be set before the form loads, because OnLoad's UpdateControl reads it.
 */
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
    // 表の分割設定
    public partial class FormTableDivideSettings : FormBase
    {
        // 入力データ
        // 設定画面を表示する元の図面データがあるならtrue(検索画面はfalse)
        public bool InsertCurrentPage { get; set; }

        // 画面遷移履歴
        private readonly List<int> _pageTransition = new();

        public FormTableDivideSettings()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // タブが表示されないようにする
            tabCtrl.SizeMode = TabSizeMode.Fixed;
            // A fixed item size with zero width and one pixel of height hides the tab strip, so
            // the user cannot jump between pages by clicking tabs.
            tabCtrl.ItemSize = new System.Drawing.Size(0, 1);

            // The wizard opens on tabPage5, the summary page, whose change button leads to
            // tabPage1.
            try
            {
                // 最後のページを選択しておく
                tabCtrl.SelectedTab = tabPage5;

                // 前回使用した値を入力
                var userIO = new UserIO();
                // The integer defaults match the Tag values set on the radio buttons in the
                // designer; for example, 1 for tabPage3 is the Tag of radioDivToSame.
                SetCheck(tabPage1, userIO.GetIntValue(Name, tabPage1.Name, 0));
                SetCheck(tabPage2, userIO.GetIntValue(Name, tabPage2.Name, 0));
                SetCheck(tabPage3, userIO.GetIntValue(Name, tabPage3.Name, 1));
                SetCheck(tabPage4, userIO.GetIntValue(Name, tabPage4.Name, 0));
                SetCheck(panelSequence, userIO.GetIntValue(Name, panelSequence.Name, 0));
                // Assigning a NumericUpDown value outside its Minimum–Maximum range throws, so a
                // stored out-of-range value jumps to the catch block; the remaining loads and
                // UpdateControl then do not run.
                numRowNumFix.Value = userIO.GetIntValue(Name, numRowNumFix.Name, Convert.ToInt32(numRowNumFix.Value));
                checkBoxLimTableInPage.Checked = (userIO.GetIntValue(Name, checkBoxLimTableInPage.Name, 0) == 1);
                numLimTableInPage.Value = userIO.GetIntValue(Name, numLimTableInPage.Name, Convert.ToInt32(numLimTableInPage.Value));
                numStartNum.Value = userIO.GetIntValue(Name, numStartNum.Name, Convert.ToInt32(numStartNum.Value));
                numNumDigit.Value = userIO.GetIntValue(Name, numNumDigit.Name, Convert.ToInt32(numNumDigit.Value));
                textBoxAlphabet.Text = userIO.GetValue(Name, textBoxAlphabet.Name, "A");

                // コントロールの更新
                UpdateControl();
            }
            catch (Exception exception)
            {
                Message.Error("画面の初期値取得に失敗しました。", exception);
            }
        }

        // 次へボタンクリック
        private void ONNextButtonClick(object sender, EventArgs e)
        {
            // 裏にあるタブページを取得
            if (((sender as Button)?.Parent is not TabPage currentTabPage)) return;

            // タブページの順番を取得
            if ((currentTabPage.Parent is not TabControl parentTabControl)) return;
            // The page being left is recorded before moving, so Back follows the real route; for
            // example, 5→1→2→3 leaves the history [4, 0, 1].
            var currentTabIndex = parentTabControl.TabPages.IndexOf(currentTabPage);
            _pageTransition.Add(currentTabIndex);

            // 次のページインデックス取得(初期値は次ページ)
            TabPage nextTabPage = null;
            // tabPage5 leads to tabPage1; tabPage1 skips straight to tabPage5 when no division is
            // chosen; tabPage3 skips the naming page when no pages are added.
            if (currentTabPage == tabPage5)
            {
                nextTabPage = tabPage1;
            }
            else if (currentTabPage == tabPage1)
            {
                nextTabPage = tabPage2;

                // 表を分割しない。ページ数は増えない
                if (radioDivTableOff.Checked)
                {
                    nextTabPage = tabPage5;
                }
            }
            else if (currentTabPage == tabPage2)
            {
                nextTabPage = tabPage3;
            }
            else if (currentTabPage == tabPage3)
            {
                // Splitting onto the same page adds pages only when the per-page table limit is
                // both enabled and checked, so otherwise tabPage4 (page names) has nothing to ask.
                nextTabPage = tabPage4;

                // 同じページに分割。ページ数は増えない
                if ((radioDivToSame.Checked) && ((checkBoxLimTableInPage.Enabled == false) || (checkBoxLimTableInPage.Checked == false)))
                {
                    nextTabPage = tabPage5;
                }
            }
            else if (currentTabPage == tabPage4)
            {
                nextTabPage = tabPage5;
            }

            // 次のページインデックス取得
            if (nextTabPage != null)
            {
                currentTabIndex = parentTabControl.TabPages.IndexOf(nextTabPage);
            }
            // 次のページを選択
            if (currentTabIndex < parentTabControl.TabPages.Count)
            {
                parentTabControl.SelectedIndex = currentTabIndex;
            }

            // The summary is refreshed on every Next so tabPage5 shows the current choices when it
            // is reached.
            MakeCurrentConfigString();
        }

        // 戻るボタンクリック
        private void ONBackButtonClick(object sender, EventArgs e)
        {
            // 上にあるタブページを取得
            if (((sender as Button)?.Parent is not TabPage currentTabPage)) return;

            // タブページの順番を取得
            if ((currentTabPage.Parent is not TabControl parentTabControl)) return;
            // Stepping back one index is only the fallback for when the history is empty;
            // otherwise the last recorded page is popped and used.
            var currentTabIndex = parentTabControl.TabPages.IndexOf(currentTabPage);

            // 初期値は前ページ
            currentTabIndex--;

            // 前回履歴のページ
            if (_pageTransition.Any())
            {
                currentTabIndex = _pageTransition.Last();
                _pageTransition.RemoveAt(_pageTransition.Count - 1);
            }

            // 1つ前のページを選択
            if (currentTabIndex >= 0)
            {
                // On the first page with no history the index becomes -1, and the selection does
                // not change.
                parentTabControl.SelectedIndex = currentTabIndex;
            }
        }

        // 完了ボタンクリック
        private void buttonComplete_Click(object sender, EventArgs e)
        {
            try
            {
                // 画面の値を保存
                var userIO = new UserIO();
                // The keys and value encodings mirror OnLoad exactly, so a change to one side
                // needs the same change on the other; buttonComplete also has DialogResult.OK in
                // the designer.
                userIO.SetIntValue(Name, tabPage1.Name, GetCheck(tabPage1));
                userIO.SetIntValue(Name, tabPage2.Name, GetCheck(tabPage2));
                userIO.SetIntValue(Name, tabPage3.Name, GetCheck(tabPage3));
                userIO.SetIntValue(Name, tabPage4.Name, GetCheck(tabPage4));
                userIO.SetIntValue(Name, panelSequence.Name, GetCheck(panelSequence));
                userIO.SetIntValue(Name, numRowNumFix.Name, Convert.ToInt32(numRowNumFix.Value));
                userIO.SetIntValue(Name, checkBoxLimTableInPage.Name, checkBoxLimTableInPage.Checked ? 1 : 0);
                userIO.SetIntValue(Name, numLimTableInPage.Name, Convert.ToInt32(numLimTableInPage.Value));
                userIO.SetIntValue(Name, numStartNum.Name, Convert.ToInt32(numStartNum.Value));
                userIO.SetIntValue(Name, numNumDigit.Name, Convert.ToInt32(numNumDigit.Value));
                userIO.SetValue(Name, textBoxAlphabet.Name, textBoxAlphabet.Text);
            }
            catch (Exception exception)
            {
                Message.Error("画面の初期値取得に失敗しました。", exception);
            }
        }


        // コントロールの更新
        private void UpdateControl()
        {
            // 行数設定
            UpdateRowNum();

            // 規定数で分割
            UpdateDivToPage();

            // 連番の付加方法
            UpdateAddPageName();

            // 設定値の表示更新
            MakeCurrentConfigString();
        }


        // ▽行数設定

        // 「行数を固定する」をチェック
        private void radioRowNumFix_CheckedChanged(object sender, EventArgs e)
        {
            UpdateRowNum();
        }

        // コントロールの有効無効
        private void UpdateRowNum()
        {
            // Automatic row count rules out splitting to a new page: it disables that option,
            // forces same-page splitting and turns off the per-page limit.
            numRowNumFix.Enabled = radioRowNumFix.Checked;

            // 別ページに分割をチェックさせない
            if (radioRowNumAuto.Checked)
            {
                radioDivToNew.Enabled = false;
                // Changing this Checked value raises radioDivToSame_CheckedChanged, which runs
                // UpdateDivToPage as well.
                radioDivToSame.Checked = true;

                checkBoxLimTableInPage.Enabled = false;
                numLimTableInPage.Enabled = false;
            }
            else
            {
                // When InsertCurrentPage is true nothing is re-enabled here, so the controls stay
                // as UpdateDivToPage left them.
                if (InsertCurrentPage == false)
                {
                    radioDivToNew.Enabled = true;
                    checkBoxLimTableInPage.Enabled = (radioDivToSame.Checked);
                    numLimTableInPage.Enabled = (radioDivToSame.Checked && checkBoxLimTableInPage.Checked);
                }
            }
        }


        // ▽規定数で分割

        private void radioDivToSame_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDivToPage();
        }
        private void checkBoxLimTableInPage_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDivToPage();
        }

        // コントロールの有効無効
        private void UpdateDivToPage()
        {
            // 別ページに分割をチェックさせない
            if ((InsertCurrentPage == true) || (radioRowNumAuto.Checked))
            {
                // Once disabled, radioDivToNew is enabled again only by UpdateRowNum; this method
                // never does it.
                radioDivToNew.Enabled = false;
                radioDivToSame.Checked = true;

                checkBoxLimTableInPage.Enabled = false;
                numLimTableInPage.Enabled = false;
            }
            else
            {
                // The limit checkbox applies only to same-page splitting, and the number box needs
                // the checkbox ticked as well.
                checkBoxLimTableInPage.Enabled = radioDivToSame.Checked;
                numLimTableInPage.Enabled = (radioDivToSame.Checked && checkBoxLimTableInPage.Checked);
            }
        }


        // ▽連番の付加方法

        private void radioPageNameSeq_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAddPageName();
        }
        private void radioNumber_CheckedChanged(object sender, EventArgs e)
        {
            UpdateAddPageName();
        }

        // コントロールの有効無効
        private void UpdateAddPageName()
        {
            // The number and alphabet choices apply only to sequential naming; each one's input
            // controls are enabled only while that choice is selected.
            radioNumber.Enabled = radioPageNameSeq.Checked;
            radioAlphabet.Enabled = radioPageNameSeq.Checked;
            // radioNumber_CheckedChanged also fires when radioAlphabet is selected, because
            // radioNumber becomes unchecked, so both choices update through this one handler.
            numStartNum.Enabled = (radioNumber.Enabled && radioNumber.Checked);
            numNumDigit.Enabled = (radioNumber.Enabled && radioNumber.Checked);
            textBoxAlphabet.Enabled = (radioAlphabet.Enabled && radioAlphabet.Checked);
        }
        // 英字以外不可
        private void textBoxAlphabet_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any character outside A–Z and a–z is marked handled and is not inserted; together
            // with MaxLength 1, the box holds at most one ASCII letter.
            if ((e.KeyChar < 'a' || 'z' < e.KeyChar) && (e.KeyChar < 'A' || 'Z' < e.KeyChar))
            {
                e.Handled = true;
            }
        }

        // 設定値の表示更新
        private void MakeCurrentConfigString()
        {
            // With "D" plus the digit count as the format, a start number of 5 with 3 digits is
            // shown as "005".
            string baRows = radioRowNumAuto.Checked ? "自動計算" : $"{numRowNumFix.Value}行";
            // The limit suffix is added only in the same-page branch and only while the checkbox
            // is both enabled and checked.
            string baSplit = radioDivToNew.Checked ? "別ページ" : "同じページ" + ((checkBoxLimTableInPage.Enabled && checkBoxLimTableInPage.Checked) ? $"(上限{numLimTableInPage.Value})" : "");
            string baName = radioPageNameEach.Checked ? "個別入力" : "連番 " + (radioNumber.Checked ? Convert.ToInt32(numStartNum.Value).ToString("D" + numNumDigit.Value) : textBoxAlphabet.Text);

            // 分割しない
            if (radioDivTableOn.Checked == false)
            {
                baRows = "-";
                baSplit = "-";
                baName = "-";
            }
            // 同じページに分割
            if (radioDivToNew.Checked == false)
            {
                // Same-page splitting without an active limit adds no pages, so the page name does
                // not apply; this matches Next skipping tabPage4 in that case.
                if ((checkBoxLimTableInPage.Enabled == false) || (checkBoxLimTableInPage.Checked == false))
                {
                    // 追加ページ名(対象外)
                    baName = "-";
                }
            }

            // The four labels on tabPage5 are the only output; nothing is saved here.
            labelCur01.Text = "表の分割：" + (radioDivTableOn.Checked ? "する" : "しない");
            labelCur02.Text = "行数：" + baRows;
            labelCur03.Text = "分割先：" + baSplit;
            labelCur04.Text = "追加ページ名：" + baName;
        }
    }
}
