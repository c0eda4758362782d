/*
 * Runs the converter settings dialog. On load it copies values from the application settings
 * (S.Default) into the controls on each tab. On OK it copies the controls back into S.Default and
 * calls Save. Most options are stored as short string codes such as "1"/"0", "ACAD2013 DXF" or
 * ".sfc". Several radio groups are also stored by the checked control's Name and found again on
 * load through Controls[name]. The two JWW panels load, save and clear their own state, PDF output
 * flags go through the PdfExportConfigForm instance held in the form field, and SXF options are
 * edited in an external executable that this form starts and waits for.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RalnoVo.MessageBoxModule;
using ModuleName = RalnoVo.MessageBoxModule.MessageBoxFormOptionModel.ModuleName;

namespace RalnoVo.ConverterConfig
{
    using S = RalnoVo.Properties.Settings;
    public partial class ConfigForm : Form
    {
        #region コンストラクタ
        /// <summary>
        /// Builds the controls, replaces the designer icon with Common.AppIcon, and then rebuilds
        /// the tab order. Settings are not read here; that happens in Form1_Load.
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
            Icon = Common.AppIcon;

            // タブページの順序を定義から指定する
            tabControl1.TabPages.Clear();
            // Pages are re-added in this order, which sets the order in which tabs are shown.
            // TpOutDWF is not in this list, so that page is not displayed, but LoadDwgToDWF and
            // ConfigDwgToDWF still read and write its radio buttons.
            tabControl1.TabPages.Add(TpBasic);
            tabControl1.TabPages.Add(TpOutDWG);
            tabControl1.TabPages.Add(TpInJWW);
            tabControl1.TabPages.Add(TpOutJWW);
            tabControl1.TabPages.Add(TpInSXF);
            tabControl1.TabPages.Add(TpOutSXF);
            tabControl1.TabPages.Add(TpOutIMG);
            tabControl1.TabPages.Add(TpOutPDF);
            tabControl1.TabPages.Add(TpOutSVG);
            tabControl1.TabPages.Add(TpOutWMF);
        }
        #endregion

        #region フォーム初期表示
        /// <summary>
        /// Load handler wired in the designer. It fills every tab from S.Default, and any parse or
        /// range failure in the helpers it calls is thrown from here. The PDF background radio is
        /// restored last, after LoadDwgToPDF has run.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // Load 設定値
            LoadBase();

            // Dwgファイル読み込み時の図面出力形式の初期表示
            string dwgVersion = S.Default.SaveDwgVersion;
            // Controls[string] looks a child up by its Name, which is the value
            // buttonOKConfig_Click stored. An unknown or empty saved name returns null, and the
            // null check leaves the designer default checked (radioButton2013dwg). The lookup
            // works even though this group is hidden.
            RadioButton radioButtonDwg = (RadioButton)groupBoxDwgVersion.Controls[dwgVersion];
            if (radioButtonDwg != null)
            {
                radioButtonDwg.Checked = true;
            }

            // 画像出力の拡張子の選択項目の初期表示
            string saveImageExtension = S.Default.SaveImageExtension;
            // The same name lookup is used for the image extension group. That group is hidden in
            // the designer, but its selection is still restored and saved.
            RadioButton radioButtonImage = (RadioButton)groupBoxImageExtension.Controls[saveImageExtension];
            if (radioButtonImage != null)
            {
                radioButtonImage.Checked = true;
            }

            // 画像出力の出力範囲の選択項目の初期表示
            string saveOutputRange = S.Default.SaveOutputRange;
            RadioButton radioButtonRange = (RadioButton)groupBoxOutputRange.Controls[saveOutputRange];
            if (radioButtonRange != null)
            {
                radioButtonRange.Checked = true;
            }

            // 画像出力の色深さの選択項目の初期表示
            string saveImageBit = S.Default.SaveImageBit;
            RadioButton radioButtonImageBit = (RadioButton)groupBoxImageBit.Controls[saveImageBit];
            if (radioButtonImageBit != null)
            {
                radioButtonImageBit.Checked = true;
            }

            // 画像出力の背景色の選択項目の初期表示
            string saveImageBackgroundColor = S.Default.SaveImageBackgroundColor;
            RadioButton radioButtonBackgroundColor = (RadioButton)groupBoxImageBackgroundColor.Controls[saveImageBackgroundColor];
            if (radioButtonBackgroundColor != null)
            {
                radioButtonBackgroundColor.Checked = true;
            }

            // int.Parse throws FormatException for non-numeric text. The Value setter throws
            // ArgumentOutOfRangeException outside the designer range of 10 to 99999; for example,
            // "5" fails while "2000" is accepted.
            numericUpDownImageWidth.Value = int.Parse(S.Default.SaveImageWidth);
            numericUpDownImageHeight.Value = int.Parse(S.Default.SaveImageHeight);
            // Only the exact string "1" checks the box; any other stored value clears it.
            if (S.Default.SaveImageStyle == "1")
            {
                checkBoxImageStyle.Checked = true;
            }
            else
            {
                checkBoxImageStyle.Checked = false;
            }

            //Load 設定値
            LoadDwgToDwg();
            // These helpers run after LoadDwgToDwg, each reading its own settings keys. Their
            // relative order does not matter except for the PDF block below, which must come after
            // LoadDwgToPDF.
            LoadDwgToSxf();
            LoadJwwToDwg();
            LoadDwgToJww();
            LoadDwgToPDF();
            LoadDwgToSVG();
            LoadDwgToWMF();
            LoadDwgToDWF();

            // PDF出力の背景色設定
            string PdfBackgroundColor = S.Default.SavePdfBackgroundColor;
            // Restored by the radio Name that ConfigDwgToPDF saves in SavePdfBackgroundColor, not
            // by the "0"/"1" PdfBackgroundColor code.
            RadioButton radioButtonPdfBackgroundColor = (RadioButton)groupBoxPdfBackgroundColor.Controls[PdfBackgroundColor];
            if (radioButtonPdfBackgroundColor != null)
            {
                radioButtonPdfBackgroundColor.Checked = true;
            }

        }
        #endregion

        /// <summary>
        /// Opens the PDF output-flag sub-dialog. It first passes it whether the black PDF
        /// background is currently selected, so the sub-form sees the unsaved choice on this tab.
        /// After OK, the paper-size controls are enabled from PdfFlagObjectZoom as read at that
        /// moment.
        /// </summary>
        private void buttonLoadPdfOutputFlag_Click(object sender, System.EventArgs e)
        {
            form.SetControl(radioButtonPdfBlack.Checked);
            // Paper size is editable only when PdfFlagObjectZoom is "1". Custom width and height
            // are editable only when, in addition, the paper size text is "カスタム". In every other
            // case all three are disabled.
            if (form.ShowDialog() == DialogResult.OK)
            {
                // 出力フラグが「オブジェクト範囲にズーム」の場合
                if (S.Default.PdfFlagObjectZoom.Equals("1"))
                {
                    comboBoxPdfPaperSize.Enabled = true;
                    if (comboBoxPdfPaperSize.Text == "カスタム")
                    {
                        numericUpDownPdfWidth.Enabled = true;
                        numericUpDownPdfHeight.Enabled = true;
                    }
                    else
                    {
                        numericUpDownPdfWidth.Enabled = false;
                        numericUpDownPdfHeight.Enabled = false;
                    }
                }
                else
                {
                    comboBoxPdfPaperSize.Enabled = false;
                    numericUpDownPdfWidth.Enabled = false;
                    numericUpDownPdfHeight.Enabled = false;
                }
            }
            else
            {
                // On cancel, all PDF settings are reloaded from S.Default. This also discards
                // unsaved edits to paper size, DPI, colour and compression on this tab, not only
                // the flags.
                LoadDwgToPDF();
            }
        }

        #region 設定保存
        /// <summary>
        /// OKボタンを押した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOKConfig_Click(object sender, System.EventArgs e)
        {
            //Save 設定保存
            ConfigBase();
            // ConfigDwgToDwg writes the coded dwgVersion and dxfType. The loop below separately
            // stores the checked radio Name in SaveDwgVersion, which is what Form1_Load uses to
            // restore the selection.
            this.ConfigDwgToDwg();

            // Dwgファイル読み込み時の図面出力形式の初期表示
            foreach (RadioButton rd in groupBoxDwgVersion.Controls)
            {
                // The foreach casts every child to RadioButton, so adding any other control type
                // to this group would throw InvalidCastException. If no button is checked, the
                // saved name keeps its previous value. The same holds for the four loops below.
                if (rd.Checked)
                {
                    S.Default.SaveDwgVersion = rd.Name;
                    break;
                }
            }

            // Writes the image codes and refreshes the static mirrors before the loops below store
            // the radio names used for restoring.
            ConfigDwgToImage();

            // 画像出力の拡張子の選択項目の初期表示
            foreach (RadioButton rb in groupBoxImageExtension.Controls)
            {
                if (rb.Checked)
                {
                    S.Default.SaveImageExtension = rb.Name;
                    break;
                }
            }

            // 画像出力の出力範囲の選択項目の初期表示
            foreach (RadioButton rb in groupBoxOutputRange.Controls)
            {
                if (rb.Checked)
                {
                    S.Default.SaveOutputRange = rb.Name;
                    break;
                }
            }

            // 画像出力の色深さの選択項目の初期表示
            foreach (RadioButton rb in groupBoxImageBit.Controls)
            {
                if (rb.Checked)
                {
                    S.Default.SaveImageBit = rb.Name;
                    break;
                }
            }

            // 画像出力の背景色の選択項目の初期表示
            foreach (RadioButton rb in groupBoxImageBackgroundColor.Controls)
            {
                if (rb.Checked)
                {
                    S.Default.SaveImageBackgroundColor = rb.Name;
                    break;
                }
            }

            //Save 設定値
            this.ConfigDwgToSxf();
            this.ConfigJwwToDwg();
            this.ConfigDwgToJww();
            this.ConfigDwgToPDF();
            this.ConfigDwgToSVG();
            this.ConfigDwgToWMF();
            this.ConfigDwgToDWF();

            // Nothing reaches persistent storage until this Save call. The Cancel button and
            // Escape close the form without it.
            S.Default.Save();
            Close();
        }

        /// <summary>
        /// Check boxes are stored as "1" or "0", matching what LoadBase compares against. The three
        /// text fields are copied as typed.
        /// </summary>
        private void ConfigBase()
        {
            S.Default.checkBoxPrefix = chkPrefix.Checked ? "1" : "0";
            S.Default.checkBoxSuffix = chkSuffix.Checked ? "1" : "0";

            S.Default.textBoxPrefix = txtPrefix.Text.Any() ? txtPrefix.Text : string.Empty;
            S.Default.textBoxSuffix = txtSuffix.Text.Any() ? txtSuffix.Text : string.Empty;

            S.Default.DefaultFolder = textBoxDefaultFolder.Text.Any() ? textBoxDefaultFolder.Text : string.Empty;

            S.Default.checkBoxBlockExplode = chkBlockExplode.Checked ? "1" : "0";
            S.Default.checkBoxNameDelete = chkNameDelete.Checked ? "1" : "0";
        }

        /// <summary>
        /// Encodes the chosen format as "ACAD&lt;version&gt; &lt;kind&gt;". Kind is DWG for the
        /// left column, and for DXF versions it is DXF with text DXF or DXB with binary DXF. For
        /// example, 2010 DXF with binary selected gives "ACAD2010 DXB".
        /// </summary>
        private void ConfigDwgToDwg()
        {

            // The chain is tested top to bottom, so the first checked button wins.
            if (this.radioButton2018dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD2018 DWG";
            }
            else if (this.radioButton2013dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD2013 DWG";
            }
            else if (this.radioButton2010dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD2010 DWG";
            }
            else if (this.radioButton2007dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD2007 DWG";
            }
            else if (this.radioButton2004dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD2004 DWG";
            }
            else if (this.radioButton2000dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD2000 DWG";
            }
            else if (this.radioButtonR14dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD14 DWG";
            }
            else if (this.radioButtonR13dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD13 DWG";
            }
            else if (this.radioButtonR12dwg.Checked == true)
            {
                S.Default.dwgVersion = "ACAD12 DWG";
            }
            else if (this.radioButton2018dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD2018 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD2018 DXB";
                }
            }
            else if (this.radioButton2013dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD2013 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD2013 DXB";
                }
            }
            else if (this.radioButton2010dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD2010 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD2010 DXB";
                }
            }
            else if (this.radioButton2007dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD2007 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD2007 DXB";
                }
            }
            else if (this.radioButton2004dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD2004 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD2004 DXB";
                }
            }
            else if (this.radioButton2000dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD2000 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD2000 DXB";
                }
            }
            else if (this.radioButtonR14dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD14 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD14 DXB";
                }
            }
            else if (this.radioButtonR13dxf.Checked == true)
            {
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD13 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD13 DXB";
                }
            }
            else
            {
                // This branch handles R12 DXF and also the case where nothing in the group is
                // checked, so that case saves "ACAD12 DXF" or "ACAD12 DXB".
                if (this.radioButtonTextDxf.Checked == true)
                {
                    S.Default.dwgVersion = "ACAD12 DXF";
                }
                else
                {
                    S.Default.dwgVersion = "ACAD12 DXB";
                }
            }

            // dxfType is stored separately because LoadDwgToDwg restores the text/binary option
            // from it, not from dwgVersion.
            if (this.radioButtonTextDxf.Checked == true)
            {
                S.Default.dxfType = "DXF";
            }
            else
            {
                S.Default.dxfType = "DXB";
            }
            // Refreshes the public static dwgVersion declared in the designer part, which is
            // otherwise initialised only once from the settings.
            dwgVersion = S.Default.dwgVersion;
        }

        /// <summary>
        /// SFC is stored as ".sfc". Anything else, including the case where neither button is
        /// checked, is stored as ".p21".
        /// </summary>
        private void ConfigDwgToSxf()
        {
            if (this.radioButtonSFC.Checked == true)
            {
                S.Default.sxfVersion = ".sfc";
            }
            else
            {
                S.Default.sxfVersion = ".p21";
            }
        }

        private void ConfigJwwToDwg()
        {
            // The panel saves its own settings; this form does not see which keys it writes.
            pnlJwwToDwg.SaveConfig();
        }

        private void ConfigDwgToJww()
        {
            pnlDwgToJww.SaveConfig();
        }

        /// <summary>
        /// 画像出力設定ファイルの保存
        /// </summary>
        private void ConfigDwgToImage()
        {
            // 画像出力の拡張子の選択肢
            if (radioButtonJpg.Checked == true)
            {
                // Each choice sets both a file extension and a format name. The final else catches
                // tif and also the case where nothing is checked, so that case saves ".tif"/"TIF".
                S.Default.imageExtension = ".jpg";
                S.Default.imageFormat = "JPG";
            }

            else if (radioButtonPng.Checked == true)
            {
                S.Default.imageExtension = ".png";
                S.Default.imageFormat = "PNG";
            }
            else if (radioButtonBmp.Checked == true)
            {
                S.Default.imageExtension = ".bmp";
                S.Default.imageFormat = "BMP";
            }
            else if (radioButtonGif.Checked == true)
            {
                S.Default.imageExtension = ".gif";
                S.Default.imageFormat = "GIF";
            }
            else
            {
                S.Default.imageExtension = ".tif";
                S.Default.imageFormat = "TIF";
            }
            imageExtension = S.Default.imageExtension;

            // 画像出力の出力範囲設定
            if (radioButtonCurrentImage.Checked == true)
            {
                // "Current" is used for the current-view option, and "Extents" for the other
                // option or when neither is checked.
                S.Default.outputRange = "Current";
            }
            else
            {
                S.Default.outputRange = "Extents";
            }
            outputRange = S.Default.outputRange;

            // 画像出力の色深さ設定
            if (radioButton1bit.Checked == true)
            {
                // Bit depth is stored as the number of bits. When neither 1 nor 8 is checked, it
                // falls through to "24".
                S.Default.imageBit = "1";
            }
            else if (radioButton8bit.Checked == true)
            {
                S.Default.imageBit = "8";
            }
            else
            {
                S.Default.imageBit = "24";
            }
            imageBit = S.Default.imageBit;

            // 画像出力の背景色設定
            if (radioButtonBlack.Checked == true)
            {
                // Black is stored as "0" and white as "1". The code is mirrored into the static
                // ImageBackgroundColor property.
                S.Default.ImageBackgroundColor = "0";
            }
            else
            {
                S.Default.ImageBackgroundColor = "1";
            }
            ImageBackgroundColor = S.Default.ImageBackgroundColor;

            // ピクセルサイズ（幅）
            S.Default.SaveImageWidth = numericUpDownImageWidth.Value.ToString();
            // Value is a decimal with no decimal places set in the designer, so 2000 is stored as
            // "2000", which int.Parse in Form1_Load can read back.
            SaveImageWidth = S.Default.SaveImageWidth;

            // ピクセルサイズ（高さ）
            S.Default.SaveImageHeight = numericUpDownImageHeight.Value.ToString();
            SaveImageHeight = S.Default.SaveImageHeight;

            // 印刷スタイル
            if (checkBoxImageStyle.Checked == true)
            {
                // Stored as "1"/"0", which is the same test Form1_Load applies to restore the
                // check box.
                S.Default.SaveImageStyle = "1";
            }
            else
            {
                S.Default.SaveImageStyle = "0";
            }
            SaveImageStyle = S.Default.SaveImageStyle;

        }

        /// <summary>
        /// PDF出力設定ファイルの保存
        /// </summary>
        private void ConfigDwgToPDF()
        {
            //PDFの出力フラグ
            S.Default.LoadPdfOutputFlag = form.ConfigDwgToPDF_Out();
            //PDFの用紙サイズ
            S.Default.PdfPaperSize = comboBoxPdfPaperSize.SelectedItem.ToString();
            //PDFの用紙サイズ（カスタム幅）
            S.Default.PdfWidth = numericUpDownPdfWidth.Value.ToString();
            //PDFの用紙サイズ（カスタム高さ）
            S.Default.PdfHeight = numericUpDownPdfHeight.Value.ToString();
            //PDFの解像度（ベクトル）
            S.Default.PdfVectorDpi = numericUpDownPdfVectorDpi.Value.ToString();
            //PDFの解像度（カラービット）
            S.Default.PdfColorBitDpi = numericUpDownPdfColorBitDpi.Value.ToString();
            //PDFの解像度（モノビット）
            S.Default.PdfMonoDpi = numericUpDownPdfMonoDpi.Value.ToString();
            //PDFの色設定
            S.Default.PdfColorConfig = comboBoxPdfColorConfig.SelectedItem.ToString();
            //PDFの圧縮オプション
            S.Default.PdfCompOp = comboBoxPdfCompOp.SelectedItem.ToString();

            // PDFの背景色設定
            if (radioButtonPdfBlack.Checked == true)
            {
                // Both the radio Name (for restoring) and a "0"/"1" code are stored. Black is "0"
                // and white is "1", the same coding as the image background.
                S.Default.SavePdfBackgroundColor = radioButtonPdfBlack.Name;
                S.Default.PdfBackgroundColor = "0";
            }
            else
            {
                S.Default.SavePdfBackgroundColor = radioButtonPdfWhite.Name;
                S.Default.PdfBackgroundColor = "1";
            }
            PdfBackgroundColor = S.Default.PdfBackgroundColor;
        }

        /// <summary>
        /// SVG出力設定ファイルの保存
        /// </summary>
        private void ConfigDwgToSVG()
        {
            //SVG画像の幅
            S.Default.SvgWidth = numericUpDownSvgWidth.Value.ToString();
            //SVG画像の高さ
            S.Default.SvgHeight = numericUpDownSvgHeight.Value.ToString();
        }

        /// <summary>
        /// WMF出力設定ファイルの保存
        /// </summary>
        private void ConfigDwgToWMF()
        {
            //WMFフォーマット
            if (radioButtonWmf.Checked == true)
            {
                // Any format other than the WMF button is stored as "EMF". The designer hides this
                // group, so the saved value is whatever was loaded or set by the clear button.
                S.Default.WmfFormat = "WMF";
            }
            else
            {
                S.Default.WmfFormat = "EMF";
            }

            //ピクセルサイズ（幅）
            S.Default.WmfWidth = numericUpDownWmfWidth.Value.ToString();

            //ピクセルサイズ（高さ）
            S.Default.WmfHeight = numericUpDownWmfHeight.Value.ToString();

            //背景色設定
            if (radioButtonWmfBackColor0.Checked == true)
            {
                // The index of the checked button, from 0 to 5, is stored as text. If none is
                // checked, WmfBackColor keeps its previous value.
                S.Default.WmfBackColor = "0";
            }
            else if (radioButtonWmfBackColor1.Checked == true)
            {
                S.Default.WmfBackColor = "1";
            }
            else if (radioButtonWmfBackColor2.Checked == true)
            {
                S.Default.WmfBackColor = "2";
            }
            else if (radioButtonWmfBackColor3.Checked == true)
            {
                S.Default.WmfBackColor = "3";
            }
            else if (radioButtonWmfBackColor4.Checked == true)
            {
                S.Default.WmfBackColor = "4";
            }
            else if (radioButtonWmfBackColor5.Checked == true)
            {
                S.Default.WmfBackColor = "5";
            }
        }

        /// <summary>
        /// DWF出力設定ファイルの保存
        /// </summary>
        private void ConfigDwgToDWF()
        {
            //出力DWFフォーマット
            if (radioButtonDwfFormatXPS.Checked == true)
            {
                // Each DWF button maps to a short code, and the underscore in the control name
                // becomes a dot in the code, so C5_5 is stored as "C5.5". If nothing is checked,
                // DwfFormat keeps its previous value.
                S.Default.DwfFormat = "XPS";
            }
            else if (radioButtonDwfFormatA6.Checked == true)
            {
                S.Default.DwfFormat = "A6";
            }
            else if (radioButtonDwfFormatA5_5.Checked == true)
            {
                S.Default.DwfFormat = "A5.5";
            }
            else if (radioButtonDwfFormatA4.Checked == true)
            {
                S.Default.DwfFormat = "A4";
            }
            else if (radioButtonDwfFormatB6.Checked == true)
            {
                S.Default.DwfFormat = "B6";
            }
            else if (radioButtonDwfFormatB5_5.Checked == true)
            {
                S.Default.DwfFormat = "B5.5";
            }
            else if (radioButtonDwfFormatB4.Checked == true)
            {
                S.Default.DwfFormat = "B4";
            }
            else if (radioButtonDwfFormatC5_5.Checked == true)
            {
                S.Default.DwfFormat = "C5.5";
            }
            else if (radioButtonDwfFormatC4.Checked == true)
            {
                S.Default.DwfFormat = "C4";
            }
            else if (radioButtonDwfFormat3D.Checked == true)
            {
                S.Default.DwfFormat = "3D";
            }
        }

        #endregion
        #region 設定読込

        /// <summary>
        /// 変換基本設定の初期表示
        /// </summary>
        private void LoadBase()
        {
            //前、後に文字列を付加するチェックボックス
            chkPrefix.Checked = S.Default.checkBoxPrefix.Equals("1") ? true : false;
            // Uses the same "1" test as the other check boxes. A null setting string would throw
            // here, because Equals is called on the stored value.
            chkSuffix.Checked = S.Default.checkBoxSuffix.Equals("1") ? true : false;

            //前、後のテキストボックスの文字列
            txtPrefix.Text = S.Default.textBoxPrefix.Any() ? S.Default.textBoxPrefix : string.Empty;
            txtSuffix.Text = S.Default.textBoxSuffix.Any() ? S.Default.textBoxSuffix : string.Empty;

            //デフォルトの出力先フォルダの設定
            textBoxDefaultFolder.Text = S.Default.DefaultFolder.Any() ? S.Default.DefaultFolder : string.Empty;

            //すべてのブロック参照を分解するチェックボックス
            chkBlockExplode.Checked = S.Default.checkBoxBlockExplode.Equals("1") ? true : false;

            //レイアウト出力（名前削除を行う）
            chkNameDelete.Checked = S.Default.checkBoxNameDelete.Equals("1") ? true : false;
        }

        /// <summary>
        /// DWG→PDF設定ファイルの読込
        /// </summary>
        private void LoadDwgToPDF()
        {
            //PDFの出力フラグ
            form.LoadDwgToPDF_Out(int.Parse(S.Default.LoadPdfOutputFlag));
            //PDFの用紙サイズ
            comboBoxPdfPaperSize.SelectedItem = S.Default.PdfPaperSize;
            //PDFの用紙サイズ（カスタム幅）
            numericUpDownPdfWidth.Value = int.Parse(S.Default.PdfWidth);
            //PDFの用紙サイズ（カスタム高さ）
            numericUpDownPdfHeight.Value = int.Parse(S.Default.PdfHeight);
            //PDFの解像度（ベクトル）
            numericUpDownPdfVectorDpi.Value = int.Parse(S.Default.PdfVectorDpi);
            //PDFの解像度（カラービット）
            numericUpDownPdfColorBitDpi.Value = int.Parse(S.Default.PdfColorBitDpi);
            //PDFの解像度（モノビット）
            numericUpDownPdfMonoDpi.Value = int.Parse(S.Default.PdfMonoDpi);
            //PDFの色設定
            comboBoxPdfColorConfig.SelectedItem = S.Default.PdfColorConfig;
            //PDFの圧縮オプション
            comboBoxPdfCompOp.SelectedItem = S.Default.PdfCompOp;
            //出力フラグが「オブジェクト範囲にズーム」の場合
            if (S.Default.PdfFlagObjectZoom.Equals("1"))
            {
                // Setting SelectedItem above raises comboBoxPdfPaperSize_SelectedIndexChanged when
                // the index changes, which already toggles the width and height boxes. Here they
                // are only switched on for "カスタム"; otherwise they keep the state the handler or
                // earlier code left.
                comboBoxPdfPaperSize.Enabled = true;
                if (comboBoxPdfPaperSize.Text == "カスタム")
                {
                    numericUpDownPdfWidth.Enabled = true;
                    numericUpDownPdfHeight.Enabled = true;
                }
            }
            else
            {
                // With the zoom flag off, paper size and custom size are all disabled, whatever
                // paper size is saved.
                comboBoxPdfPaperSize.Enabled = false;
                numericUpDownPdfWidth.Enabled = false;
                numericUpDownPdfHeight.Enabled = false;
            }

        }

        /// <summary>
        /// 読込（DWG→DWG,DXF変換設定）
        /// DXFのテキスト、バイナリ固定化
        /// </summary>
        private void LoadDwgToDwg()
        {
            // Only "DXF" selects text DXF. Any other stored value, including "DXB", selects
            // binary.
            if (S.Default.dxfType.Equals("DXF"))
            {
                //テキストDXFを選択
                this.radioButtonTextDxf.Checked = true;
            }
            else
            {
                //バイナリDXFを選択
                this.radioButtonBinaryDxf.Checked = true;
            }

        }

        /// <summary>
        /// 読込（DWG→SXF変換設定）
        /// </summary>
        private void LoadDwgToSxf()
        {
            // Only an exact ".sfc" selects SFC; every other value selects P21.
            if (S.Default.sxfVersion.Equals(".sfc"))
            {
                //SFCファイルを選択
                this.radioButtonSFC.Checked = true;
            }
            else
            {
                //P21ファイルを選択
                this.radioButtonP21.Checked = true;
            }
        }
        private void LoadJwwToDwg()
        {
            pnlJwwToDwg.LoadConfig();
        }
        private void LoadDwgToJww()
        {
            pnlDwgToJww.LoadConfig();
        }

        private void LoadDwgToSVG()
        {
            // Throws FormatException for non-numeric text, and ArgumentOutOfRangeException outside
            // 10 to 99999.
            numericUpDownSvgWidth.Value = int.Parse(S.Default.SvgWidth);
            numericUpDownSvgHeight.Value = int.Parse(S.Default.SvgHeight);
        }

        private void LoadDwgToWMF()
        {
            //WMFフォーマット
            if (S.Default.WmfFormat.Equals("WMF"))
            {
                // Anything other than "WMF" selects EMF, mirroring ConfigDwgToWMF.
                radioButtonWmf.Checked = true;
            }
            else
            {
                radioButtonEmf.Checked = true;
            }

            numericUpDownWmfWidth.Value = int.Parse(S.Default.WmfWidth);
            numericUpDownWmfHeight.Value = int.Parse(S.Default.WmfHeight);

            // A value outside "0" to "5" matches no branch and leaves the current selection, which
            // is radioButtonWmfBackColor0 from the designer on first load.
            if (S.Default.WmfBackColor.Equals("0"))
            {
                radioButtonWmfBackColor0.Checked = true;
            }
            else if (S.Default.WmfBackColor.Equals("1"))
            {
                radioButtonWmfBackColor1.Checked = true;
            }
            else if (S.Default.WmfBackColor.Equals("2"))
            {
                radioButtonWmfBackColor2.Checked = true;
            }
            else if (S.Default.WmfBackColor.Equals("3"))
            {
                radioButtonWmfBackColor3.Checked = true;
            }
            else if (S.Default.WmfBackColor.Equals("4"))
            {
                radioButtonWmfBackColor4.Checked = true;
            }
            else if (S.Default.WmfBackColor.Equals("5"))
            {
                radioButtonWmfBackColor5.Checked = true;
            }
        }

        private void LoadDwgToDWF()
        {
            //DWFフォーマット
            if (S.Default.DwfFormat.Equals("XPS"))
            {
                // Codes are compared exactly as ConfigDwgToDWF writes them. An unknown code leaves
                // the current selection, with DWFx checked by default in the designer.
                radioButtonDwfFormatXPS.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("A6"))
            {
                radioButtonDwfFormatA6.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("A5.5"))
            {
                radioButtonDwfFormatA5_5.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("A4"))
            {
                radioButtonDwfFormatA4.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("B6"))
            {
                radioButtonDwfFormatB6.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("B5.5"))
            {
                radioButtonDwfFormatB5_5.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("B4"))
            {
                radioButtonDwfFormatB4.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("C5.5"))
            {
                radioButtonDwfFormatC5_5.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("C4"))
            {
                radioButtonDwfFormatC4.Checked = true;
            }
            else if (S.Default.DwfFormat.Equals("3D"))
            {
                radioButtonDwfFormat3D.Checked = true;
            }
        }

        #endregion

        private void buttonDefaultFolder_Click(object sender, EventArgs e)
        {
            // SelectFolder returns the existing text when the dialog is cancelled, so cancelling
            // leaves both values as they were.
            var selectFolder = SelectFolder();
            textBoxDefaultFolder.Text = selectFolder;
            // This writes to S.Default right away instead of waiting for OK. It is not saved to
            // storage here, and the Cancel button does not undo it in memory.
            S.Default.DefaultFolder = selectFolder;
        }

        private string SelectFolder()
        {
            // The using block disposes the dialog on both return paths.
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.Description = "出力先フォルダを選択";
                // The browser always starts at the desktop, not at the folder currently in the
                // text box.
                fbd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                fbd.ShowNewFolderButton = false;

                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    return fbd.SelectedPath;
                }

                // Returns the current text box value on cancel, which may be empty.
                return textBoxDefaultFolder.Text;
            }
        }

        /// <summary>
        /// 各種クリアボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClearConfig_Click(object sender, EventArgs e)
        {
            // 前、後に文字列を付加する
            chkPrefix.Checked = false;
            // Only the controls are reset; S.Default is unchanged until OK is pressed. The values
            // used here match the designer's initial values, for example 2013 DWG, jpg, 2000x2000
            // pixels, 72 DPI and 1024x768.
            txtPrefix.Text = string.Empty;
            chkSuffix.Checked = false;
            txtSuffix.Text = string.Empty;

            // デフォルトの出力先フォルダ
            textBoxDefaultFolder.Text = string.Empty;

            // すべてのブロック参照を分解する
            chkBlockExplode.Checked = false;

            // レイアウト出力（名前削除を行う）
            chkNameDelete.Checked = false;

            // DWG (2013DWG) を選択
            radioButton2013dwg.Checked = true;

            // DXFオプションのテキスト
            radioButtonTextDxf.Checked = true;

            // SXF出力設定のSFC
            radioButtonSFC.Checked = true;

            // 画像出力拡張子
            radioButtonJpg.Checked = true;

            // 画像出力範囲（出力範囲）
            radioButtonCurrentImage.Checked = true;

            // 画像出力（背景色）
            radioButtonBlack.Checked = true;

            // 画像出力範囲（色深さ）
            radioButton24bit.Checked = true;

            // 画像出力範囲（印刷スタイル）
            checkBoxImageStyle.Checked = false;

            // 画像出力範囲（ピクセルサイズ）
            numericUpDownImageWidth.Value = 2000;
            // Values must stay within the designer range of 10 to 99999, or the setter throws.
            numericUpDownImageHeight.Value = 2000;

            // PDF出力フラグの初期化
            form.LoadDwgToPDF_Out(-1);
            // 用紙サイズ
            comboBoxPdfPaperSize.SelectedIndex = 0;
            // 幅
            numericUpDownPdfWidth.Value = 210;
            // Setting SelectedIndex to 0 above selects "A4" and raises the paper-size handler,
            // which disables width and height if the index changed. The value 210 fits within the
            // 10 to 2000 limit.
            numericUpDownPdfHeight.Value = 297;
            // 解像度
            numericUpDownPdfVectorDpi.Value = 72;
            // All three DPI boxes accept 1 to 999.
            numericUpDownPdfColorBitDpi.Value = 72;
            numericUpDownPdfMonoDpi.Value = 72;
            // 色設定
            comboBoxPdfColorConfig.SelectedIndex = 0;
            // 圧縮オプション
            comboBoxPdfCompOp.SelectedIndex = 0;
            //背景色
            radioButtonPdfWhite.Checked = true;


            // SVG画像の幅
            numericUpDownSvgWidth.Value = 1024;
            // SVG画像の高さ
            numericUpDownSvgHeight.Value = 768;

            // WMFフォーマット
            radioButtonWmf.Checked = true;

            // ピクセルサイズ（幅）、ピクセルサイズ（高さ）
            numericUpDownWmfWidth.Value = 1024;
            // Values must stay between 10 and 99999.
            numericUpDownWmfHeight.Value = 768;

            // WMFフォーマット（背景色）
            radioButtonWmfBackColor0.Checked = true;

            // DWFフォーマット
            radioButtonDwfFormatXPS.Checked = true;

            // ComboBox初期化
            this.comboBoxPdfPaperSize.Enabled = false;
            // Each JWW panel resets its own controls.
            ClearJwwToDwgConfig();
            ClearDwgToJwwConfig();

        }

        private void ClearJwwToDwgConfig()
        {
            // Delegates to the panel that owns the JWW-to-DWG options.
            pnlJwwToDwg.ClearConfig();
        }
        private void ClearDwgToJwwConfig()
        {
            // Delegates to the panel that owns the DWG-to-JWW options.
            pnlDwgToJww.ClearConfig();
        }

        private void comboBoxPdfPaperSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // The comparison uses the visible text of the third item, so renaming that item in the
            // designer's Items list also requires changing the string here and in the two other
            // places that test it.
            if (this.comboBoxPdfPaperSize.Text == "カスタム")
            {
                this.numericUpDownPdfWidth.Enabled = true;
                this.numericUpDownPdfHeight.Enabled = true;
            }
            else
            {
                this.numericUpDownPdfWidth.Enabled = false;
                this.numericUpDownPdfHeight.Enabled = false;
            }
        }

        private void buttonCancelConfig_Click(object sender, EventArgs e)
        {
            // Closes without calling S.Default.Save, so edits on the tabs are not saved.
            this.Close();
        }

        private void buttonSxfIn_Click(object sender, EventArgs e)
        {
            // Starts the external SXF configuration program named by ModuleName.ConfigSxf with
            // "/IN". Process.Start throws Win32Exception if the file cannot be started.
            ProcessStartInfo psi = HideConsole(ModuleName.ConfigSxf);

            //Arguments プロパティにコマンドライン引数をスペース区切りで記述；
            psi.Arguments = "/IN";//入力設定を開く

            //起動
            Process p = System.Diagnostics.Process.Start(psi);
            // WaitForExit blocks this form's UI thread until the external program exits.
            p.WaitForExit();

        }
        private ProcessStartInfo HideConsole(string exe)
        {
            // CreateNoWindow only takes effect when UseShellExecute is false, which is why both
            // are set.
            return new ProcessStartInfo
            {
                FileName = exe,
                CreateNoWindow = true,
                UseShellExecute = false
            };
        }
        private void buttonSxfOut_Click(object sender, EventArgs e)
        {
            // Runs the same external program as buttonSxfIn_Click, with "/OUT" instead of "/IN".
            ProcessStartInfo psi = HideConsole(ModuleName.ConfigSxf);

            //Arguments プロパティにコマンドライン引数をスペース区切りで記述；
            psi.Arguments = "/OUT";//出力設定を開く

            //起動
            Process p = System.Diagnostics.Process.Start(psi);
            // The UI is blocked until the external program exits.
            p.WaitForExit();
        }

        private void ConfigForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\u001b')
            {
                Close();
            }
        }
    }
}
