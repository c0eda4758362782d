/*
 * Hosts the window that opens a drawing and saves it in another format, handing each conversion to
 * Converter through ConvertData. Opening accepts a DWG as is, or first converts another format to
 * a timestamped DWG next to the source. The DWG is then passed to DataGotReady listeners or opened
 * in the associated application, depending on the OpenWith mode. Saving converts the current DWG
 * to the type chosen in the save dialog and then enables the buttons that show or open the result.
 * _importedDataPath and _exportedDataPath carry the state between these steps, and progress is
 * shown in the text box and passed on to listeners.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace RalnoVo
{
    public class ConverterForm : Form
    {
        /// <summary>
        /// Progress and finish share ConverterEventArgs; the Status value inside tells them apart.
        /// </summary>
        public delegate void DataReadyEventHandler(object sender, DataReadyEventArgs e);
        public delegate void ConverterFormEventHandler(object sender, ConverterFormEventArgs e);
        public delegate void ConverterProgressEventHandler(object sender, ConverterEventArgs e);
        public delegate void ConverterFinishedEventHandler(object sender, ConverterEventArgs e);

        /// <summary>
        /// Raised only by OpenFile in viewer mode, with the DWG to display and the path the user
        /// picked; for a DWG input both are the same path.
        /// </summary>
        public event DataReadyEventHandler DataGotReady;

        /// <summary>
        /// Raised from ConverterForm_FormClosed once the form has closed, with an empty argument
        /// object.
        /// </summary>
        public event ConverterFormEventHandler ConverterFormClosed;

        /// <summary>
        /// Raised once for every Processing update from a running Converter, during both open and
        /// save conversions, so listeners can follow progress.
        /// </summary>
        public event ConverterProgressEventHandler ConversionOngoing;

        /// <summary>
        /// Raised at the end of every OpenFile call with the Completed status, even when the user
        /// declines the large-file prompt or conversion fails; ExportButton_Click never raises it.
        /// </summary>
        public event ConverterFinishedEventHandler ConversionFinished;


        /// <summary>
        /// DWG currently displayed or opened: either the chosen DWG itself or the DWG produced by
        /// conversion. It is the source for every save and is exposed through ViewerFilePath; empty
        /// means no drawing is open.
        /// </summary>
        string _importedDataPath = string.Empty;

        /// <summary>
        /// Destination of the last successful save; the open-folder and open-file buttons act on
        /// it, and opening a new drawing clears it.
        /// </summary>
        string _exportedDataPath = string.Empty;

        /// <summary>
        /// Set once in the constructor; it decides whether an opened drawing goes to DataGotReady
        /// listeners or to the application associated with its extension.
        /// </summary>
        OpenWith _openWith;

        /// <summary>
        /// Order matters: the save dialog filter is built from these entries in sequence, and its
        /// 1-based FilterIndex picks entry FilterIndex - 1. The second value becomes the target
        /// version passed to Converter and is empty for formats with no version choice. Choosing
        /// the third filter, for example, gives label DWG (2010) and version ACAD2010.
        /// </summary>
        readonly List<DataType> _exportableDataTypes = new List<DataType>()
        {
            new DataType(
                "DWG (2018)",
                "ACAD2018",
                "DWG 2018 (*.dwg)|*.dwg"
            ),
            new DataType(
                "DWG (2013)",
                "ACAD2013",
                "DWG 2013 (*.dwg)|*.dwg"
            ),
            new DataType(
                "DWG (2010)",
                "ACAD2010",
                "DWG 2010 (*.dwg)|*.dwg"
            ),
            new DataType(
                "DWG (2007)",
                "ACAD2007",
                "DWG 2007 (*.dwg)|*.dwg"
            ),
            new DataType(
                "DWG (2004)",
                "ACAD2004",
                "DWG 2004 (*.dwg)|*.dwg"
            ),
            new DataType(
                "DWG (2000)",
                "ACAD2000",
                "DWG 2000 (*.dwg)|*.dwg"
            ),
            new DataType(
                "DWG (R14)",
                "ACAD14",
                "DWG R14 (*.dwg)|*.dwg"
            ),
            new DataType(
                "DXF (2018)",
                "ACAD2018",
                "DXF 2018 (*.dxf)|*.dxf"
            ),
            new DataType(
                "DXF (2013)",
                "ACAD2013",
                "DXF 2013 (*.dxf)|*.dxf"
            ),
            new DataType(
                "DXF (2010)",
                "ACAD2010",
                "DXF 2010 (*.dxf)|*.dxf"
            ),
            new DataType(
                "DXF (2007)",
                "ACAD2007",
                "DXF 2007 (*.dxf)|*.dxf"
            ),
            new DataType(
                "DXF (2004)",
                "ACAD2004",
                "DXF 2004 (*.dxf)|*.dxf"
            ),
            new DataType(
                "DXF (2000)",
                "ACAD2000",
                "DXF 2000 (*.dxf)|*.dxf"
            ),
            new DataType(
                "DXF (R12)",
                "ACAD12",
                "DXF R12 (*.dxf)|*.dxf"
            ),
            new DataType(
                "JWW (JWW)",
                "",
                "JWW (*.jww)|*.jww"
            ),
            new DataType(
                "SXF (SFC)",
                "",
                "SXF (*.sfc)|*.sfc"
            ),
            new DataType(
                "SXF (P21)",
                "",
                "SXF (*.p21)|*.p21"
            ),
            new DataType(
                "BMP",
                "",
                "BMP (*.bmp)|*.bmp"
            ),
            new DataType(
                "JPEG",
                "",
                "JPEG (*.jpg)|*.jpg"
            ),
            new DataType(
                "PNG",
                "",
                "PNG (*.png)|*.png"
            ),
            new DataType(
                "GIF",
                "",
                "GIF (*.gif)|*.gif"
            ),
            new DataType(
                "TIFF",
                "",
                "TIFF (*.tif)|*.tif"
            ),
            new DataType(
                "WMF",
                "",
                "WMF (*.wmf)|*.wmf"
            ),
            new DataType(
                "EMF",
                "",
                "EMF (*.emf)|*.emf"
            ),
            new DataType(
                "SVG",
                "",
                "SVG (*.svg)|*.svg"
            ),
            new DataType(
                "PDF",
                "",
                "PDF (*.pdf)|*.pdf"
            )
        };

        /// <summary>
        /// Both file buttons start disabled because nothing has been saved yet; the caption and
        /// labels describe either viewer display or opening in an application, according to
        /// openWith.
        /// </summary>
        public ConverterForm(OpenWith openWith)
        {
            InitializeComponent();

            Icon = Common.AppIcon;

            EnableOpenFileButtons(false);

            _openWith = openWith;

            if (_openWith == OpenWith.Viewer)
            {
                Text = "ビューワーで開く";
                OpenMessageLabel.Text = "図面をビューワーに表示します。";
                SaveMessageLabel.Text = "ビューワーに表示された図面を、形式を指定して保存します。";
            }
            else
            {
                Text = "プログラムから開く";
                OpenMessageLabel.Text = "図面をアプリケーションで開きます。";
                SaveMessageLabel.Text = "アプリケーションで開いた図面を、形式を指定して保存します。\r\n編集中の図面をアプリケーションで保存していない場合、\r\n編集内容は反映されません。";
            }

            Icon = Common.AppIcon;
            HelpLabel.Text = Common.AppName + "のオンラインヘルプを表示します。";
        }

        /// <summary>
        /// After a non-DWG import this is the converted DWG copy, not the file the user picked.
        /// </summary>
        public string ViewerFilePath
        {
            get { return _importedDataPath; }
        }

        /// <summary>
        /// Sets the current drawing without converting anything. The message text is rewritten only
        /// for a non-empty path, so an empty path clears the state but leaves the old text on
        /// screen.
        /// </summary>
        public void SetImportedDataPath(string filePath)
        {
            _importedDataPath = filePath;

            if (_importedDataPath.IsNotEmpty())
            {
                RichMessageText.ResetText();
                RichMessageText.AppendText("表示中の図面:\r\n" + _importedDataPath);
            }
        }

        /// <summary>
        /// Toggles the two buttons that act on _exportedDataPath; only a successful save turns them
        /// on.
        /// </summary>
        void EnableOpenFileButtons(bool enabled)
        {
            OpenFolderButton.Enabled = enabled;
            OpenFileButton.Enabled = enabled;
        }

        /// <summary>
        /// The finally block raises ConversionFinished on every path, including an early return or
        /// an exception, so a listener waiting for completion is always released.
        /// </summary>
        public void OpenFile(string filePath)
        {
            try
            {
                bool opened = false;

                // 図面ファイルの場合
                if (FileUtil.IsDwgFile(filePath, true))
                {
                    RichMessageText.ResetText();

                    // A DWG is used where it lies with no conversion, so opened is always true on
                    // this branch.
                    _importedDataPath = filePath;
                    opened = true;
                }
                // 図面ファイル以外の場合
                else
                {
                    // Only non-DWG files reach the size check; FileInfo.Length throws
                    // FileNotFoundException for a missing file, and with no catch here that
                    // exception leaves the method after the finally block runs.
                    FileInfo fi = new FileInfo(filePath);

                    long fileSize = fi.Length;

                    // The limit is 10 × 1024 × 1024 = 10,485,760 bytes; declining returns before
                    // any conversion, and _importedDataPath keeps its previous value.
                    if ((fileSize > 10 * 1024 * 1024) &&
                        MessageBox.Show("ファイルサイズが10MBを超えています。\r\n" +
                        "ファイルを開くまでに1分以上の時間がかかる可能性があります。\r\n\r\n" +
                        "本当に開きますか?",
                        "確認",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        return;
                    }

                    // Keeps the buttons from acting on an earlier export while the new drawing is
                    // converted.
                    EnableOpenFileButtons(false);

                    RichMessageText.ResetText();
                    RichMessageText.AppendText("図面ファイル「" + filePath + "」を、DWG形式に変換します。\r\n\r\n");

                    string baseDir = Path.GetDirectoryName(filePath);

                    // The 17-digit timestamp, down to milliseconds, gives each attempt its own
                    // output name.
                    string now = DateTime.Now.ToString("yyyyMMddHHmmssfff");

                    // For plan.jww this gives plan_ plus the timestamp plus .dwg, in the source
                    // file's folder.
                    string dwgFilePath = Path.Combine(
                        baseDir,
                        Path.GetFileNameWithoutExtension(filePath) + "_" + now + ".dwg"
                    );

                    int count = 0;

                    // On a name clash a counter suffix is added, starting at 0 because count is
                    // incremented after use: plan_<timestamp>_0.dwg, then _1, and so on until a
                    // free name is found.
                    while (File.Exists(dwgFilePath))
                    {
                        dwgFilePath = Path.Combine(
                            baseDir,
                            string.Format("{0}_{1}_{2}.dwg", Path.GetFileNameWithoutExtension(filePath), now,
                                          count)
                        );
                        count++;
                    }

                    // No target version is passed, so ConvertData uses its empty default.
                    if (ConvertData(filePath, dwgFilePath))
                    {
                        RichMessageText.AppendText(
                            "\r\n変換が完了しました。\r\n\r\n変換結果は「" + dwgFilePath + "」に保存されました。\r\n\r\n"
                        );

                        // From here on the converted DWG, not the user's file, is the current
                        // drawing.
                        _importedDataPath = dwgFilePath;
                        opened = true;
                    }
                    else
                    {
                        RichMessageText.AppendText("\r\n図面を開けませんでした。");
                    }
                }

                if (opened)
                {
                    if (_openWith == OpenWith.Viewer)
                    {
                        OnDataGotReady(new DataReadyEventArgs(_importedDataPath, filePath));

                        RichMessageText.AppendText("表示中の図面:\r\n" + _importedDataPath);
                    }
                    else
                    {
                        // If no application launches, opened stays true, so the conversion error
                        // below is not shown and _importedDataPath stays set.
                        bool commandExecuted = FileUtil.OpenWithAsscoatedExecutable(_importedDataPath);

                        if (commandExecuted)
                        {
                            RichMessageText.AppendText("表示中の図面:\r\n" + _importedDataPath);
                        }
                        else
                        {
                            Common.ShowWarningMessage("ファイル:\r\n\r\n" + _importedDataPath + "\r\n\r\nを開くアプリケーションが見つかりません。");

                            RichMessageText.AppendText("\r\n図面を開けませんでした。");
                        }
                    }

                    // A new drawing makes the previous save result stale, so the file buttons stay
                    // off until the next successful save.
                    _exportedDataPath = string.Empty;

                    EnableOpenFileButtons(false);
                }
                else
                {
                    // Reached only when a non-DWG conversion fails; clearing the path makes a
                    // later save report that no drawing is open.
                    Common.ShowErrorMessage("図面の変換に失敗しました。");

                    _importedDataPath = string.Empty;
                }
            }
            finally
            {
                OnConversionFinished(new ConverterEventArgs(ConverterStatus.Completed));
            }
        }

        void ImportButton_Click(object sender, EventArgs e)
        {
            string filePath = string.Empty;

            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = "開くファイルを選択";
                dialog.FileName = "";
                dialog.RestoreDirectory = true;
                dialog.Filter = "図面 (*.dwg, *.dxf, *.jww, *.sfc, *.p21)|*.dwg;*.dxf;*.jww;*.sfc;*.p21|" +
                                "画像 (*.bmp, *gif, *.jpg, *.png, *.tif, *.tiff, *.pdf)|*bmp;*.gif;*.jpg;*.png;*.tif;*.tiff;*.pdf";
                dialog.Multiselect = false;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = dialog.FileName;

                    Trace.WriteLine(filePath);
                }
            }

            // A cancelled dialog leaves filePath empty, so nothing is opened and
            // ConversionFinished is not raised.
            if (!string.IsNullOrEmpty(filePath))
            {
                OpenFile(filePath);
            }
        }

        void ExportButton_Click(object sender, EventArgs e)
        {
            // Saving needs a current drawing that still exists on disk; each guard rewrites the
            // message and returns before any dialog opens.
            if (string.IsNullOrEmpty(_importedDataPath))
            {
                RichMessageText.ResetText();
                RichMessageText.AppendText("図面を開いてください。");

                return;
            }

            if (!File.Exists(_importedDataPath))
            {
                RichMessageText.ResetText();
                RichMessageText.AppendText("ファイルが見つかりません。");

                return;
            }

            string filePath = string.Empty;
            string convertedVersion = string.Empty;
            string convertedExtension = string.Empty;

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "保存先を選択";
                // The suggested name comes from the current drawing's base name, passed through
                // Common.GetFileName, and always ends in .dwg whichever filter is shown first.
                dialog.FileName = Common.GetFileName(Path.GetFileNameWithoutExtension(_importedDataPath))
                    + (".dwg");
                dialog.RestoreDirectory = true;
                // Joining each entry's filter with '|' yields one dialog filter per DataType, e.g.
                // DWG 2018 (*.dwg)|*.dwg|DWG 2013 (*.dwg)|*.dwg|…
                dialog.Filter = string.Join("|",
                    _exportableDataTypes.Select(t => t.Filter)
                );

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = dialog.FileName;
                    // FilterIndex tells which filter was chosen even though several share the
                    // *.dwg pattern, and that choice is the only source of the target version.
                    convertedVersion = _exportableDataTypes[dialog.FilterIndex - 1].FileVersion;
                    // Label is used only in the progress message below.
                    convertedExtension = _exportableDataTypes[dialog.FilterIndex - 1].Label;

                    Trace.WriteLine(filePath);
                }
            }

            if (!string.IsNullOrEmpty(filePath))
            {
                string workingFile = string.Empty;

                // The target type is judged from the chosen destination path; only JWW or SXF
                // targets convert from a working copy made by ConverterUtil.PrepareWorkingFile.
                if (FileUtil.IsJwwFile(filePath, false) || FileUtil.IsSxfFile(filePath, false))
                {
                    // JwwConvCli、SxfConvCliの不具合により作業用のファイル名を変更する
                    workingFile = ConverterUtil.PrepareWorkingFile(_importedDataPath);
                }

                EnableOpenFileButtons(false);

                RichMessageText.ResetText();
                RichMessageText.AppendText("表示中の図面を、" + convertedExtension + "形式に変換します。\r\n\r\n");

                // With no working copy, the current drawing itself is the conversion source.
                string selectedFilePath = workingFile.IsEmpty()
                    ? _importedDataPath : workingFile;

                try
                {
                    if (ConvertData(selectedFilePath, filePath, convertedVersion))
                    {
                        RichMessageText.AppendText(
                            "\r\n変換が完了しました。\r\n\r\n変換結果は「" + filePath + "」に保存されました。\r\n\r\n変換結果を見るには下のボタンをクリックしてください。"
                        );

                        // Recorded only on success, so the file buttons never point at a failed
                        // output.
                        _exportedDataPath = filePath;

                        EnableOpenFileButtons(true);
                    }
                    else
                    {
                        RichMessageText.AppendText("\r\n変換に失敗しました。");

                        EnableOpenFileButtons(false);
                    }
                }
                finally
                {
                    // 作業用のファイルを削除
                    if (workingFile.IsNotEmpty() && File.Exists(workingFile))
                    {
                        // The working copy is deleted even when conversion throws; a failed delete
                        // is swallowed so it cannot hide the conversion outcome.
                        try
                        {
                            File.Delete(workingFile);
                        }
                        catch
                        {
                            // NOP
                        }}

                }
            }
        }

        /// <summary>
        /// Runs one conversion and reports success as a bool. A missing or empty source returns
        /// false before any text changes. Otherwise it writes the progress marker, subscribes
        /// ConverterStatusUpdated so each Processing update adds a dot, starts the Converter and
        /// reads converter.Result once Start returns; failure details go only to Trace.
        /// </summary>
        private bool ConvertData(string originalDataPath, string convertedDataPath, string targetVersion = "")
        {
            if (string.IsNullOrEmpty(originalDataPath) || !File.Exists(originalDataPath))
            {
                Trace.WriteLine("指定されたファイルがありません: " + originalDataPath);
                return false;
            }

            RichMessageText.AppendText("変換中．");
            EmphasizeText();

            Converter converter = new Converter(originalDataPath, convertedDataPath, targetVersion, "");

            converter.ConverterStatusUpdated += new Converter.ConverterEventHandler(ConverterStatusUpdated);

            converter.Start(false);

            bool converted = false;

            if (converter.Result.Succeeded)
            {
                converted = true;
            }
            else
            {
                Trace.WriteLine("変換に失敗しました");

                Trace.WriteLine(converter.Result.Message);
            }

            // Moves the caret to the end and sets black so that text appended later is not drawn
            // in the orange-red left by EmphasizeText.
            RichMessageText.Select(RichMessageText.Text.Length, 0);
            RichMessageText.SelectionColor = Color.Black;

            return converted;
        }

        void OpenFolderButton_Click(object sender, EventArgs e)
        {
            if (_exportedDataPath.IsNotEmpty() && File.Exists(_exportedDataPath))
            {
                // The /select switch opens the containing folder with the file highlighted; the
                // quotes keep a path with spaces as one argument.
                System.Diagnostics.Process.Start("EXPLORER.EXE", "/select, \"" + _exportedDataPath + "\"");
            }
        }

        void OpenFileButton_Click(object sender, EventArgs e)
        {
            if (_exportedDataPath.IsNotEmpty() && File.Exists(_exportedDataPath))
            {
                // DWG results open in a modal ViewerForm that is disposed on close; other formats
                // go to the application associated with the extension, with a warning if none
                // launches.
                if (FileUtil.IsDwgFile(_exportedDataPath, true))
                {
                    using (ViewerForm viewer = new ViewerForm(_exportedDataPath))
                    {
                        viewer.ShowDialog();
                    }
                }
                else
                {
                    bool commandExecuted = FileUtil.OpenWithAsscoatedExecutable(_exportedDataPath);

                    if (!commandExecuted)
                    {
                        Common.ShowWarningMessage("ファイル:\r\n\r\n" + _exportedDataPath + "\r\n\r\nを開くアプリケーションが見つかりません。");
                    }
                }
            }
        }

        void MainForm_Load(object sender, EventArgs e)
        {
            BringToFront();
        }

        void MainForm_Shown(object sender, EventArgs e)
        {
            // Setting TopMost and clearing it at once lifts the window above others when first
            // shown without leaving it always on top.
            TopMost = true;
            TopMost = false;
        }

        /// <summary>
        /// Only Processing updates are handled; every other status is ignored here.
        /// </summary>
        public void ConverterStatusUpdated(object sender, ConverterEventArgs e)
        {
            if (e.Status == ConverterStatus.Processing)
            {
                RichMessageText.AppendText("．");
                EmphasizeText();

                OnConversionOngoing(e);
            }
        }

        /// <summary>
        /// Colours the progress marker and keeps its dots bounded. The pattern matches 変換中 followed
        /// by any run of ．, and only the first match in the text is used. Each call colours it
        /// orange-red; once it exceeds 8 characters (変換中 plus six dots) it is replaced by the
        /// one-dot marker, so its length cycles 4, 5, 6, 7, 8, then back to 4.
        /// </summary>
        private void EmphasizeText()
        {
            string pattern = "変換中．*";
            MatchCollection matches = Regex.Matches(RichMessageText.Text, pattern);

            if (matches.Count > 0)
            {
                int wordIndex = matches[0].Index;
                int wordLength = matches[0].Length;

                RichMessageText.Select(wordIndex, wordLength);
                RichMessageText.SelectionColor = Color.OrangeRed;

                if (wordLength > 8)
                {
                    RichMessageText.SelectedText = "変換中．";
                }
            }
        }

        /// <summary>
        /// Starts the help page through the shell, which opens it in the default handler for web
        /// links.
        /// </summary>
        void HelpButton_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://help.example/");
        }

        /// <summary>
        /// Public, unlike the other raisers; the null-conditional call skips raising when no
        /// handler is attached.
        /// </summary>
        public virtual void OnDataGotReady(DataReadyEventArgs e)
        {
            DataGotReady?.Invoke(this, e);
        }

        protected virtual void OnConverterFormClosed(ConverterFormEventArgs e)
        {
            ConverterFormClosed?.Invoke(this, e);
        }

        /// <summary>
        /// Turns the form's own FormClosed into ConverterFormClosed for outside listeners.
        /// </summary>
        void ConverterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            OnConverterFormClosed(new ConverterFormEventArgs());
        }

        protected virtual void OnConversionOngoing(ConverterEventArgs e)
        {
            ConversionOngoing?.Invoke(this, e);
        }

        protected virtual void OnConversionFinished(ConverterEventArgs e)
        {
            ConversionFinished?.Invoke(this, e);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, that is, on an
            // explicit Dispose rather than finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConverterForm));
            this.ImportButton = new System.Windows.Forms.Button();
            this.ExportButton = new System.Windows.Forms.Button();
            this.OpenMessageLabel = new System.Windows.Forms.Label();
            this.SaveMessageLabel = new System.Windows.Forms.Label();
            this.OpenFolderButton = new System.Windows.Forms.Button();
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.ShowHelpButton = new System.Windows.Forms.Button();
            this.HelpLabel = new System.Windows.Forms.Label();
            this.RichMessageText = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // ImportButton
            // 
            this.ImportButton.Location = new System.Drawing.Point(14, 13);
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new System.Drawing.Size(75, 23);
            this.ImportButton.TabIndex = 0;
            this.ImportButton.Text = "開く";
            this.ImportButton.UseVisualStyleBackColor = true;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // ExportButton
            // 
            this.ExportButton.Location = new System.Drawing.Point(14, 58);
            this.ExportButton.Name = "ExportButton";
            this.ExportButton.Size = new System.Drawing.Size(75, 23);
            this.ExportButton.TabIndex = 1;
            this.ExportButton.Text = "保存";
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ExportButton_Click);
            // 
            // OpenMessageLabel
            // 
            this.OpenMessageLabel.Location = new System.Drawing.Point(95, 12);
            this.OpenMessageLabel.Name = "OpenMessageLabel";
            this.OpenMessageLabel.Size = new System.Drawing.Size(298, 24);
            this.OpenMessageLabel.TabIndex = 3;
            this.OpenMessageLabel.Text = "Jw_cadでの編集用に図面を開きます。\r\nDWG, DXF形式のデータが対象です。";
            this.OpenMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SaveMessageLabel
            // 
            this.SaveMessageLabel.Location = new System.Drawing.Point(95, 51);
            this.SaveMessageLabel.Name = "SaveMessageLabel";
            this.SaveMessageLabel.Size = new System.Drawing.Size(298, 36);
            this.SaveMessageLabel.TabIndex = 4;
            this.SaveMessageLabel.Text = "編集中のJw_cad図面を別のデータ形式で保存します。\r\n編集中の図面を保存していない場合、データ変換後のファイル\r\nには編集内容が反映されません。";
            this.SaveMessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OpenFolderButton
            // 
            this.OpenFolderButton.Location = new System.Drawing.Point(15, 375);
            this.OpenFolderButton.Name = "OpenFolderButton";
            this.OpenFolderButton.Size = new System.Drawing.Size(184, 23);
            this.OpenFolderButton.TabIndex = 3;
            this.OpenFolderButton.Text = "保存先のフォルダを開く";
            this.OpenFolderButton.UseVisualStyleBackColor = true;
            this.OpenFolderButton.Click += new System.EventHandler(this.OpenFolderButton_Click);
            // 
            // OpenFileButton
            // 
            this.OpenFileButton.Location = new System.Drawing.Point(207, 375);
            this.OpenFileButton.Name = "OpenFileButton";
            this.OpenFileButton.Size = new System.Drawing.Size(184, 23);
            this.OpenFileButton.TabIndex = 4;
            this.OpenFileButton.Text = "保存したファイルを開く";
            this.OpenFileButton.UseVisualStyleBackColor = true;
            this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
            // 
            // ShowHelpButton
            // 
            this.ShowHelpButton.Location = new System.Drawing.Point(14, 101);
            this.ShowHelpButton.Name = "ShowHelpButton";
            this.ShowHelpButton.Size = new System.Drawing.Size(75, 23);
            this.ShowHelpButton.TabIndex = 2;
            this.ShowHelpButton.Text = "ヘルプ";
            this.ShowHelpButton.UseVisualStyleBackColor = true;
            this.ShowHelpButton.Click += new System.EventHandler(this.HelpButton_Click);
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.Location = new System.Drawing.Point(95, 106);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(216, 12);
            this.HelpLabel.TabIndex = 6;
            this.HelpLabel.Text = "DARE Autoのオンラインヘルプを表示します。";
            // 
            // RichMessageText
            // 
            this.RichMessageText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RichMessageText.Location = new System.Drawing.Point(15, 130);
            this.RichMessageText.Name = "RichMessageText";
            this.RichMessageText.ReadOnly = true;
            this.RichMessageText.Size = new System.Drawing.Size(376, 239);
            this.RichMessageText.TabIndex = 7;
            this.RichMessageText.Text = "";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 410);
            this.Controls.Add(this.RichMessageText);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.ShowHelpButton);
            this.Controls.Add(this.OpenFileButton);
            this.Controls.Add(this.OpenFolderButton);
            this.Controls.Add(this.SaveMessageLabel);
            this.Controls.Add(this.OpenMessageLabel);
            this.Controls.Add(this.ExportButton);
            this.Controls.Add(this.ImportButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ConverterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DARE Auto";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConverterForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// Controls created by the designer; RichMessageText is read-only and also serves as the
        /// progress display.
        /// </summary>
        private Button ImportButton;
        private Button ExportButton;
        private Label OpenMessageLabel;
        private Label SaveMessageLabel;
        private Button OpenFolderButton;
        private Button OpenFileButton;
        private Button ShowHelpButton;
        private Label HelpLabel;
        private RichTextBox RichMessageText;
    }
}
