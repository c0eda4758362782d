/*
 * Shows DWG-to-JWW export settings in a WinForms panel and writes them back. SetConfig copies a
 * DwgToJwwConfig into the controls; ClearConfig passes it a default config and LoadConfig a loaded
 * one. SaveConfig builds a fresh config from the controls and saves it. Template drawings are
 * inspected by starting the program named by ModuleName.InspectDwg or InspectJww and reading its
 * output lines tagged "[LineType] " and "[Color] ". DWG line types become grid rows and JWW line
 * types become that grid's dropdown choices. RefreshLineTypeMap rebinds both lists after either
 * one changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ModuleName = RalnoVo.MessageBoxModule.MessageBoxFormOptionModel.ModuleName;

namespace RalnoVo.ConverterConfig
{
  public class ConfigDwgToJwwPanel : UserControl
  {

    /// <summary>
    /// Choices for the JWW line-type dropdown column. After a JWW template is read, entry 0 is a
    /// blank item with value 0, and RefreshLineTypeMap resets rows to that value.
    /// </summary>
    private List<ConfigItem<int>> JwwLineTypes;
    /// <summary>
    /// One row per DWG template line type: DisplayText is the DWG name and Value is the chosen JWW
    /// line-type id. It is bound to dgvLineType, and SaveConfig copies it into config.LineTypeMap.
    /// </summary>
    private List<ConfigItem<int>> DwgToJwwLineTypeMap;
    /// <summary>
    /// Indexed by cmbJwwStandardColor.SelectedIndex in ReloadColorTable, so its order is tied to
    /// the order of the combo's items. The last, initially empty table is refilled from the JWW
    /// template's colors.
    /// </summary>
    public List<ColorTable> JwwColorTables = new List<ColorTable>() { ColorTable.JwWhite, ColorTable.JwBlack, ColorTable.JwDwg, new ColorTable() };

    private IContainer components;
    private GroupBox groupBox12;
    private GroupBox gbImage;
    private CheckBox chkExcludeBitmap;
    private CheckBox chkEmbedBitmap;
    private GroupBox gbText;
    private TextBox txtTextHeightScale;
    private Label label10;
    private CheckBox chkApplyHeightScale;
    private CheckBox chkIgnoreXData;
    private GroupBox gbLayer;
    private CheckBox chkExportFrozenLayers;
    private GroupBox gbLayout;
    private ComboBox cmbPaperLayout;
    private ComboBox cmbPaperSize;
    private Label label8;
    private Label label9;
    private GroupBox gbBlock;
    private CheckBox chkExportBlockFamily;
    private TabControl tcDwgToJww;
    private TabPage tpLineType;
    private DataGridView dgvLineType;
    private DataGridViewTextBoxColumn colSourceDwgLineType;
    private DataGridViewComboBoxColumn colDestinationJwwLineType;
    private CheckBox chkUseSxfUserLineType;
    private CheckBox chkUseSxfLineType;
    private TabPage tpColor;
    private ComboBox cmbJwwStandardColor;
    private Label label27;
    private CheckBox chkPreferSxfColor;
    private DataGridView dgvColor;
    private DataGridViewTextBoxColumn colExportColorName;
    private DataGridViewTextBoxColumn colExportColorRed;
    private DataGridViewTextBoxColumn colExportColorGreen;
    private DataGridViewTextBoxColumn colExportColorBlue;
    private TabPage tpLineWeight;
    private DataGridView dgvLineWeight;
    private DataGridViewTextBoxColumn colLineWeightName;
    private DataGridViewTextBoxColumn colLineWeightMin;
    private DataGridViewTextBoxColumn colLineWeightMax;
    private DataGridViewTextBoxColumn colLineWeightOutput;
    private DataGridViewTextBoxColumn colLineWeightDisplay;
    private ComboBox cmbLineWeight;
    private Label label26;
    private Button btnBrowseLineWeightDefinition;
    private ComboBox cmbPrinterResolution;
    private TextBox txtLineWeightConfigPath;
    private Label label23;
    private Label label22;
    private GroupBox gbTemplates;
    private Button btnBrowseJwwTemplate;
    private Button btnBrowseDwgTemplate;
    private TextBox txtJwwTemplatePath;
    private TextBox txtDwgTemplatePath;
    private Label label2;
    private Label label1;
    private GroupBox gbFormat;
    private RadioButton radioButtonJww;
    private GroupBox gbHatch;
    private CheckBox chkIgnoreHatch;


    /// <summary>
    /// コンストラクター
    /// </summary>
    public ConfigDwgToJwwPanel()
    {
      // Must run first, because every later line uses grids and combos that it creates.
      InitializeComponent();
      JwwLineTypes = new List<ConfigItem<int>>();
      DwgToJwwLineTypeMap = new List<ConfigItem<int>>();

      // With auto-generation off, binding a list fills only the designer columns, matched by
      // DataPropertyName, instead of adding one column per property.
      dgvLineType.AutoGenerateColumns = false;
      dgvColor.AutoGenerateColumns = false;
      dgvLineWeight.AutoGenerateColumns = false;

      InitializeComboBoxes();
    }



    /// <summary>
    /// コンボボックスの初期化
    /// </summary>
    private void InitializeComboBoxes()
    {
      // DisplayMember and ValueMember are set before DataSource so the binding uses them at once;
      // SelectedValue elsewhere then reads and writes each item's Value.
      cmbPaperSize.DisplayMember = "DisplayText";
      cmbPaperSize.ValueMember = "Value";
      cmbPaperSize.DataSource = DwgToJwwConfig.PaperSizeItems;
      cmbPaperLayout.DisplayMember = "DisplayText";
      cmbPaperLayout.ValueMember = "Value";
      cmbPaperLayout.DataSource = DwgToJwwConfig.PaperLayoutItems;
      cmbJwwStandardColor.DisplayMember = "DisplayText";
      cmbJwwStandardColor.ValueMember = "Value";
      cmbJwwStandardColor.DataSource = DwgToJwwConfig.JwwStandardColorItems;
      cmbPrinterResolution.DisplayMember = "DisplayText";
      cmbPrinterResolution.ValueMember = "Value";
      cmbPrinterResolution.DataSource = DwgToJwwConfig.PrinterResolutionItems;
      cmbLineWeight.DisplayMember = "DisplayText";
      cmbLineWeight.ValueMember = "Value";
      cmbLineWeight.DataSource = DwgToJwwConfig.ExportLineWeightTypeItems;
    }


    /// <summary>
    /// 設定値の全クリア
    /// </summary>
    public void ClearConfig()
    {
      // A config that is created without Load holds its default values, and these are pushed into
      // every control.
      var config = new DwgToJwwConfig();
      SetConfig(config);
    }


    /// <summary>
    /// 設定値をロード
    /// </summary>
    public void LoadConfig()
    {
      var config = new DwgToJwwConfig();
      config.Load();
      SetConfig(config);
    }


    /// <summary>
    /// 設定値表示
    /// </summary>
    private void SetConfig(DwgToJwwConfig config)
    {
      cmbPaperSize.SelectedValue = config.PaperSize;
      cmbPaperLayout.SelectedValue = config.PaperLayout;
      chkExportFrozenLayers.Checked = config.ExportFrozenLayer;
      chkExportBlockFamily.Checked = config.RedefineBlocksWithByBlock;
      chkIgnoreHatch.Checked = config.IgnoreHatch;
      chkEmbedBitmap.Checked = config.EmbedCompressedBitmap;
      chkExcludeBitmap.Checked = config.ExportImageOtherThanBitmap;
      chkIgnoreXData.Checked = config.IgnoreXDataTextSize;
      chkApplyHeightScale.Checked = config.ResizeText;
      txtTextHeightScale.Text = config.TextHeightScale.ToString();
      chkUseSxfLineType.Checked = config.UseSxfLineType;
      chkUseSxfUserLineType.Checked = config.UseSxfUserLineType;
      chkPreferSxfColor.Checked = config.PreferSxfColor;
      cmbJwwStandardColor.SelectedValue = config.JwwStandardColor;
      cmbPrinterResolution.SelectedValue = config.PrinterResolution;
      cmbLineWeight.SelectedValue = config.ExportLineWeightType;
      txtLineWeightConfigPath.Text = config.LineWeightConfigPath;
      txtDwgTemplatePath.Text = config.DwgTemplatePath;
      txtJwwTemplatePath.Text = config.JwwTemplatePath;
      ExtractTemplateDataFromDwg(txtDwgTemplatePath.Text);  // 必ずExtractTemplateDataFromDwgメソッドが先
      ExtractTemplateDataFromJww(txtJwwTemplatePath.Text);  // 必ずExtractTemplateDataFromJwwメソッドが後
      // Resets every row to the blank JWW choice, then applies saved mappings matched by DWG name.
      // Saved names that are absent from the current template are dropped.
      RefreshLineTypeMap(config);

      // The line-weight grid is replaced only when the file exists; otherwise it keeps whatever
      // table it showed before.
      if (File.Exists(txtLineWeightConfigPath.Text))
      {
        dgvLineWeight.DataSource = null;
        dgvLineWeight.DataSource = LineWeightTable.Load(txtLineWeightConfigPath.Text);
      }
    }


    /// <summary>
    /// 設定値を保存
    /// </summary>
    public void SaveConfig()
    {
      var config = new DwgToJwwConfig();
      config.PaperSize = Convert.ToString(cmbPaperSize.SelectedValue);
      config.PaperLayout = Convert.ToInt32(cmbPaperLayout.SelectedValue);
      config.ExportFrozenLayer = chkExportFrozenLayers.Checked;
      config.RedefineBlocksWithByBlock = chkExportBlockFamily.Checked;
      config.IgnoreHatch = chkIgnoreHatch.Checked;
      config.EmbedCompressedBitmap = chkEmbedBitmap.Checked;
      config.ExportImageOtherThanBitmap = chkExcludeBitmap.Checked;
      config.IgnoreXDataTextSize = chkIgnoreXData.Checked;
      config.ResizeText = chkApplyHeightScale.Checked;
      // A failed parse leaves d at 0, so non-numeric, zero or negative text is saved as 1. For
      // example, "abc" gives 1, "-2" gives 1, and "1.5" gives 1.5.
      double.TryParse(txtTextHeightScale.Text, out var d);
      config.TextHeightScale = d <= 0 ? 1 : d;
      // Only an empty box falls back to the default path. Whitespace-only text is not empty, so it
      // is trimmed and saved as "".
      config.DwgTemplatePath = string.IsNullOrEmpty(txtDwgTemplatePath.Text) ? config.DefaultDwgTemplatePath : txtDwgTemplatePath.Text.Trim();
      config.JwwTemplatePath = string.IsNullOrEmpty(txtJwwTemplatePath.Text) ? config.DefaultJwwTemplatePath : txtJwwTemplatePath.Text.Trim();
      config.UseSxfLineType = chkUseSxfLineType.Checked;
      config.UseSxfUserLineType = chkUseSxfUserLineType.Checked;
      // The map is rebuilt from the grid's rows. If the grid has no bound list, the map is saved
      // empty.
      config.LineTypeMap.Clear();
      if (dgvLineType.DataSource is List<ConfigItem<int>> lineTypeList)
      {
        foreach (var item in lineTypeList)
        {
          config.LineTypeMap.Add(item);
        }
      }
      config.PreferSxfColor = chkPreferSxfColor.Checked;
      config.JwwStandardColor = Convert.ToInt32(cmbJwwStandardColor.SelectedValue);
      config.PrinterResolution = Convert.ToInt32(cmbPrinterResolution.SelectedValue);
      config.ExportLineWeightType = Convert.ToInt32(cmbLineWeight.SelectedValue);
      // Unlike the template paths, this path is saved as shown, with no default when it is empty.
      config.LineWeightConfigPath = txtLineWeightConfigPath.Text;
      config.Save();
    }


    /// <summary>
    /// Only an existing file is accepted. Line types are extracted before the path is shown, and
    /// RefreshLineTypeMap without a config resets every row, so previous mappings are lost.
    /// </summary>
    private void BtnBrowseDwgTemplate_Click(object sender, EventArgs e)
    {
      var fileName = CommonConfig.SelectTemplateFile("dwg");
      if (File.Exists(fileName))
      {
        ExtractTemplateDataFromDwg(fileName);
        txtDwgTemplatePath.Text = fileName;
        RefreshLineTypeMap();
      }
    }


    /// <summary>
    /// Same flow as the DWG button, but this also rebuilds the dropdown choices and the template
    /// color table, and it resets all row mappings.
    /// </summary>
    private void BtnBrowseJwwTemplate_Click(object sender, EventArgs e)
    {
      var fileName = CommonConfig.SelectTemplateFile("jww");
      if (File.Exists(fileName))
      {
        ExtractTemplateDataFromJww(fileName);
        txtJwwTemplatePath.Text = fileName;
        RefreshLineTypeMap();
      }
    }


    /// <summary>
    /// 再定義線種用にDWGテンプレートから線種を抜き出す
    /// </summary>
    /// <param name="dwgTemplatePath"></param>
    private void ExtractTemplateDataFromDwg(string dwgTemplatePath)
    {
      // A missing file leaves the current map and its rows untouched.
      if (!File.Exists(dwgTemplatePath))
      {
        return;
      }
      var templateData = ExtractTemplateData(dwgTemplatePath, ModuleName.InspectDwg);
      // Each reported DWG line type becomes a row with value 0, and repeated names become separate
      // rows.
      DwgToJwwLineTypeMap.Clear();
      foreach (var lt in templateData.LineTypes)
      {
        DwgToJwwLineTypeMap.Add(new ConfigItem<int>(0, lt));
      }
    }


    /// <summary>
    /// 再定義線種用にJWWテンプレートから線種を抜き出す
    /// </summary>
    /// <param name="jwwTemplatePath"></param>
    private void ExtractTemplateDataFromJww(string jwwTemplatePath)
    {
      if (!File.Exists(jwwTemplatePath))
      {
        return;
      }
      // Lines without a comma or with a non-integer first field are skipped, and fields after the
      // second are ignored. A repeated id keeps the later name, so "3,A" then "3,B" gives 3 → B.
      var jwwLineTypeMap = new Dictionary<int, string>();
      var templateData = ExtractTemplateData(jwwTemplatePath, ModuleName.InspectJww);
      foreach (var lt in templateData.LineTypes)
      {
        var info = lt.Split(',');
        if (info.Length > 1)
        {
          if (int.TryParse(info[0], out var id))
          {
            jwwLineTypeMap[id] = info[1];
          }
        }
      }

      JwwLineTypes.Clear();
      // The blank entry with value 0 matches the 0 given to new DWG rows, so unmapped rows show an
      // empty choice.
      JwwLineTypes.Add(new ConfigItem<int>(0, ""));
      foreach (var pair in jwwLineTypeMap)
      {
        JwwLineTypes.Add(new ConfigItem<int>(pair.Key, pair.Value));
      }
      // Only the last, template-derived table is replaced; the preset tables are not changed.
      // Colors already passed the IsValid filter.
      JwwColorTables.Last().Clear();
      foreach (var colorTableItem in templateData.Colors)
      {
        JwwColorTables.Last().Add(colorTableItem);
      }
      // Redisplays the grid so new template colors appear if the template table is the current
      // selection.
      ReloadColorTable(cmbJwwStandardColor.SelectedIndex);

    }


    /// <summary>
    /// テンプレートデータ分析
    /// </summary>
    /// <param name="templatePath"></param>
    /// <param name="inspectorPath"></param>
    private TemplateData ExtractTemplateData(string templatePath, string inspectorPath)
    {
      // Output is read line by line until the stream ends, so the call blocks until the program
      // closes its output. The prefixes must match exactly, including the trailing space, and
      // other lines are ignored.
      var templateData = new TemplateData();
      Process process = new Process();
      // The template path is passed after "/I" in quotes, so paths that contain spaces stay one
      // argument.
      process.StartInfo.FileName = inspectorPath;
      process.StartInfo.Arguments = $"/I \"{templatePath}\"";
      process.StartInfo.CreateNoWindow = true;
      process.StartInfo.UseShellExecute = false;
      process.StartInfo.RedirectStandardOutput = true;
      process.Start();

      string info = "";
      while ((info = process.StandardOutput.ReadLine()) != null)
      {
        if (info.StartsWith("[LineType] "))
        {
          templateData.LineTypes.Add(info.Substring("[LineType] ".Length));
        }
        else if (info.StartsWith("[Color] "))
        {
          // ColorTableItem parses the text after the prefix, and lines it marks invalid are
          // dropped.
          var tableItem = new ColorTableItem(info.Substring("[Color] ".Length));
          if (tableItem.IsValid)
          {
            templateData.Colors.Add(tableItem);
          }
        }
      }
      return templateData;
    }


    /// <summary>
    /// 線幅ファイルを参照
    /// </summary>
    private void BtnBrowseLineWeightDefinition_Click(object sender, EventArgs e)
    {
      // On a valid pick, the table is loaded and the path is recorded. The path box is read-only,
      // so it changes only here or through SetConfig.
      var fileName = CommonConfig.SelectTemplateFile("csv");
      if (File.Exists(fileName))
      {
        dgvLineWeight.DataSource = null;
        dgvLineWeight.DataSource = LineWeightTable.Load(fileName);
        txtLineWeightConfigPath.Text = fileName;
      }
    }


    /// <summary>
    /// 線種マッピングの表示更新
    /// </summary>
    private void RefreshLineTypeMap(DwgToJwwConfig config = null)
    {
      // 一旦バインドを解除しておく（じゃないとIndexOutOfExceptionがでるので）
      colDestinationJwwLineType.DataSource = null;
      dgvLineType.DataSource = null;

      // 全ての線種をクリア
      foreach (var item in DwgToJwwLineTypeMap)
      {
        // If no JWW template has been read yet, JwwLineTypes is empty and rows keep their current
        // values.
        if (JwwLineTypes.Count > 0)
        {
          item.Value = JwwLineTypes[0].Value;
        }
      }

      // 読み込んだ設定値の適用
      if (config != null)
      {
        foreach (var item in config.LineTypeMap)
        {
          // Names are compared with case-sensitive Equals, and only the first matching row is
          // updated. The saved value is not checked against JwwLineTypes.
          var lt = DwgToJwwLineTypeMap.FirstOrDefault(o => o.DisplayText.Equals(item.DisplayText));
          if (lt != null)
          {
            lt.Value = item.Value;
          }
        }
      }

      // バインドの再設定
      colDestinationJwwLineType.DataPropertyName = "Value";
      colDestinationJwwLineType.DisplayMember = "DisplayText";
      colDestinationJwwLineType.ValueMember = "Value";
      colDestinationJwwLineType.DataSource = JwwLineTypes;
      dgvLineType.DataSource = DwgToJwwLineTypeMap;
    }


    /// <summary>
    /// カラーテーブルの再表示
    /// </summary>
    /// <param name="index"></param>
    private void ReloadColorTable(int index)
    {
      // An out-of-range index, including -1 when nothing is selected, leaves the color grid as it
      // was.
      if (0 <= index && index < JwwColorTables.Count)
      {
        dgvColor.DataSource = null;
        dgvColor.DataSource = JwwColorTables[index];
      }
    }


    private void CmbJwwStandardColor_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Switching the standard color shows the matching table from JwwColorTables.
      ReloadColorTable(cmbJwwStandardColor.SelectedIndex);
    }


    /// <summary>
    /// 線種ドロップダウンボックス表示用のキー操作
    /// </summary>
    private void DgvLineType_CellEnter(object sender, DataGridViewCellEventArgs e)
    {
      // F4 opens a combo box's list. Combined with EditOnEnter, entering a JWW line-type cell
      // drops its list open at once.
      if (dgvLineType.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
      {
        SendKeys.Send("{F4}");
      }
    }


    /// <summary>
    /// Cancelling suppresses the grid's default error dialog, for example when a bound value is not
    /// among the dropdown's choices.
    /// </summary>
    private void DgvLineType_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // 何もしない（エラーにしないようにする）
      e.Cancel = true;
    }


    protected override void Dispose(bool disposing)
    {
      // The components container exists only if the designer created one.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    /// <summary>
    /// Builds the layout and wires the grid CellEnter and DataError handlers, the standard color
    /// selection handler and the three browse buttons.
    /// </summary>
    private void InitializeComponent()
    {
      var lineTypeHeaderStyle = new DataGridViewCellStyle();
      var colorHeaderStyle = new DataGridViewCellStyle();
      var colorNameStyle = new DataGridViewCellStyle();
      var colorRedStyle = new DataGridViewCellStyle();
      var colorGreenStyle = new DataGridViewCellStyle();
      var colorBlueStyle = new DataGridViewCellStyle();
      var lineWeightHeaderStyle = new DataGridViewCellStyle();
      var lineWeightNameStyle = new DataGridViewCellStyle();
      var lineWeightMinStyle = new DataGridViewCellStyle();
      var lineWeightMaxStyle = new DataGridViewCellStyle();
      var lineWeightOutputStyle = new DataGridViewCellStyle();
      var lineWeightDisplayStyle = new DataGridViewCellStyle();
      groupBox12 = new GroupBox();
      gbImage = new GroupBox();
      chkExcludeBitmap = new CheckBox();
      chkEmbedBitmap = new CheckBox();
      gbText = new GroupBox();
      txtTextHeightScale = new TextBox();
      label10 = new Label();
      chkApplyHeightScale = new CheckBox();
      chkIgnoreXData = new CheckBox();
      gbLayer = new GroupBox();
      chkExportFrozenLayers = new CheckBox();
      gbLayout = new GroupBox();
      cmbPaperLayout = new ComboBox();
      cmbPaperSize = new ComboBox();
      label8 = new Label();
      label9 = new Label();
      gbBlock = new GroupBox();
      chkExportBlockFamily = new CheckBox();
      tcDwgToJww = new TabControl();
      tpLineType = new TabPage();
      dgvLineType = new DataGridView();
      colSourceDwgLineType = new DataGridViewTextBoxColumn();
      colDestinationJwwLineType = new DataGridViewComboBoxColumn();
      chkUseSxfUserLineType = new CheckBox();
      chkUseSxfLineType = new CheckBox();
      tpColor = new TabPage();
      cmbJwwStandardColor = new ComboBox();
      label27 = new Label();
      chkPreferSxfColor = new CheckBox();
      dgvColor = new DataGridView();
      colExportColorName = new DataGridViewTextBoxColumn();
      colExportColorRed = new DataGridViewTextBoxColumn();
      colExportColorGreen = new DataGridViewTextBoxColumn();
      colExportColorBlue = new DataGridViewTextBoxColumn();
      tpLineWeight = new TabPage();
      dgvLineWeight = new DataGridView();
      colLineWeightName = new DataGridViewTextBoxColumn();
      colLineWeightMin = new DataGridViewTextBoxColumn();
      colLineWeightMax = new DataGridViewTextBoxColumn();
      colLineWeightOutput = new DataGridViewTextBoxColumn();
      colLineWeightDisplay = new DataGridViewTextBoxColumn();
      cmbLineWeight = new ComboBox();
      label26 = new Label();
      btnBrowseLineWeightDefinition = new Button();
      cmbPrinterResolution = new ComboBox();
      txtLineWeightConfigPath = new TextBox();
      label23 = new Label();
      label22 = new Label();
      gbTemplates = new GroupBox();
      btnBrowseJwwTemplate = new Button();
      btnBrowseDwgTemplate = new Button();
      txtJwwTemplatePath = new TextBox();
      txtDwgTemplatePath = new TextBox();
      label2 = new Label();
      label1 = new Label();
      gbFormat = new GroupBox();
      radioButtonJww = new RadioButton();
      gbHatch = new GroupBox();
      chkIgnoreHatch = new CheckBox();
      groupBox12.SuspendLayout();
      gbImage.SuspendLayout();
      gbText.SuspendLayout();
      gbLayer.SuspendLayout();
      gbLayout.SuspendLayout();
      gbBlock.SuspendLayout();
      tcDwgToJww.SuspendLayout();
      tpLineType.SuspendLayout();
      ((ISupportInitialize)dgvLineType).BeginInit();
      tpColor.SuspendLayout();
      ((ISupportInitialize)dgvColor).BeginInit();
      tpLineWeight.SuspendLayout();
      ((ISupportInitialize)dgvLineWeight).BeginInit();
      gbTemplates.SuspendLayout();
      gbFormat.SuspendLayout();
      gbHatch.SuspendLayout();
      SuspendLayout();
      //
      // groupBox12
      //
      groupBox12.Controls.Add(gbHatch);
      groupBox12.Controls.Add(gbImage);
      groupBox12.Controls.Add(gbText);
      groupBox12.Controls.Add(gbLayer);
      groupBox12.Controls.Add(gbLayout);
      groupBox12.Controls.Add(gbBlock);
      groupBox12.Controls.Add(tcDwgToJww);
      groupBox12.Controls.Add(gbTemplates);
      groupBox12.Controls.Add(gbFormat);
      groupBox12.Location = new Point(3, 2);
      groupBox12.Name = "groupBox12";
      groupBox12.Size = new Size(746, 398);
      groupBox12.TabIndex = 1;
      groupBox12.TabStop = false;
      groupBox12.Text = "JW_CAD 出力設定";
      //
      // gbImage
      //
      gbImage.Controls.Add(chkExcludeBitmap);
      gbImage.Controls.Add(chkEmbedBitmap);
      gbImage.Location = new Point(16, 265);
      gbImage.Name = "gbImage";
      gbImage.Size = new Size(287, 61);
      gbImage.TabIndex = 5;
      gbImage.TabStop = false;
      gbImage.Text = "イメージ";
      //
      // chkExcludeBitmap
      //
      chkExcludeBitmap.AutoSize = true;
      chkExcludeBitmap.Location = new Point(16, 39);
      chkExcludeBitmap.Name = "chkExcludeBitmap";
      chkExcludeBitmap.Size = new Size(148, 16);
      chkExcludeBitmap.TabIndex = 1;
      chkExcludeBitmap.Text = "ビットマップ以外を出力する";
      chkExcludeBitmap.UseVisualStyleBackColor = true;
      //
      // chkEmbedBitmap
      //
      chkEmbedBitmap.AutoSize = true;
      chkEmbedBitmap.Location = new Point(16, 18);
      chkEmbedBitmap.Name = "chkEmbedBitmap";
      chkEmbedBitmap.Size = new Size(148, 16);
      chkEmbedBitmap.TabIndex = 0;
      chkEmbedBitmap.Text = "ビットマップ圧縮埋込を使う";
      chkEmbedBitmap.UseVisualStyleBackColor = true;
      //
      // gbText
      //
      gbText.Controls.Add(txtTextHeightScale);
      gbText.Controls.Add(label10);
      gbText.Controls.Add(chkApplyHeightScale);
      gbText.Controls.Add(chkIgnoreXData);
      gbText.Location = new Point(16, 329);
      gbText.Name = "gbText";
      gbText.Size = new Size(287, 61);
      gbText.TabIndex = 6;
      gbText.TabStop = false;
      gbText.Text = "文字";
      //
      // txtTextHeightScale
      //
      txtTextHeightScale.Location = new Point(92, 36);
      txtTextHeightScale.Name = "txtTextHeightScale";
      txtTextHeightScale.Size = new Size(71, 19);
      txtTextHeightScale.TabIndex = 2;
      //
      // label10
      //
      label10.AutoSize = true;
      label10.Location = new Point(169, 40);
      label10.Name = "label10";
      label10.Size = new Size(33, 12);
      label10.TabIndex = 3;
      label10.Text = "を使う";
      //
      // chkApplyHeightScale
      //
      chkApplyHeightScale.AutoSize = true;
      chkApplyHeightScale.Location = new Point(16, 39);
      chkApplyHeightScale.Name = "chkApplyHeightScale";
      chkApplyHeightScale.Size = new Size(78, 16);
      chkApplyHeightScale.TabIndex = 1;
      chkApplyHeightScale.Text = "高さの係数";
      chkApplyHeightScale.UseVisualStyleBackColor = true;
      //
      // chkIgnoreXData
      //
      chkIgnoreXData.AutoSize = true;
      chkIgnoreXData.Location = new Point(16, 18);
      chkIgnoreXData.Name = "chkIgnoreXData";
      chkIgnoreXData.Size = new Size(191, 16);
      chkIgnoreXData.TabIndex = 0;
      chkIgnoreXData.Text = "拡張データの文字サイズを無視する";
      chkIgnoreXData.UseVisualStyleBackColor = true;
      //
      // gbLayer
      //
      gbLayer.Controls.Add(chkExportFrozenLayers);
      gbLayer.Location = new Point(16, 135);
      gbLayer.Name = "gbLayer";
      gbLayer.Size = new Size(287, 40);
      gbLayer.TabIndex = 2;
      gbLayer.TabStop = false;
      gbLayer.Text = "レイヤー";
      //
      // chkExportFrozenLayers
      //
      chkExportFrozenLayers.AutoSize = true;
      chkExportFrozenLayers.Location = new Point(16, 18);
      chkExportFrozenLayers.Name = "chkExportFrozenLayers";
      chkExportFrozenLayers.Size = new Size(135, 16);
      chkExportFrozenLayers.TabIndex = 0;
      chkExportFrozenLayers.Text = "フリーズ画層を出力する";
      chkExportFrozenLayers.UseVisualStyleBackColor = true;
      //
      // gbLayout
      //
      gbLayout.Controls.Add(cmbPaperLayout);
      gbLayout.Controls.Add(cmbPaperSize);
      gbLayout.Controls.Add(label8);
      gbLayout.Controls.Add(label9);
      gbLayout.Location = new Point(16, 64);
      gbLayout.Name = "gbLayout";
      gbLayout.Size = new Size(287, 68);
      gbLayout.TabIndex = 1;
      gbLayout.TabStop = false;
      gbLayout.Text = "用紙設定";
      //
      // cmbPaperLayout
      //
      cmbPaperLayout.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbPaperLayout.FormattingEnabled = true;
      cmbPaperLayout.Location = new Point(77, 41);
      cmbPaperLayout.Name = "cmbPaperLayout";
      cmbPaperLayout.Size = new Size(193, 20);
      cmbPaperLayout.TabIndex = 3;
      //
      // cmbPaperSize
      //
      cmbPaperSize.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbPaperSize.FormattingEnabled = true;
      cmbPaperSize.Location = new Point(77, 17);
      cmbPaperSize.Name = "cmbPaperSize";
      cmbPaperSize.Size = new Size(193, 20);
      cmbPaperSize.TabIndex = 1;
      //
      // label8
      //
      label8.AutoSize = true;
      label8.Location = new Point(14, 44);
      label8.Name = "label8";
      label8.Size = new Size(49, 12);
      label8.TabIndex = 2;
      label8.Text = "レイアウト";
      //
      // label9
      //
      label9.AutoSize = true;
      label9.Location = new Point(14, 20);
      label9.Name = "label9";
      label9.Size = new Size(34, 12);
      label9.TabIndex = 0;
      label9.Text = "サイズ";
      //
      // gbBlock
      //
      gbBlock.Controls.Add(chkExportBlockFamily);
      gbBlock.Location = new Point(16, 178);
      gbBlock.Name = "gbBlock";
      gbBlock.Size = new Size(287, 40);
      gbBlock.TabIndex = 3;
      gbBlock.TabStop = false;
      gbBlock.Text = "ブロック";
      //
      // chkExportBlockFamily
      //
      chkExportBlockFamily.AutoSize = true;
      chkExportBlockFamily.Location = new Point(16, 18);
      chkExportBlockFamily.Name = "chkExportBlockFamily";
      chkExportBlockFamily.Size = new Size(245, 16);
      chkExportBlockFamily.TabIndex = 0;
      chkExportBlockFamily.Text = "ByBlockを使ったブロックを見た目で再定義する";
      chkExportBlockFamily.UseVisualStyleBackColor = true;
      //
      // tcDwgToJww
      //
      tcDwgToJww.Controls.Add(tpLineType);
      tcDwgToJww.Controls.Add(tpColor);
      tcDwgToJww.Controls.Add(tpLineWeight);
      tcDwgToJww.Location = new Point(310, 108);
      tcDwgToJww.Name = "tcDwgToJww";
      tcDwgToJww.SelectedIndex = 0;
      tcDwgToJww.Size = new Size(431, 281);
      tcDwgToJww.TabIndex = 8;
      //
      // tpLineType
      //
      tpLineType.Controls.Add(dgvLineType);
      tpLineType.Controls.Add(chkUseSxfUserLineType);
      tpLineType.Controls.Add(chkUseSxfLineType);
      tpLineType.Location = new Point(4, 22);
      tpLineType.Name = "tpLineType";
      tpLineType.Padding = new Padding(3);
      tpLineType.Size = new Size(423, 255);
      tpLineType.TabIndex = 0;
      tpLineType.Text = "線種";
      tpLineType.UseVisualStyleBackColor = true;
      //
      // dgvLineType
      //
      dgvLineType.AllowUserToAddRows = false;
      dgvLineType.AllowUserToDeleteRows = false;
      dgvLineType.AllowUserToResizeRows = false;
      dgvLineType.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      dgvLineType.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      lineTypeHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      lineTypeHeaderStyle.BackColor = SystemColors.Control;
      lineTypeHeaderStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      lineTypeHeaderStyle.ForeColor = SystemColors.WindowText;
      lineTypeHeaderStyle.SelectionBackColor = SystemColors.Highlight;
      lineTypeHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
      lineTypeHeaderStyle.WrapMode = DataGridViewTriState.True;
      dgvLineType.ColumnHeadersDefaultCellStyle = lineTypeHeaderStyle;
      dgvLineType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvLineType.Columns.AddRange(new DataGridViewColumn[] {
        colSourceDwgLineType,
        colDestinationJwwLineType});
      dgvLineType.EditMode = DataGridViewEditMode.EditOnEnter;
      dgvLineType.Location = new Point(14, 54);
      dgvLineType.Name = "dgvLineType";
      dgvLineType.RowHeadersVisible = false;
      dgvLineType.RowTemplate.Height = 21;
      dgvLineType.Size = new Size(391, 195);
      dgvLineType.TabIndex = 5;
      dgvLineType.CellEnter += new DataGridViewCellEventHandler(DgvLineType_CellEnter);
      dgvLineType.DataError += new DataGridViewDataErrorEventHandler(DgvLineType_DataError);
      //
      // colSourceDwgLineType
      //
      colSourceDwgLineType.DataPropertyName = "DisplayText";
      colSourceDwgLineType.HeaderText = "DWG線種名";
      colSourceDwgLineType.Name = "colSourceDwgLineType";
      colSourceDwgLineType.ReadOnly = true;
      colSourceDwgLineType.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colDestinationJwwLineType
      //
      colDestinationJwwLineType.DataPropertyName = "Value";
      colDestinationJwwLineType.HeaderText = "JWW線種名";
      colDestinationJwwLineType.Name = "colDestinationJwwLineType";
      //
      // chkUseSxfUserLineType
      //
      chkUseSxfUserLineType.AutoSize = true;
      chkUseSxfUserLineType.Location = new Point(14, 32);
      chkUseSxfUserLineType.Name = "chkUseSxfUserLineType";
      chkUseSxfUserLineType.Size = new Size(161, 16);
      chkUseSxfUserLineType.TabIndex = 1;
      chkUseSxfUserLineType.Text = "SXFユーザー定義線種を使う";
      chkUseSxfUserLineType.UseVisualStyleBackColor = true;
      //
      // chkUseSxfLineType
      //
      chkUseSxfLineType.AutoSize = true;
      chkUseSxfLineType.Location = new Point(14, 10);
      chkUseSxfLineType.Name = "chkUseSxfLineType";
      chkUseSxfLineType.Size = new Size(144, 16);
      chkUseSxfLineType.TabIndex = 0;
      chkUseSxfLineType.Text = "SXF定義済み線種を使う";
      chkUseSxfLineType.UseVisualStyleBackColor = true;
      //
      // tpColor
      //
      tpColor.Controls.Add(cmbJwwStandardColor);
      tpColor.Controls.Add(label27);
      tpColor.Controls.Add(chkPreferSxfColor);
      tpColor.Controls.Add(dgvColor);
      tpColor.Location = new Point(4, 22);
      tpColor.Name = "tpColor";
      tpColor.Padding = new Padding(3);
      tpColor.Size = new Size(423, 255);
      tpColor.TabIndex = 1;
      tpColor.Text = "色";
      tpColor.UseVisualStyleBackColor = true;
      //
      // cmbJwwStandardColor
      //
      cmbJwwStandardColor.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbJwwStandardColor.FormattingEnabled = true;
      cmbJwwStandardColor.Location = new Point(76, 32);
      cmbJwwStandardColor.Name = "cmbJwwStandardColor";
      cmbJwwStandardColor.Size = new Size(193, 20);
      cmbJwwStandardColor.TabIndex = 2;
      cmbJwwStandardColor.SelectedIndexChanged += new EventHandler(CmbJwwStandardColor_SelectedIndexChanged);
      //
      // label27
      //
      label27.AutoSize = true;
      label27.Location = new Point(13, 35);
      label27.Name = "label27";
      label27.Size = new Size(41, 12);
      label27.TabIndex = 1;
      label27.Text = "標準色";
      //
      // chkPreferSxfColor
      //
      chkPreferSxfColor.AutoSize = true;
      chkPreferSxfColor.Location = new Point(14, 10);
      chkPreferSxfColor.Name = "chkPreferSxfColor";
      chkPreferSxfColor.Size = new Size(127, 16);
      chkPreferSxfColor.TabIndex = 0;
      chkPreferSxfColor.Text = "SXF色を優先して使う";
      chkPreferSxfColor.UseVisualStyleBackColor = true;
      //
      // dgvColor
      //
      dgvColor.AllowUserToAddRows = false;
      dgvColor.AllowUserToDeleteRows = false;
      dgvColor.AllowUserToResizeRows = false;
      dgvColor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      dgvColor.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      colorHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colorHeaderStyle.BackColor = SystemColors.Control;
      colorHeaderStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      colorHeaderStyle.ForeColor = SystemColors.WindowText;
      colorHeaderStyle.SelectionBackColor = SystemColors.Highlight;
      colorHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
      colorHeaderStyle.WrapMode = DataGridViewTriState.True;
      dgvColor.ColumnHeadersDefaultCellStyle = colorHeaderStyle;
      dgvColor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvColor.Columns.AddRange(new DataGridViewColumn[] {
        colExportColorName,
        colExportColorRed,
        colExportColorGreen,
        colExportColorBlue});
      dgvColor.Location = new Point(76, 58);
      dgvColor.Name = "dgvColor";
      dgvColor.ReadOnly = true;
      dgvColor.RowHeadersVisible = false;
      dgvColor.RowTemplate.Height = 21;
      dgvColor.Size = new Size(335, 187);
      dgvColor.TabIndex = 3;
      //
      // colExportColorName
      //
      colExportColorName.DataPropertyName = "ColorNo";
      colorNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colExportColorName.DefaultCellStyle = colorNameStyle;
      colExportColorName.HeaderText = "名前";
      colExportColorName.Name = "colExportColorName";
      colExportColorName.ReadOnly = true;
      colExportColorName.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colExportColorRed
      //
      colExportColorRed.DataPropertyName = "Red";
      colorRedStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colExportColorRed.DefaultCellStyle = colorRedStyle;
      colExportColorRed.FillWeight = 50F;
      colExportColorRed.HeaderText = "赤";
      colExportColorRed.Name = "colExportColorRed";
      colExportColorRed.ReadOnly = true;
      colExportColorRed.Resizable = DataGridViewTriState.True;
      colExportColorRed.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colExportColorGreen
      //
      colExportColorGreen.DataPropertyName = "Green";
      colorGreenStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colExportColorGreen.DefaultCellStyle = colorGreenStyle;
      colExportColorGreen.FillWeight = 50F;
      colExportColorGreen.HeaderText = "緑";
      colExportColorGreen.Name = "colExportColorGreen";
      colExportColorGreen.ReadOnly = true;
      colExportColorGreen.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colExportColorBlue
      //
      colExportColorBlue.DataPropertyName = "Blue";
      colorBlueStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colExportColorBlue.DefaultCellStyle = colorBlueStyle;
      colExportColorBlue.FillWeight = 50F;
      colExportColorBlue.HeaderText = "青";
      colExportColorBlue.Name = "colExportColorBlue";
      colExportColorBlue.ReadOnly = true;
      colExportColorBlue.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // tpLineWeight
      //
      tpLineWeight.Controls.Add(dgvLineWeight);
      tpLineWeight.Controls.Add(cmbLineWeight);
      tpLineWeight.Controls.Add(label26);
      tpLineWeight.Controls.Add(btnBrowseLineWeightDefinition);
      tpLineWeight.Controls.Add(cmbPrinterResolution);
      tpLineWeight.Controls.Add(txtLineWeightConfigPath);
      tpLineWeight.Controls.Add(label23);
      tpLineWeight.Controls.Add(label22);
      tpLineWeight.Location = new Point(4, 22);
      tpLineWeight.Name = "tpLineWeight";
      tpLineWeight.Padding = new Padding(3);
      tpLineWeight.Size = new Size(423, 255);
      tpLineWeight.TabIndex = 2;
      tpLineWeight.Text = "線幅";
      tpLineWeight.UseVisualStyleBackColor = true;
      //
      // dgvLineWeight
      //
      dgvLineWeight.AllowUserToAddRows = false;
      dgvLineWeight.AllowUserToDeleteRows = false;
      dgvLineWeight.AllowUserToResizeRows = false;
      dgvLineWeight.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      dgvLineWeight.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      lineWeightHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      lineWeightHeaderStyle.BackColor = SystemColors.Control;
      lineWeightHeaderStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      lineWeightHeaderStyle.ForeColor = SystemColors.WindowText;
      lineWeightHeaderStyle.SelectionBackColor = SystemColors.Highlight;
      lineWeightHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
      lineWeightHeaderStyle.WrapMode = DataGridViewTriState.True;
      dgvLineWeight.ColumnHeadersDefaultCellStyle = lineWeightHeaderStyle;
      dgvLineWeight.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      dgvLineWeight.Columns.AddRange(new DataGridViewColumn[] {
        colLineWeightName,
        colLineWeightMin,
        colLineWeightMax,
        colLineWeightOutput,
        colLineWeightDisplay});
      dgvLineWeight.Location = new Point(95, 86);
      dgvLineWeight.Name = "dgvLineWeight";
      dgvLineWeight.ReadOnly = true;
      dgvLineWeight.RowHeadersVisible = false;
      dgvLineWeight.RowTemplate.Height = 21;
      dgvLineWeight.Size = new Size(310, 159);
      dgvLineWeight.TabIndex = 7;
      //
      // colLineWeightName
      //
      colLineWeightName.DataPropertyName = "LineWeight";
      lineWeightNameStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colLineWeightName.DefaultCellStyle = lineWeightNameStyle;
      colLineWeightName.HeaderText = "線幅値";
      colLineWeightName.Name = "colLineWeightName";
      colLineWeightName.ReadOnly = true;
      colLineWeightName.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colLineWeightMin
      //
      colLineWeightMin.DataPropertyName = "Minimum";
      lineWeightMinStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colLineWeightMin.DefaultCellStyle = lineWeightMinStyle;
      colLineWeightMin.FillWeight = 50F;
      colLineWeightMin.HeaderText = "最小値";
      colLineWeightMin.Name = "colLineWeightMin";
      colLineWeightMin.ReadOnly = true;
      colLineWeightMin.Resizable = DataGridViewTriState.True;
      colLineWeightMin.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colLineWeightMax
      //
      colLineWeightMax.DataPropertyName = "Maximum";
      lineWeightMaxStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colLineWeightMax.DefaultCellStyle = lineWeightMaxStyle;
      colLineWeightMax.FillWeight = 50F;
      colLineWeightMax.HeaderText = "最大値";
      colLineWeightMax.Name = "colLineWeightMax";
      colLineWeightMax.ReadOnly = true;
      colLineWeightMax.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colLineWeightOutput
      //
      colLineWeightOutput.DataPropertyName = "Output";
      lineWeightOutputStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colLineWeightOutput.DefaultCellStyle = lineWeightOutputStyle;
      colLineWeightOutput.FillWeight = 50F;
      colLineWeightOutput.HeaderText = "出力幅";
      colLineWeightOutput.Name = "colLineWeightOutput";
      colLineWeightOutput.ReadOnly = true;
      colLineWeightOutput.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // colLineWeightDisplay
      //
      colLineWeightDisplay.DataPropertyName = "Display";
      lineWeightDisplayStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      colLineWeightDisplay.DefaultCellStyle = lineWeightDisplayStyle;
      colLineWeightDisplay.FillWeight = 50F;
      colLineWeightDisplay.HeaderText = "表示幅";
      colLineWeightDisplay.Name = "colLineWeightDisplay";
      colLineWeightDisplay.ReadOnly = true;
      colLineWeightDisplay.SortMode = DataGridViewColumnSortMode.NotSortable;
      //
      // cmbLineWeight
      //
      cmbLineWeight.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbLineWeight.FormattingEnabled = true;
      cmbLineWeight.Location = new Point(95, 35);
      cmbLineWeight.Name = "cmbLineWeight";
      cmbLineWeight.Size = new Size(110, 20);
      cmbLineWeight.TabIndex = 3;
      //
      // label26
      //
      label26.AutoSize = true;
      label26.Location = new Point(14, 38);
      label26.Name = "label26";
      label26.Size = new Size(29, 12);
      label26.TabIndex = 2;
      label26.Text = "設定";
      //
      // btnBrowseLineWeightDefinition
      //
      btnBrowseLineWeightDefinition.Location = new Point(378, 61);
      btnBrowseLineWeightDefinition.Name = "btnBrowseLineWeightDefinition";
      btnBrowseLineWeightDefinition.Size = new Size(29, 19);
      btnBrowseLineWeightDefinition.TabIndex = 6;
      btnBrowseLineWeightDefinition.Text = "...";
      btnBrowseLineWeightDefinition.UseVisualStyleBackColor = true;
      btnBrowseLineWeightDefinition.Click += new EventHandler(BtnBrowseLineWeightDefinition_Click);
      //
      // cmbPrinterResolution
      //
      cmbPrinterResolution.DropDownStyle = ComboBoxStyle.DropDownList;
      cmbPrinterResolution.FormattingEnabled = true;
      cmbPrinterResolution.Location = new Point(95, 9);
      cmbPrinterResolution.Name = "cmbPrinterResolution";
      cmbPrinterResolution.Size = new Size(110, 20);
      cmbPrinterResolution.TabIndex = 1;
      //
      // txtLineWeightConfigPath
      //
      txtLineWeightConfigPath.Location = new Point(95, 61);
      txtLineWeightConfigPath.Name = "txtLineWeightConfigPath";
      txtLineWeightConfigPath.ReadOnly = true;
      txtLineWeightConfigPath.Size = new Size(286, 19);
      txtLineWeightConfigPath.TabIndex = 5;
      //
      // label23
      //
      label23.AutoSize = true;
      label23.Location = new Point(14, 64);
      label23.Name = "label23";
      label23.Size = new Size(63, 12);
      label23.TabIndex = 4;
      label23.Text = "設定ファイル";
      //
      // label22
      //
      label22.AutoSize = true;
      label22.Location = new Point(14, 12);
      label22.Name = "label22";
      label22.Size = new Size(74, 12);
      label22.TabIndex = 0;
      label22.Text = "プリンタ解像度";
      //
      // gbTemplates
      //
      gbTemplates.Controls.Add(btnBrowseJwwTemplate);
      gbTemplates.Controls.Add(btnBrowseDwgTemplate);
      gbTemplates.Controls.Add(txtJwwTemplatePath);
      gbTemplates.Controls.Add(txtDwgTemplatePath);
      gbTemplates.Controls.Add(label2);
      gbTemplates.Controls.Add(label1);
      gbTemplates.Location = new Point(309, 20);
      gbTemplates.Name = "gbTemplates";
      gbTemplates.Size = new Size(431, 72);
      gbTemplates.TabIndex = 7;
      gbTemplates.TabStop = false;
      gbTemplates.Text = "テンプレート図面";
      //
      // btnBrowseJwwTemplate
      //
      btnBrowseJwwTemplate.Location = new Point(396, 47);
      btnBrowseJwwTemplate.Name = "btnBrowseJwwTemplate";
      btnBrowseJwwTemplate.Size = new Size(29, 19);
      btnBrowseJwwTemplate.TabIndex = 5;
      btnBrowseJwwTemplate.Text = "...";
      btnBrowseJwwTemplate.UseVisualStyleBackColor = true;
      btnBrowseJwwTemplate.Click += new EventHandler(BtnBrowseJwwTemplate_Click);
      //
      // btnBrowseDwgTemplate
      //
      btnBrowseDwgTemplate.Location = new Point(396, 22);
      btnBrowseDwgTemplate.Name = "btnBrowseDwgTemplate";
      btnBrowseDwgTemplate.Size = new Size(29, 19);
      btnBrowseDwgTemplate.TabIndex = 2;
      btnBrowseDwgTemplate.Text = "...";
      btnBrowseDwgTemplate.UseVisualStyleBackColor = true;
      btnBrowseDwgTemplate.Click += new EventHandler(BtnBrowseDwgTemplate_Click);
      //
      // txtJwwTemplatePath
      //
      txtJwwTemplatePath.Location = new Point(52, 47);
      txtJwwTemplatePath.Name = "txtJwwTemplatePath";
      txtJwwTemplatePath.ReadOnly = true;
      txtJwwTemplatePath.Size = new Size(346, 19);
      txtJwwTemplatePath.TabIndex = 4;
      //
      // txtDwgTemplatePath
      //
      txtDwgTemplatePath.Location = new Point(52, 22);
      txtDwgTemplatePath.Name = "txtDwgTemplatePath";
      txtDwgTemplatePath.ReadOnly = true;
      txtDwgTemplatePath.Size = new Size(346, 19);
      txtDwgTemplatePath.TabIndex = 1;
      //
      // label2
      //
      label2.AutoSize = true;
      label2.Location = new Point(16, 50);
      label2.Name = "label2";
      label2.Size = new Size(30, 12);
      label2.TabIndex = 3;
      label2.Text = "JWW";
      //
      // label1
      //
      label1.AutoSize = true;
      label1.Location = new Point(16, 25);
      label1.Name = "label1";
      label1.Size = new Size(30, 12);
      label1.TabIndex = 0;
      label1.Text = "DWG";
      //
      // gbFormat
      //
      gbFormat.Controls.Add(radioButtonJww);
      gbFormat.Location = new Point(16, 20);
      gbFormat.Name = "gbFormat";
      gbFormat.Size = new Size(287, 42);
      gbFormat.TabIndex = 0;
      gbFormat.TabStop = false;
      gbFormat.Text = "図面形式：";
      //
      // radioButtonJww
      //
      radioButtonJww.AutoSize = true;
      radioButtonJww.Checked = true;
      radioButtonJww.Location = new Point(16, 18);
      radioButtonJww.Name = "radioButtonJww";
      radioButtonJww.Size = new Size(200, 16);
      radioButtonJww.TabIndex = 0;
      radioButtonJww.TabStop = true;
      radioButtonJww.Text = "JWW ファイル (JW_WIN V7.00b以降)";
      radioButtonJww.UseVisualStyleBackColor = true;
      //
      // gbHatch
      //
      gbHatch.Controls.Add(chkIgnoreHatch);
      gbHatch.Location = new Point(16, 221);
      gbHatch.Name = "gbHatch";
      gbHatch.Size = new Size(287, 40);
      gbHatch.TabIndex = 4;
      gbHatch.TabStop = false;
      gbHatch.Text = "ハッチング";
      //
      // chkIgnoreHatch
      //
      chkIgnoreHatch.AutoSize = true;
      chkIgnoreHatch.Location = new Point(16, 18);
      chkIgnoreHatch.Name = "chkIgnoreHatch";
      chkIgnoreHatch.Size = new Size(120, 16);
      chkIgnoreHatch.TabIndex = 0;
      chkIgnoreHatch.Text = "ハッチングを無視する";
      chkIgnoreHatch.UseVisualStyleBackColor = true;
      //
      // ConfigDwgToJwwPanel
      //
      AutoScaleDimensions = new SizeF(6F, 12F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(groupBox12);
      Name = "ConfigDwgToJwwPanel";
      Size = new Size(752, 402);
      groupBox12.ResumeLayout(false);
      gbImage.ResumeLayout(false);
      gbImage.PerformLayout();
      gbText.ResumeLayout(false);
      gbText.PerformLayout();
      gbLayer.ResumeLayout(false);
      gbLayer.PerformLayout();
      gbLayout.ResumeLayout(false);
      gbLayout.PerformLayout();
      gbBlock.ResumeLayout(false);
      gbBlock.PerformLayout();
      tcDwgToJww.ResumeLayout(false);
      tpLineType.ResumeLayout(false);
      tpLineType.PerformLayout();
      ((ISupportInitialize)dgvLineType).EndInit();
      tpColor.ResumeLayout(false);
      tpColor.PerformLayout();
      ((ISupportInitialize)dgvColor).EndInit();
      tpLineWeight.ResumeLayout(false);
      tpLineWeight.PerformLayout();
      ((ISupportInitialize)dgvLineWeight).EndInit();
      gbTemplates.ResumeLayout(false);
      gbTemplates.PerformLayout();
      gbFormat.ResumeLayout(false);
      gbFormat.PerformLayout();
      gbHatch.ResumeLayout(false);
      gbHatch.PerformLayout();
      ResumeLayout(false);
    }

  }

}
