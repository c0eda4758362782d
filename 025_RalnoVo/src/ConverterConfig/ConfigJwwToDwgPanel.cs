/*
 * Moves JwwToDwgConfig settings between a config object and this panel's controls. The constructor
 * binds each combo box to an item list. LoadConfig and ClearConfig build a config, either read
 * from its external file or newly constructed, and push it into the controls through SetConfig.
 * SaveConfig does the reverse: it reads the controls into a new config, replaces unparsable or
 * non-positive numbers with fixed fallbacks, and saves it. The browse button loads a CSV line
 * weight table into the grid and records its path, which SaveConfig then stores.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RalnoVo.ConverterConfig {
    /// <summary>
    /// JwwToDwg情報の設定パネルクラス
    /// </summary>
    public partial class ConfigJwwToDwgPanel : UserControl {
        public ConfigJwwToDwgPanel() {
            InitializeComponent();
            this.InitializeComboBoxes();
            // Only the designer's columns should appear; they bind to the table's LineWeight,
            // Minimum, Maximum, Output and Display properties through DataPropertyName.
            this.dgvLineWeight.AutoGenerateColumns = false;
        }

        /// <summary>
        /// コンボボックスの初期化
        /// </summary>
        private void InitializeComboBoxes() {
            // SetConfig and SaveConfig work through SelectedValue, so each combo maps its items'
            // Value member to that property and shows DisplayText.
            this.cmbLayerName.DisplayMember = "DisplayText";
            this.cmbLayerName.ValueMember = "Value";
            this.cmbLayerName.DataSource = JwwToDwgConfig.LayerNameRuleItems;
            this.cmbLayerTarget.DisplayMember = "DisplayText";
            this.cmbLayerTarget.ValueMember = "Value";
            this.cmbLayerTarget.DataSource = JwwToDwgConfig.TargetLayerItems;
            this.cmbText.DisplayMember = "DisplayText";
            this.cmbText.ValueMember = "Value";
            this.cmbText.DataSource = JwwToDwgConfig.TextGenerationRuleItems;
            this.cmbTextAlignment.DisplayMember = "DisplayText";
            this.cmbTextAlignment.ValueMember = "Value";
            this.cmbTextAlignment.DataSource = JwwToDwgConfig.TextAlignmentItems;
            this.cmbScale.DisplayMember = "DisplayText";
            this.cmbScale.ValueMember = "Value";
            this.cmbScale.DataSource = JwwToDwgConfig.ShapeScaleItems;
            this.cmbPrinterResolution.DisplayMember = "DisplayText";
            this.cmbPrinterResolution.ValueMember = "Value";
            this.cmbPrinterResolution.DataSource = JwwToDwgConfig.PrinterResolutionItems;
            this.cmbLineWeight.DisplayMember = "DisplayText";
            this.cmbLineWeight.ValueMember = "Value";
            this.cmbLineWeight.DataSource = JwwToDwgConfig.LineWeightTypeItems;
        }

        /// <summary>
        /// 内部情報をクリアする
        /// </summary>
        public void ClearConfig() {
            // Nothing is read from file here, so the panel shows whatever values a newly
            // constructed JwwToDwgConfig holds.
            JwwToDwgConfig config = new JwwToDwgConfig();
            this.SetConfig(config);
        }

        /// <summary>
        /// 外部ファイルから読み込み、内部情報を初期化する
        /// </summary>
        public void LoadConfig() {
            // Load fills the config from its external file before any control is touched.
            JwwToDwgConfig config = new JwwToDwgConfig();
            config.Load();
            this.SetConfig(config);
        }

        /// <summary>
        /// 引数の情報を設定する
        /// </summary>
        /// <param name="config"></param>
        private void SetConfig(JwwToDwgConfig config) {
            // 図寸
            this.cmbScale.SelectedValue = config.ShapeScale;
            // ToString uses the current culture, and so does the double.TryParse in SaveConfig, so
            // the text reads back the same way.
            this.txtScaleFactor.Text = config.SpecifiedScaleFactor.ToString();
            // レイヤ
            this.cmbLayerName.SelectedValue = config.LayerNameRule;
            this.cmbLayerTarget.SelectedValue = config.TargetLayer;
            this.chkIgnoreDuplicateLayer.Checked = config.IgnoreDuplicateLayer;
            // テキスト
            this.cmbText.SelectedValue = config.TextGenerationRule;
            this.txtTextHeightScale.Text = config.TextHeightScale.ToString();
            this.chkZeroPitchMText.Checked = config.ZeroWidthInMText;
            this.cmbTextAlignment.SelectedValue = config.TextAlignment;
            // 線種
            this.chkUseDxfLineType.Checked = config.UseDxfLineType;
            this.txtLineTypePatternPitchScale.Text = config.LineTypePatternPitchScale.ToString();
            // 色
            this.chkByBlockJws.Checked = config.UseByBlockJwsColor;
            // 線幅
            this.cmbPrinterResolution.SelectedValue = config.PrinterResolution;
            this.cmbLineWeight.SelectedValue = config.LineWeightType;
            this.txtLineWeightConfigPath.Text = config.LineWeightConfigPath;
            // The grid is replaced only when the path names an existing file. Otherwise it keeps
            // the table it already shows.
            if (File.Exists(this.txtLineWeightConfigPath.Text)) {
                this.dgvLineWeight.DataSource = null;
                this.dgvLineWeight.DataSource = LineWeightTable.Load(this.txtLineWeightConfigPath.Text);
            }
        }

        /// <summary>
        /// 画面の入力値から設定情報を作成して、外部ファイルに保存する
        /// </summary>
        public void SaveConfig() {
            JwwToDwgConfig config = new JwwToDwgConfig();
            // 図寸
            config.ShapeScale = Convert.ToInt32(this.cmbScale.SelectedValue);
            double specifiedScaleFactor;
            // A failed parse leaves 0, so "abc" or "-2" is saved as 1.0, while "0.5" is kept.
            double.TryParse(this.txtScaleFactor.Text, out specifiedScaleFactor);
            config.SpecifiedScaleFactor = (specifiedScaleFactor <= 0) ? 1.0 : specifiedScaleFactor;
            // レイヤ
            config.LayerNameRule = Convert.ToInt32(this.cmbLayerName.SelectedValue);
            config.TargetLayer = Convert.ToInt32(this.cmbLayerTarget.SelectedValue);
            config.IgnoreDuplicateLayer = this.chkIgnoreDuplicateLayer.Checked;
            // テキスト
            config.TextGenerationRule = Convert.ToInt32(this.cmbText.SelectedValue);
            double textHeightScale;
            double.TryParse(this.txtTextHeightScale.Text, out textHeightScale);
            // As with the scale factor, a blank, unparsable, zero or negative height factor is
            // saved as 0.8.
            config.TextHeightScale = (textHeightScale <= 0) ? 0.8 : textHeightScale;
            config.ZeroWidthInMText = this.chkZeroPitchMText.Checked;
            config.TextAlignment = Convert.ToInt32(this.cmbTextAlignment.SelectedValue);
            // 線種
            config.UseDxfLineType = chkUseDxfLineType.Checked;
            double lineTypePatternPitchScale;
            double.TryParse(this.txtLineTypePatternPitchScale.Text, out lineTypePatternPitchScale);
            // A blank, unparsable, zero or negative pitch factor is saved as 0.3.
            config.LineTypePatternPitchScale = (lineTypePatternPitchScale <= 0) ? 0.3 : lineTypePatternPitchScale;
            // 色
            config.UseByBlockJwsColor = this.chkByBlockJws.Checked;
            // 線幅
            config.PrinterResolution = Convert.ToInt32(this.cmbPrinterResolution.SelectedValue);
            config.LineWeightType = Convert.ToInt32(this.cmbLineWeight.SelectedValue);
            // The path box is read-only, so this value comes only from SetConfig or the browse
            // button.
            config.LineWeightConfigPath = this.txtLineWeightConfigPath.Text;
            // 設定を保存
            config.Save();
        }

        /// <summary>
        /// 線幅対応表のテンプレートファイルパスを参照する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnBrowseLineWeightDefinition_Click(object sender, EventArgs e) {
            // File.Exists is false for null, empty or missing paths. If the selection yields no
            // existing file, the grid and the path are left unchanged.
            string filePath = CommonConfig.SelectTemplateFile("csv");
            if (File.Exists(filePath)) {
                // 最終呼出では再描画が行われないことへの対処
                this.dgvLineWeight.DataSource = null;
                this.dgvLineWeight.DataSource = LineWeightTable.Load(filePath);
                // The path is recorded only after the table has loaded. If LineWeightTable.Load
                // throws, the displayed path keeps its previous value.
                this.txtLineWeightConfigPath.Text = filePath;
            }
        }
    }
}
