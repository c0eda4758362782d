/*
 * Shows a dialog for picking a wire definition from the master database, editing its fields,
 * choosing which fields are shown, choosing a drawing colour (ByLayer or a picked colour) and
 * whether to overwrite. The overloaded constructor opens the shared master DB, loads the wire list
 * with a default entry first, then fills the controls from the given WireNoSymbol, or from the
 * user ini when none is given. btnOK_Click copies the control values into the public properties
 * and writes them to the ini. FormSenban_FormClosed disconnects the master DB that the constructor
 * opened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.SQLite;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.Windows;
using Color=Itjp.Ijcad.Colors.Color;

namespace EVNETO.GUI
{
   public partial class FormWireDefinition : FormBase
   {
      //ワイヤー定義
      private readonly List<WireDefinition> _wireLists = new();

      /// <summary>
      /// While false, rdbColor_Click returns at once. The constructor clears it while SetCheck
      /// selects rdbColor, so a Click raised by that selection does not open the colour dialog.
      /// </summary>
      private bool isUpdateColor = true;

      #region Constructor

      /// <summary>
      /// デフォルトコンストラクタ
      /// </summary>
      public FormWireDefinition()
      {
         // Builds only the controls. The wire list, the DB connection and AryInvisible are set up
         // only by the overload below.
         InitializeComponent();
      }

      /// <summary>
      /// オーバロードコンストラクタ
      /// </summary>
      /// <param name="wireNo"></param>
      public FormWireDefinition(WireNoSymbol wireNo)
      {
         InitializeComponent();
         UserIO ini = new();

         // マスターDBコネクト
         SystemManager.Instance.MasterDB = new DBConnection(SystemManager.Instance.MasterDBPath, true);

         // One flag per field in the order name, colour, kind, width, description; true means
         // hidden. btnOK_Click overwrites every index, so the list must keep five entries.
         AryInvisible = new List<bool>() { true, true, true, true, true };
         DataTable wireDefDT = SystemManager.Instance.MasterDB.Execute(SQLCreater.WireStyleList());
         List<string> wireNameList = new();
         // The default definition goes at index 0 of both lists, so the combo's first item is the
         // default and both lists stay aligned by index.
         _wireLists.Insert(0, WireDefinition.GetDefault());
         wireNameList.Insert(0, _wireLists[0].WireName);

         foreach (DataRow drow in wireDefDT.Rows)
         {
            // DBNull columns become empty strings through ToString.
            _wireLists.Add(new WireDefinition(drow["WireName"].ToString(), drow["Color"].ToString(), drow["Kind"].ToString(), drow["Width"].ToString(), drow["Desc"].ToString()));
            wireNameList.Add(drow["WireName"].ToString());
         }

         cmbWire.DataSource = wireNameList;

         //既に定義が入っているなら初期ディスプレイ入れ替え
         if (wireNo != null)
         {
            WireDefinition wkWire = wireNo.GetWireDef();
            List<bool> wkAryInv = wireNo.GetInvisibleList();

            if (wireNameList.Exists(r => r == wkWire.WireName))
            {
               // Setting Text on the drop-down list selects the matching item and raises
               // SelectedValueChanged, which loads the DB values. The symbol's own values are
               // assigned after that so they win.
               cmbWire.Text = wkWire.WireName;
               txtColor.Text = wkWire.Color;
               txtKind.Text = wkWire.Kind;
               txtWidth.Text = wkWire.Width;
               txtDesc.Text = wkWire.Desc;
            }

            // Turns a stored hidden flag into a "show" check state. A missing index counts as
            // shown. Example: flags [true,false] leave chkWireName unchecked and every other box
            // checked.
            bool funcInv(int idx)
            {
               bool isInv = true;
               if (idx >= 0 && wkAryInv.Count > idx)
               {
                  isInv = !wkAryInv[idx];
               }

               return isInv;
            }

            chkWireName.Checked = funcInv(0);
            chkColor.Checked = funcInv(1);
            chkKind.Checked = funcInv(2);
            chkWidth.Checked = funcInv(3);
            chkDesc.Checked = funcInv(4);
         }

         //初期ディスプレイを色に入れ替え
         if (wireNo == null || wireNo.WireColorName == "ByLayer")
         {
            SetCheck(gBoxWireKind, 0);
            rdbColor.Tag = DwgInfoUtils.ColorFromKeyString("ByLayer");
         }
         else
         {
            isUpdateColor = false;
            SetCheck(gBoxWireKind, 1);
            var color = DwgInfoUtils.ColorFromKeyString(wireNo.WireColorName);
            // The button background previews the stored colour, and Tag keeps the key string that
            // btnOK_Click reads back.
            rdbColor.BackColor = color.ColorValue;
            isUpdateColor = true;
            rdbColor.Tag = wireNo.WireColorName;
         }

         if (wireNo == null)
         {
            // With no symbol, the values saved last time replace the defaults. The return skips
            // the overwrite line because RestoreFromUserIni restores that box itself.
            RestoreFromUserIni(wireNameList);
            return;
         }

         // Ini default 0 leaves the overwrite box unchecked.
         chkOverWrite.Checked = ini.GetIntValue(Name, chkOverWrite.Name, 0) == 1;
      }

      #endregion

      #region EventHandler

      private void btnOK_Click(object sender, EventArgs e)
      {
         // 被覆色の保存処理
         if (rdbByLayer.Checked)
         {
            ColorName = "ByLayer";
         }
         else
         {
            // The key string stored by rdbColor_Click or the constructor.
            ColorName = rdbColor.Tag.ToString();
         }

         // Resolves the key back to a colour and stores its ARGB value, so ColorName and Color
         // always describe the same choice.
         Color = DwgInfoUtils.ColorFromKeyString(ColorName).ColorValue.ToArgb();

         // ワイヤー定義の保存処理
         WireDef = new WireDefinition(cmbWire.Text, txtColor.Text, txtKind.Text, txtWidth.Text, txtDesc.Text);

         //非表示の設定
         AryInvisible[0] = !chkWireName.Checked;
         // Check boxes mean "show", so each one is inverted into the hidden flag.
         AryInvisible[1] = !chkColor.Checked;
         AryInvisible[2] = !chkKind.Checked;
         AryInvisible[3] = !chkWidth.Checked;
         AryInvisible[4] = !chkDesc.Checked;

         IsOverWrite = chkOverWrite.Checked;

         // Persisted so that opening the dialog without a symbol restores these values.
         SaveToUserIni();
      }

      /// <summary>
      /// Pairs with the connection opened in the overloaded constructor.
      /// </summary>
      private void FormSenban_FormClosed(object sender, FormClosedEventArgs e)
      {
         // マスターDB切断
         SystemManager.Instance.MasterDB.Disconnect();
      }

      private void cmbWire_SelectedValueChanged(object sender, EventArgs e)
      {
         // DB値の読み込み
         foreach (var wire in _wireLists.Where(w => w.WireName == cmbWire.Text))
         {
            txtColor.Text = wire.Color;
            txtKind.Text = wire.Kind;
            txtWidth.Text = wire.Width;
            txtDesc.Text = wire.Desc;
            break;
         }
      }

      /// <summary>
      /// 被覆色選択時の処理
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void rdbColor_Click(object sender, EventArgs e)
      {
         // Set false only while the constructor selects rdbColor.
         if (!isUpdateColor) return;

         Color curColor = DwgInfoUtils.ColorFromKeyString(rdbColor.Tag?.ToString());
         Color col = ShowColorDialog(curColor);

         // A cancelled dialog keeps the previous background and key.
         if (col == null)
         {
            return;
         }

         rdbColor.BackColor = col.ColorValue; //実際に色を設定
         rdbColor.Tag = DwgInfoUtils.ColorToKeyString(col); //キー文字値の設定
      }

      private static Color ShowColorDialog(Color currentColor)
      {
         Itjp.Ijcad.Windows.ColorDialog dlg = new();
         dlg.Color = currentColor; // 現在のエンティティの色を設定
         // ByLayer is offered by the separate rdbByLayer button, so the dialog offers only
         // concrete colours.
         dlg.IncludeByBlockByLayer = false; // ByBlock ByLayerは使用しない

         if (dlg.ShowDialog() != DialogResult.OK)
            return null;

         return dlg.Color;
      }

      #endregion

      #region プロパティ
      public WireDefinition WireDef { get; private set; }
      public string ColorName { get; private set; }
      public int Color { get; private set; }
      public List<bool> AryInvisible { get; private set; }
      public bool IsOverWrite { get; set; }
      #endregion

      #region ユーザ設定関連

      /// <summary>
      /// 前回値からの復元
      /// </summary>
      private void RestoreFromUserIni(IEnumerable<string> wireNameList)
      {
         SystemManager.Instance.LOGGER.Debug("前回値からの復元");
         UserIO ini = new();

         // The current combo text is the default, so a missing key keeps the current selection.
         string wireName = ini.GetValue(Name, cmbWire.Name, cmbWire.Text);

         // The name and text boxes are restored only when the saved name is still in the DB list.
         // A stale name leaves the default selection in place.
         if (wireNameList.Any(name => name == wireName))
         {
            cmbWire.Text = wireName;

            Action<TextBox> restoreTextBox = textBox => textBox.Text = ini.GetValue(Name, textBox.Name, textBox.Text);
            restoreTextBox(txtColor);
            restoreTextBox(txtKind);
            restoreTextBox(txtWidth);
            restoreTextBox(txtDesc);
         }

         Action<CheckBox> restoreCheckBox = chk => chk.Checked = ini.GetIntValue(Name, chk.Name, 0) == 1;
         restoreCheckBox(chkWireName);
         restoreCheckBox(chkColor);
         restoreCheckBox(chkKind);
         restoreCheckBox(chkWidth);
         restoreCheckBox(chkDesc);

         rdbByLayer.Checked = ini.GetIntValue(Name, rdbByLayer.Name, 1) == 1;
         rdbColor.Checked = ini.GetIntValue(Name, rdbColor.Name, 0) == 1;
         // Restores the saved ARGB directly; ini default 0 is transparent black. The key string is
         // restored separately on the next line without being re-resolved.
         rdbColor.BackColor = System.Drawing.Color.FromArgb(ini.GetIntValue(Name, rdbColor.Name + "_Color", 0));
         rdbColor.Tag = ini.GetValue(Name, rdbColor.Name + "_ColorName", "");

         chkOverWrite.Checked = ini.GetIntValue(Name, chkOverWrite.Name, 0) == 1;
      }

      /// <summary>
      /// 画面上の値の保存
      /// </summary>
      private void SaveToUserIni()
      {
         SystemManager.Instance.LOGGER.Debug("画面上の値の保存");
         UserIO ini = new();

         ini.SetValue(Name, cmbWire.Name, cmbWire.Text);

         Action<TextBox> saveTextBox = textBox => ini.SetValue(Name, textBox.Name, textBox.Text);

         saveTextBox(txtColor);
         saveTextBox(txtKind);
         saveTextBox(txtWidth);
         saveTextBox(txtDesc);

         Action<CheckBox> saveCheckBox = chk => ini.SetIntValue(Name, chk.Name, chk.Checked ? 1 : 0);
         saveCheckBox(chkWireName);
         saveCheckBox(chkColor);
         saveCheckBox(chkKind);
         saveCheckBox(chkWidth);
         saveCheckBox(chkDesc);

         ini.SetIntValue(Name, rdbByLayer.Name, rdbByLayer.Checked ? 1 : 0);
         ini.SetIntValue(Name, rdbColor.Name, rdbColor.Checked ? 1 : 0);
         // Stores the preview colour and the key separately, matching the two reads in
         // RestoreFromUserIni.
         ini.SetIntValue(Name, rdbColor.Name + "_Color", rdbColor.BackColor.ToArgb());
         ini.SetValue(Name, rdbColor.Name + "_ColorName", rdbColor.Tag?.ToString());

         ini.SetIntValue(Name, chkOverWrite.Name, chkOverWrite.Checked ? 1 : 0);
      }

      #endregion
   }
}
