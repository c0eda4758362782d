/*
 * Defines the shared base for the project and folder settings handlers that move values between a
 * node and the settings form. Each subclass implements the four abstract steps and keeps the
 * processing mode in execMode. The protected helpers copy the style tab and the symbol tab in both
 * directions. Each helper catches any exception, shows it through Message.Error and returns false.
 * The export and import hooks do nothing unless a subclass overrides them.
 */
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EVNETO.Common.Utility;
using EVNETO.Common.Interaction;
using EVNETO.Report;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace EVNETO.GUI
{
    /// <summary>
    /// プロジェクト/フォルダ設定の基底クラス
    /// </summary>
    public abstract class BaseSetting
    {
        /// <summary>
        /// Positions of the tabs in form.tabControl before any are removed. Removing one tab shifts
        /// every later tab down by one, so these values are only valid as indices on a tab control
        /// that has not been trimmed yet.
        /// </summary>
        protected enum TabPageIndex
        {
            Project = 0,
            Folder,
            Page,
            Senban,
            Style,
            Setten,
            Symbol,
        }

        // 表示形式設定画面処理モード
        protected FormSetting.ExecMode execMode;

        /// <summary>
        /// LoadForm fills the form from the node and hides what does not apply. GetFormSetting
        /// checks the input and writes it back to the node. GetExistList fills cmbExistProject.
        /// SetFormSetting copies the settings of the entry chosen there into the form.
        /// </summary>
        public abstract void LoadForm(FormSetting form);
        public abstract bool GetFormSetting(FormSetting form);
        public abstract void SetFormSetting(FormSetting form);
        public abstract void GetExistList(FormSetting form);

        /// <summary>
        /// コンボボックスで選択された表示形式設定の値をフォームに反映させる
        /// </summary>
        /// <param name="projectNode"></param>
        /// <returns></returns>
        protected bool SetStyleTab(FormSetting form, BaseNode node)
        {
            //　フォームの値を設定
            try
            {
                // An exception in any step below stops the copy at that point. Controls already
                // set keep their new values, the error is shown, and the method returns false.
                FormBase.SetCheck(form.groupBoxOrder, node.StyleType.NumberOrder);

                FormBase.SetCheck(form.groupBoxXrefAddress, node.StyleType.ZuwakuGrid);

                FormBase.SetCheck(form.groupBoxXrefDisp, node.StyleType.XrefStyle);

                FormBase.SetCheck(form.groupBoxCross, node.StyleType.WireCross);

                FormBase.SetCheck(form.groupBoxTMark, node.StyleType.WireTMark);

                FormBase.SetCheck(form.groupBoxChohyo, node.StyleType.OverlapString);

                FormBase.SetCheck(form.groupConPtShape, node.StyleType.ConnectPointShape);

                FormBase.SetCheck(form.groupContactTableAddress, node.StyleType.ContactTablePageType);

                // クロスチェック図記号登録
                form.txtLocTE.Text = node.StyleType.LocTE;
                form.txtLocTI.Text = node.StyleType.LocTI;
                form.txtLocCE.Text = node.StyleType.LocCE;
                form.txtLocCI.Text = node.StyleType.LocCI;
                // LocSpan reaches decimal through its string form and is raised to the control's
                // Minimum, so with Minimum 1 a stored 0.5 shows as 1. It is not lowered to
                // Maximum, so a larger value makes the setter throw, and the catch handles it.
                decimal min = decimal.Parse(node.StyleType.LocSpan.ToString());
                form.numLocSpan.Value = form.numLocSpan.Minimum > min ? form.numLocSpan.Minimum : min;
                form.pictureBoxLoc.ImageLocation = node.StyleType.LocTE;

                // 端子記号サイズ
                form.nudConPtSize.Value = (decimal)node.StyleType.ConnectPointSize;
                form.nudJumpSymRad.Value = (decimal)node.StyleType.JumpSymbolRadius;
                form.nudTwistWidth.Value = (decimal)node.StyleType.TwistSymbolWidth;

                // ケーブル端子設定
                form.txtCableExternal.Text = node.StyleType.CableExternal;
                form.txtCableInternal.Text = node.StyleType.CableInternal;
                form.chkIgnoreCableTerminal.Checked = node.StyleType.IgnoreCableTerminal;
            }
            catch (Exception err)
            {
                EVNETO.Common.Interaction.Message.Error(err);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 表示形式を取得して各ノード(プロジェクト/フォルダ/計器/ページ/グループ)にわたす
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        protected bool GetStyleTab(FormSetting form, ref StyleType styleType)
        {
            // Passing by ref makes the writes land in the caller's field even if StyleType is a
            // value type. If a step throws, the fields before it stay updated.
            try
            {
                // 順序
                styleType.NumberOrder = FormBase.GetCheck(form.groupBoxOrder);

                styleType.ZuwakuGrid = FormBase.GetCheck(form.groupBoxXrefAddress);

                styleType.XrefStyle = FormBase.GetCheck(form.groupBoxXrefDisp);

                styleType.WireCross = FormBase.GetCheck(form.groupBoxCross);

                styleType.WireTMark = FormBase.GetCheck(form.groupBoxTMark);

                styleType.OverlapString = FormBase.GetCheck(form.groupBoxChohyo);

                styleType.ConnectPointShape = FormBase.GetCheck(form.groupConPtShape);

                styleType.ContactTablePageType = FormBase.GetCheck(form.groupContactTableAddress);

                // クロスチェック図記号登録
                styleType.LocTE = form.txtLocTE.Text;
                styleType.LocTI = form.txtLocTI.Text;
                styleType.LocCE = form.txtLocCE.Text;
                styleType.LocCI = form.txtLocCI.Text;
                // The value is parsed from the control's Text, so it follows the current culture.
                // Text that is not a number throws into the catch.
                styleType.LocSpan = double.Parse(form.numLocSpan.Text);

                // 端子記号サイズ
                styleType.ConnectPointSize = System.Convert.ToDouble(form.nudConPtSize.Value);
                styleType.JumpSymbolRadius = System.Convert.ToDouble(form.nudJumpSymRad.Value);
                styleType.TwistSymbolWidth = System.Convert.ToDouble(form.nudTwistWidth.Value);

                // ケーブル端子設定
                styleType.CableExternal = form.txtCableExternal.Text;
                styleType.CableInternal = form.txtCableInternal.Text;
                styleType.IgnoreCableTerminal = form.chkIgnoreCableTerminal.Checked;
            }
            catch (Exception err)
            {
                EVNETO.Common.Interaction.Message.Error(err);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 記号設定情報を画面に反映
        /// </summary>
        /// <param name="form"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        protected bool SetStyleSymbol(FormSetting form, BaseNode node)
        {
            try
            {
                form.chkTopped.Checked = node.StyleSymbol.Topped;

                // 参照設定のコンボボックス作成
                if (form.comboBoxXrefFormatItem.Items.Count == 0)
                {
                    // The tokens are added only while the combo is empty. Later calls therefore
                    // neither duplicate the entries nor reset the user's selection.
                    string[] collection = { "[ページ名]", "[ページ番号]", "[アドレス]", "[アドレス（水平）]", "[アドレス（垂直）]" };
                    form.comboBoxXrefFormatItem.Items.AddRange(collection);
                    form.comboBoxXrefFormatItem.SelectedIndex = 0;
                }
                form.txtXrefFormat.Text = node.StyleSymbol.XrefFormat;
            }
            catch (Exception err)
            {
                EVNETO.Common.Interaction.Message.Error(err);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 記号設定情報を画面から取得
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        protected bool GetStyleSymbol(FormSetting form, ref StyleSymbol styleSymbol)
        {
            try
            {
                styleSymbol.Topped = form.chkTopped.Checked;
                styleSymbol.XrefFormat = form.txtXrefFormat.Text;
            }
            catch (Exception err)
            {
                EVNETO.Common.Interaction.Message.Error(err);
                return false;
            }
            return true;
        }

        protected string tail = "";

        /// <summary>
        /// The base versions do nothing. Of the two subclasses, only ProjectSetting overrides them,
        /// so the calls have no effect for a folder.
        /// </summary>
        public virtual void ExportXML() { }

        public virtual void ImportXML() { }
    }
}
