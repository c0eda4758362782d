/*
 * A dialog for entering or editing a cabinet's outer size, door size, which faces to draw,
 * dimension settings and catalog data. The caller passes a CabinetShape to the constructor and
 * sets RegisteredNames and DimStyles before showing it. OnLoad fills the controls from that shape,
 * and buttonOK_Click checks the input through SetError, writes the values back into the same
 * Cabinet object and closes with OK. numSize_ValueChanged makes the door width and height follow
 * the outer size by remembered offsets. The catalog button can replace the maker, catalog number,
 * Options and sizes with those of a selected catalog record.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Text.RegularExpressions;

using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.ApplicationServices;

using EVNETO.Common.Utility;
using EVNETO.Common.Attribute;

#endregion

namespace EVNETO.Cabinet
{
  public partial class FormCabinet : Form
  {

    #region プロパティ

    /// <summary>
    /// 作成する筐体の形状情報
    /// </summary>
    public CabinetShape Cabinet { get; private set; }

    /// <summary>
    /// ドキュメントに登録済の筐体名称のリスト
    /// </summary>
    public IEnumerable<string> RegisteredNames { get; set; }

    /// <summary>
    /// ドキュメントで使用可能な寸法スタイルのリスト
    /// </summary>
    public IEnumerable<string> DimStyles { get; set; }

    /// <summary>
    /// 選択中のカタログ情報（付属品選択時）
    /// </summary>
    public CatalogItemAttribute Options { get; set; }

    #endregion

    #region フィールド

    /// <summary>
    /// Shows an icon beside each invalid control. It is disposed and set to null in OnFormClosing.
    /// </summary>
    private ErrorProvider _errProvider = new ErrorProvider();
    /// <summary>
    /// The outer size minus the door size, kept so the door can follow the outer size. For example,
    /// with W 600 and DoorW 560 the offset is 40, so changing W to 800 sets DoorW to 760.
    /// </summary>
    private decimal _diffW = 0.0M, _diffH = 0.0M;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// コンストラクタ - 引数で受け取った筐体形状情報を変更する場合に使用します
    /// </summary>
    /// <param name="cabi">作成する筐体の形状情報</param>
    /// <param name="opt">選択中の付属品（Options）カタログ情報</param>
    public FormCabinet(CabinetShape cabi, CatalogItemAttribute opt = null)
      : base()
    {
      // Must run first, because every control used below is created here.
      InitializeComponent();

      this.Cabinet = cabi;
      _errProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      // Stays disabled until OnLoad checks Options.HasItem.
      this.buttonOptions.Enabled = false;
      this.Options = opt;
    }

    #endregion

    #region イベントオーバーライド

    /// <summary>
    /// ロード時の処理
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      // 
      // DimStyle選択コンボにアイテム追加
      //
      if (this.DimStyles != null)
      {
        // Copied to a list so the cabinet's current style can be moved to the front.
        var items = DimStyles.ToList();
        if (this.Cabinet != null &&
          !String.IsNullOrEmpty(this.Cabinet.DimStyle) && items.Contains(this.Cabinet.DimStyle))
        {
          // With styles [A, B, C] and a cabinet style of B, the list becomes [B, A, C], and index
          // 0 then selects B.
          items.Remove(this.Cabinet.DimStyle);
          items.Insert(0, this.Cabinet.DimStyle);
        }
        items.ForEach(x => this.comboDimStyle.Items.Add(x));
        // With no styles, SelectedIndex stays -1. If "draw dimensions" is checked, the OK check
        // then fails.
        if (items.Any()) { this.comboDimStyle.SelectedIndex = 0; }
      }
      if (this.Cabinet != null)
      {
        this.textBoxName.Text     = this.Cabinet.Name;
        // Each assignment raises numSize_ValueChanged. Setting numW caps numDoorW.Maximum before
        // the door width is assigned. A value outside a control's Minimum..Maximum range makes
        // NumericUpDown throw.
        this.numW.Value           = MathUtility.ToDecimal(this.Cabinet.W);
        this.numH.Value           = MathUtility.ToDecimal(this.Cabinet.H);
        this.numD.Value           = MathUtility.ToDecimal(this.Cabinet.D);
        this.numT.Value           = MathUtility.ToDecimal(this.Cabinet.T);
        this.numDoorW.Value       = MathUtility.ToDecimal(this.Cabinet.DoorW);
        this.numDoorH.Value       = MathUtility.ToDecimal(this.Cabinet.DoorH);
        this.numDoorD.Value       = MathUtility.ToDecimal(this.Cabinet.DoorD);
        // Recomputed from the shape itself, so the offsets match the stored sizes and not the
        // values that the handler set along the way.
        this._diffW               = MathUtility.ToDecimal(this.Cabinet.W - this.Cabinet.DoorW);
        this._diffH               = MathUtility.ToDecimal(this.Cabinet.H - this.Cabinet.DoorH);
        this.checkFront.Checked   = this.Cabinet.Front;
        this.checkTop.Checked     = this.Cabinet.Top;
        this.checkBottom.Checked  = this.Cabinet.Bottom;
        this.checkRight.Checked   = this.Cabinet.Right;
        this.checkLeft.Checked    = this.Cabinet.Left;
        this.checkDoor.Checked    = this.Cabinet.Door;
        this.numPitch.Value       = (Decimal)this.Cabinet.Pitch;
        this.numDimScale.Value    = MathUtility.ToDecimal(this.Cabinet.DimScale);
        this.checkDrawDim.Checked = this.Cabinet.DrawDim;
        this.textBoxLocation.Text = this.Cabinet.Location;
        this.textBoxMaker.Text    = this.Cabinet.Maker;
        this.textBoxCatalogNo.Text= this.Cabinet.CatalogNo;
      }
      else
      {
        // Defaults for a dialog opened without a shape.
        this.numPitch.Value       = MathUtility.ToDecimal(300.0);
        this.numDimScale.Value    = 1.0M;
      }

      //
      // 作図尺度が1:1の場合は寸法尺度オプションを非表示にする
      //
      var db = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
      // This transaction is used only to query the drawing scale. It is disposed without a commit.
      using (var tr = db.TransactionManager.StartTransaction())
      {
        // The dimension group is hidden whenever IsActualScale returns true.
        groupDimOptions.Visible = !DwgInfoUtils.IsActualScale(tr, db);
      }
      this.buttonOptions.Enabled = (this.Options != null && this.Options.HasItem);
    }

    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void numSize_ValueChanged(object sender, EventArgs e)
    {
      // Shared by numW, numH, numD, numDoorW and numDoorH.
      var updown = sender as NumericUpDown;
      if (updown == null) { return; }

      if (updown == numW)
      {
        numDoorW.Maximum = numW.Value;
        // Math.Max holds the door at its minimum when the offset is larger than the new outer
        // size. For example, W 30 with an offset of 40 gives -10, so the door goes to Minimum.
        // Setting numDoorW.Value raises this handler again, which recomputes _diffW.
        numDoorW.Value = Math.Max(numDoorW.Minimum, numW.Value - this._diffW);
      }
      else if (updown == numH)
      {
        numDoorH.Maximum = numH.Value;
        numDoorH.Value = Math.Max(numDoorH.Minimum, numH.Value - this._diffH);
      }
      else if (updown == numD)
      {
        // Depth only caps the door thickness. It keeps no offset.
        numDoorD.Maximum = numD.Value;
      }
      else if (updown == numDoorW)
      {
        // A user edit of the door width becomes the new offset for later outer-size changes.
        this._diffW = numW.Value - numDoorW.Value;
      }
      else if (updown == numDoorH)
      {
        this._diffH = numH.Value - numDoorH.Value;
      }
    }

    /// <summary>
    /// OKボタンをクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // Uses |= instead of a short-circuit, so every check runs. Each invalid field gets its icon,
      // and each valid one has its icon cleared.
      bool challenge = false;

      // 入力チェック
      challenge |= SetError(this.textBoxName, "入力してください。", String.IsNullOrWhiteSpace(this.textBoxName.Text));
      // The duplicate check is skipped when the name matches the cabinet's current name, ignoring
      // case, so a cabinet can keep its own name.
      if (String.Compare(this.Cabinet.Name, this.textBoxName.Text, true) != 0 && RegisteredNames.Any())
      {
        challenge |= SetError(this.textBoxName, "この名称はすでに使用されています。", RegisteredNames.Any(x => String.Compare(x, this.textBoxName.Text, true) == 0));
      }
      challenge |= SetError(this.numW, "入力してください。", (this.numW.Value <= 0.0M));
      challenge |= SetError(this.numH, "入力してください。", (this.numH.Value <= 0.0M));
      challenge |= SetError(this.numD, "入力してください。", (this.numD.Value <= 0.0M));
      challenge |= SetError(this.numT, "入力してください。", (this.numT.Value <= 0.0M));
      challenge |= SetError(this.numDoorW, "入力してください。", (this.numDoorW.Value <= 0.0M));
      challenge |= SetError(this.numDoorH, "入力してください。", (this.numDoorH.Value <= 0.0M));
      challenge |= SetError(this.numDoorD, "入力してください。", (this.numDoorD.Value <= 0.0M));
      if (this.checkDrawDim.Checked)
      {
        challenge |= SetError(this.comboDimStyle, "選択してください。", (this.comboDimStyle.SelectedIndex < 0));
      }
      // Returns with the dialog still open and Cabinet unchanged.
      if (challenge) { return; }

      // 入力されている値を筐体形状情報に格納
      this.Cabinet.Name       = this.textBoxName.Text;
      this.Cabinet.W          = this.numW.Value.ToDouble();
      this.Cabinet.H          = this.numH.Value.ToDouble();
      this.Cabinet.D          = this.numD.Value.ToDouble();
      this.Cabinet.T          = this.numT.Value.ToDouble();
      this.Cabinet.DoorW      = this.numDoorW.Value.ToDouble();
      this.Cabinet.DoorH      = this.numDoorH.Value.ToDouble();
      this.Cabinet.DoorD      = this.numDoorD.Value.ToDouble();
      this.Cabinet.Top        = this.checkTop.Checked;
      this.Cabinet.Bottom     = this.checkBottom.Checked;
      this.Cabinet.Right      = this.checkRight.Checked;
      this.Cabinet.Left       = this.checkLeft.Checked;
      this.Cabinet.Door       = this.checkDoor.Checked;
      this.Cabinet.Pitch      = this.numPitch.Value.ToDouble();
      this.Cabinet.DrawDim    = this.checkDrawDim.Checked;
      // With no style selected, the previous DimStyle is kept.
      if (this.comboDimStyle.SelectedIndex >= 0)
      {
        this.Cabinet.DimStyle = this.comboDimStyle.Items[this.comboDimStyle.SelectedIndex].ToString();
      }
      this.Cabinet.DimScale   = this.numDimScale.Value.ToDouble();
      this.Cabinet.Location   = this.textBoxLocation.Text;
      this.Cabinet.Maker      = this.textBoxMaker.Text;
      this.Cabinet.CatalogNo  = this.textBoxCatalogNo.Text;
      // Option is rewritten only when Options is set.
      if (this.Options != null)
      {
        this.Cabinet.Option   = this.Options.ToString();
      }
      // Sets DialogResult before Close, so ShowDialog returns OK to the caller.
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// キャンセルボタンをクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// 閉じる時の処理
    /// </summary>
    /// <param name="e"></param>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      base.OnFormClosing(e);
      // Disposed here, so SetError cannot be used after the form starts closing.
      _errProvider.Dispose();
      _errProvider = null;
    }

    #endregion

    #region private メソッド - エラーアラート表示

    /// <summary>
    /// エラーをアラート表示するメソッド
    /// </summary>
    /// <param name="ctrl">表示するエラーが対象とするコントロール</param>
    /// <param name="errMsg">表示するエラーメッセージ</param>
    /// <param name="isError">エラー判定</param>
    /// <returns>引数のisErrorをそのまま返します</returns>
    private bool SetError(Control ctrl, string errMsg, bool isError)
    {
      // Returns isError so that callers can OR the results together. Passing null as the message
      // clears a shown icon.
      if (isError)
      {
        this._errProvider.SetIconAlignment(ctrl, ErrorIconAlignment.MiddleRight);
        this._errProvider.SetError(ctrl, errMsg);
      }
      else
      {
        this._errProvider.SetError(ctrl, null);
      }
      return isError;
    }

    #endregion

    private void groupDoorSize_Enter(object sender, EventArgs e)
    {

    }

    private void groupOptions_Enter(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// When the name and location hold the same text, for example both empty on a new cabinet,
    /// typing a name also fills the location. This lasts until focus leaves the name box.
    /// </summary>
    private void textBoxName_Enter(object sender, EventArgs e)
    {
      if (textBoxName.Text == textBoxLocation.Text)
      {
        textBoxName.TextChanged += SyncWithLocation;
      }
    }

    private void textBoxName_Leave(object sender, EventArgs e)
    {
      // Unsubscribed on Leave so that the next Enter does not attach the handler twice.
      textBoxName.TextChanged -= SyncWithLocation;
    }

    private void SyncWithLocation(object sender, EventArgs e)
    {
      textBoxLocation.Text = textBoxName.Text;
    }

    private void buttonOptions_Click(object sender, EventArgs e)
    {
      // Does nothing unless the current catalog item has items.
      if (Options == null || !Options.HasItem) return;
      // Opens a modal editor on the current Options and disposes it when closed.
      using (var f = new EVNETO.Catalog.FormOptionDataEdit(this.Options))
        f.ShowDialog(this);
    }

    private void buttonCatalog_Click(object sender, EventArgs e)
    {
      // The catalog group falls back to "JIS" when there are no Options or no group is set.
      var f = new EVNETO.Catalog.FormCatalog(Options == null || string.IsNullOrEmpty(Options.Group) ? "JIS" : Options.Group);
      f.IsSelectMode = true;
      f.InitialAssemblyName = Options?.AssemName;
      f.InitialMaker = textBoxMaker.Text;
      f.InitialCatalogNo = textBoxCatalogNo.Text;
      if (f.ShowDialog(this) == DialogResult.OK)
      {
        if (f.SelectedCatalogRecord != null)
        {
          foreach (var kv in f.SelectedCatalogRecord.AttributeList())
          {
            // Keys are matched ignoring case. Only MAKER and CATALOGNO are copied into the form.
            if (string.Compare(kv.Key, "MAKER", true) == 0)
              textBoxMaker.Text = kv.Value;
            else if (string.Compare(kv.Key, "CATALOGNO", true) == 0)
              textBoxCatalogNo.Text = kv.Value;
          }
          // Replaces Options with the selected item. The result may be null.
          Options = f.GetSelectedCatalogItem();
          var option_shape = default(EVNETO.Catalog.CatalogShapeRecord);
          if (Options != null)
          {
            var selectedItems = new List<EVNETO.Catalog.CatalogShapeRecord>();
            option_shape = EVNETO.Catalog.CatalogShapeRecord.Load(Options, selectedItems);
          }
          // Sizes are copied only for a record with a positive width and HasSize. The door width
          // and height are set equal to the outer size, so the offsets become 0 and the door then
          // follows the outer size exactly. Door thickness is left as it was.
          if (option_shape != null && option_shape.W > 0 && option_shape.HasSize)
          {
            numW.Value = EVNETO.Common.Utility.MathUtility.ToDecimal(option_shape.W);
            numH.Value = EVNETO.Common.Utility.MathUtility.ToDecimal(option_shape.H);
            numD.Value = EVNETO.Common.Utility.MathUtility.ToDecimal(option_shape.D);
            numDoorW.Value = EVNETO.Common.Utility.MathUtility.ToDecimal(option_shape.W);
            numDoorH.Value = EVNETO.Common.Utility.MathUtility.ToDecimal(option_shape.H);
          }
        }
        // Checked again after every OK from the catalog dialog, because Options may have changed
        // or become null.
        this.buttonOptions.Enabled = (Options != null && Options.HasItem);
      }
    }
  }
}
