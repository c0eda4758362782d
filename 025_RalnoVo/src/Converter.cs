/*
 * Converts one drawing or image file into another format by running external converter programs in
 * sequence, choosing the chain from the two file extensions. BuildProcesses maps the extension
 * pair to either one direct step or two steps through a temporary DWG file, and
 * CreateConverterProcess fills each step's command arguments from application settings. Start runs
 * the steps in order and stops at the first one that reports failure. It marks success only when
 * the target file exists afterwards. Temporary DWG paths are recorded while the steps are built
 * and deleted in Start's finally block, and each step's status events are re-raised as
 * ConverterStatusUpdated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using PdfiumViewer;
using System.Diagnostics;
using System.Drawing;
using RalnoVo.Properties;
using RalnoVo.ConverterConfig;

namespace RalnoVo
{
    /// <summary>
    /// An instance serves one conversion: Result and the temporary path list are created in the
    /// constructor and never reset, so a second Start call adds to the same messages and records
    /// the temporary paths again.
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// 変換前データのパス
        /// </summary>
        public string OriginalDataPath { get; private set; }
        /// <summary>
        /// 変換先データのパス
        /// </summary>
        public string ConvertedDataPath { get; private set; }
        /// <summary>
        /// データバージョン文字列 (JwwやDWG)
        /// </summary>
        public string TargetDataVersion { get; private set; }
        /// <summary>
        /// 変換結果
        /// </summary>
        public ConversionResult Result { get; private set; }

        /// <summary>
        /// 変換状態変更時イベントハンドラ
        /// </summary>
        public event ConverterEventHandler ConverterStatusUpdated;
        /// <summary>
        /// Handlers receive the Converter as sender, not the ConverterProcess that raised the
        /// event, because ConverterProcessStatusUpdated passes this.
        /// </summary>
        public delegate void ConverterEventHandler(object sender, ConverterEventArgs e);

        /// <summary>
        /// 一時データファイルのコレクション
        /// </summary>
        private List<string> _temporaryDataPaths;

        /// <summary>
        /// 中継用データを作成するディレクトリ
        /// </summary>
        private string _workDataPath = string.Empty;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="orgDataPath">変換前データのパス</param>
        /// <param name="cvtDataPath">変換後データのパス</param>
        /// <param name="targetVersion">Jwwデータバージョン</param>
        /// <param name="workDataPath">中継用データを作成するディレクトリ</param>
        public Converter(string orgDataPath, string cvtDataPath, string targetVersion, string workDataPath = "")
        {
            this._temporaryDataPaths = new List<string>();
            OriginalDataPath = orgDataPath;
            ConvertedDataPath = cvtDataPath;
            TargetDataVersion = targetVersion;
            // An empty work directory means the DWG-to-JWW step gets an empty string in its
            // work-directory slot.
            _workDataPath = workDataPath;
            Result = new ConversionResult();
        }

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        /// <param name="orgDataPath">変換前データのパス</param>
        public Converter(string orgDataPath)
        {
            // Only the source path is set here; the target path and version are empty, and
            // _workDataPath keeps its empty initializer.
            this._temporaryDataPaths = new List<string>();
            OriginalDataPath = orgDataPath;
            ConvertedDataPath = string.Empty;
            TargetDataVersion = string.Empty;
            Result = new ConversionResult();
        }

        /// <summary>
        /// 変換を開始します。
        /// </summary>
        /// <param name="exportAsLayout">レイアウトとして出力する場合はtrue</param>
        /// <param name="token">キャンセルトークン</param>
        public void Start(bool exportAsLayout, CancellationToken token)
        {
            // An empty list means BuildProcesses has already logged the reason, either a missing
            // extension or an exception while building a step. Result.Succeeded then stays as it
            // was, which is false on a fresh instance.
            var processes = BuildProcesses(exportAsLayout);
            if (processes.Count < 1)
            {
                return;
            }

            try
            {
                // Steps run strictly in list order, because a second step reads the temporary DWG
                // that the first step writes.
                foreach (var process in processes)
                {
                    if (!process.Start(token))
                    {
                        // Returning here still runs the finally block, so temporary files are
                        // removed. Succeeded is not touched, so it stays false on a fresh
                        // instance.
                        return;
                    }
                }

                // Success is judged by the target file existing after every step has returned
                // true, not by the exit codes alone.
                this.Result.Succeeded = File.Exists(ConvertedDataPath);
            }
            catch (Exception ex)
            {
                // Exceptions raised while a step runs, such as a failure to launch its executable,
                // are logged with message and stack trace instead of being rethrown.
                this.Result.AppendMessage(ex.Message);
                this.Result.AppendMessage(ex.StackTrace);
                this.Result.Succeeded = false;
            }
            finally
            {
                // Deletes every path recorded on this instance; an exception from File.Delete here
                // propagates out of Start.
                foreach (var tempPath in _temporaryDataPaths)
                {
                    if (File.Exists(tempPath))
                    {
                        File.Delete(tempPath);
                    }
                }
            }
        }


        /// <summary>
        /// 変換を開始します。
        /// </summary>
        /// <param name="exportAsLayout">レイアウトとして出力する場合はtrue</param>
        public void Start(bool exportAsLayout)
        {
            // Same flow as the cancellable overload, but a step can only end by exiting or by
            // reaching the time limit in ConverterProcess.Start.
            var processes = BuildProcesses(exportAsLayout);
            if (processes.Count < 1)
            {
                return;
            }

            try
            {
                foreach (var process in processes)
                {
                    if (!process.Start())
                    {
                        return;
                    }
                }

                this.Result.Succeeded = File.Exists(ConvertedDataPath);
            }
            catch (Exception ex)
            {
                this.Result.AppendMessage(ex.Message);
                this.Result.AppendMessage(ex.StackTrace);
                this.Result.Succeeded = false;
            }
            finally
            {
                foreach (var tempPath in _temporaryDataPaths)
                {
                    if (File.Exists(tempPath))
                    {
                        File.Delete(tempPath);
                    }
                }
            }
        }


        /// <summary>
        /// Returns the extension without its dot and with its case unchanged: "plan.DWG" gives
        /// "DWG", "a.tar.gz" gives "gz", and a name without an extension gives an empty string.
        /// </summary>
        private string GetExtension(string path)
        {
            if (path.IsNotEmpty())
            {
                var ext = Path.GetExtension(path);
                if (ext.IsNotEmpty())
                {
                    return ext.Substring(ext.LastIndexOf(".") + 1);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Picks the first factor from 20 down to 1 for which the longer scaled side lies within
        /// 30% of 10000, that is between 7000 and 13000. For 500 by 800, factor 20 gives 16000,
        /// which is off by 6000, and factor 10 gives 8000, off by 2000, so 10 is returned. For a
        /// 3000-wide image, 20, 10 and 5 miss and 4 gives 12000. When no factor fits, as for a
        /// 20000-wide image, 1 is returned.
        /// </summary>
        private int DetermineImageScale(double width, double height)
        {
            var accTbl = new int[] { 20, 10, 5, 4, 3, 2, 1 };
            var limitMaxComparison = 10000.0;
            var marginRate = 0.3;
            foreach (var scale in accTbl)
            {
                var scaledWidth = scale * width;
                var scaledHeight = scale * height;
                if (Math.Abs(Math.Max(scaledWidth, scaledHeight) - limitMaxComparison) <= limitMaxComparison * marginRate)
                {
                    return scale;
                }
            }
            return 1;
        }

        /// <summary>
        /// 画像ファイルパスから画像縮尺の推定値を取得します。
        /// </summary>
        /// <param name="imagePath">画像ファイルパス</param>
        /// <returns>推定縮尺</returns>
        private int GetImageScale(string imagePath)
        {
            try
            {
                // The suffix test ignores case, so ".PDF" is also read with PdfiumViewer; every
                // other file must be loadable by Image.FromFile.
                if (imagePath.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    // PDFの場合は、最初の1ページ目から読み出す
                    using (var doc = PdfDocument.Load(imagePath))
                    {
                        // Indexing the first page of a document with no pages throws, and the
                        // catch below turns that into a scale of 1.
                        var pageSize = doc.PageSizes[0];
                        return DetermineImageScale(pageSize.Width, pageSize.Height);
                    }
                }
                else
                {
                    using (var image = Image.FromFile(imagePath))
                    {
                        return DetermineImageScale(image.Width, image.Height);
                    }
                }
            }
            catch (Exception e)
            {
                // Any load failure, including an unsupported or missing file, is only traced, and
                // the conversion continues with scale 1.
                Trace.WriteLine(e.Message + "\r\n" + e.StackTrace);
                // 不明な画像の場合は縮尺1:1と想定する
                return 1;
            }
        }

        /// <summary>
        /// 変換プロセスのリストを作成します。
        /// </summary>
        /// <param name="exportAsLayout">レイアウトとして出力する場合はtrue</param>
        /// <returns>変換プロセスのリスト</returns>
        private List<ConverterProcess> BuildProcesses(bool exportAsLayout)
        {
            var processes = new List<ConverterProcess>();

            var dataFrom = GetExtension(OriginalDataPath);
            var dataTo = GetExtension(ConvertedDataPath);
            // The chain is chosen from both extensions, so a missing one on either side logs both
            // values and returns an empty list.
            if (dataFrom.IsEmpty() || dataTo.IsEmpty())
            {
                var errmsg = "拡張子がありません: original ... " + dataFrom + ", converted ... " + dataTo;
                this.Result.AppendMessage(errmsg);
                return processes;
            }

            // 1. 引数から変換プロセスを作成します。
            try
            {
                // 1.1. 画像から変換
                if (dataFrom.IsImage())
                {
                    var scale = GetImageScale(OriginalDataPath);

                    // 1.1.1. 画像からDWGへ変換
                    if (dataTo.IsDwg())
                    {
                        // Image-to-DWG uses ACAD2013 when no version was given, and the default is
                        // written back into TargetDataVersion.
                        if (TargetDataVersion.IsEmpty())
                        {
                            TargetDataVersion = "ACAD2013";
                        }
                        processes.Add(
                            CreateConverterProcess(
                                dataFrom, dataTo, OriginalDataPath,
                                ConvertedDataPath, TargetDataVersion, exportAsLayout));
                    }

                    // 1.1.2. 画像からDWG経由で変換
                    else
                    {
                        // Other image targets go through a temporary DWG in the system temp
                        // folder. The first step always writes ACAD2013, and the caller's version
                        // is passed only to the second step.
                        var tempDir = Path.GetTempPath();
                        // The name is the current time with six fractional-second digits. If that
                        // file exists, _1, _2 and so on are appended until a free name is found.
                        var baseName = DateTime.Now.ToString("yyyyMMddHHmmssffffff");
                        var tempPath = Path.Combine(tempDir, baseName + ".dwg");

                        var tempIndex = 0;
                        while (File.Exists(tempPath))
                        {
                            tempIndex++;
                            tempPath = Path.Combine(tempDir, string.Format("{0}_{1}.dwg", baseName, tempIndex));
                        }
                        // to DWG にして
                        processes.Add(
                            CreateConverterProcess(
                            dataFrom, "dwg", OriginalDataPath,
                            tempPath, "ACAD2013", exportAsLayout));

                        // to JWW
                        if (dataTo.IsJww())
                        {
                            processes.Add(
                                CreateConverterProcess(
                                    "dwg", dataTo,
                                    tempPath, ConvertedDataPath,
                                    TargetDataVersion, exportAsLayout));
                        }
                        else
                        {
                            processes.Add(
                            CreateConverterProcess(
                                "dwg", dataTo,
                                tempPath, ConvertedDataPath,
                                TargetDataVersion, exportAsLayout));
                        }
                        // Recording the path lets Start delete the intermediate DWG once the steps
                        // finish or fail.
                        _temporaryDataPaths.Add(tempPath);
                    }
                }

                // 1.2. DWGへ変換
                else if (dataTo.IsDwg())
                {
                    // This test comes before the DWG-source test, so any non-image source with a
                    // DWG target, DWG to DWG included, is a single step with the same ACAD2013
                    // default.
                    if (TargetDataVersion.IsEmpty())
                    {
                        TargetDataVersion = "ACAD2013";
                    }
                    processes.Add(
                        CreateConverterProcess(
                        dataFrom, dataTo, OriginalDataPath,
                        ConvertedDataPath, TargetDataVersion, exportAsLayout));
                }

                // 1.3. DWGから変換
                else if (dataFrom.IsDwg())
                {
                    // A DWG source needs one step to any other target; TargetDataVersion is passed
                    // exactly as given, possibly empty.
                    processes.Add(
                        CreateConverterProcess(
                        dataFrom, dataTo, OriginalDataPath,
                        ConvertedDataPath, TargetDataVersion, exportAsLayout));
                }

                // 1.4. DWG経由で変換
                else
                {
                    // All remaining pairs convert through a temporary DWG named after the source
                    // file plus the current time to the millisecond.
                    var tempDir = Path.GetTempPath();
                    var baseName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    var tempPath =
                        Path.Combine(tempDir, Path.GetFileNameWithoutExtension(OriginalDataPath) + "_" + baseName + ".dwg");
                    // to DWG
                    processes.Add(
                        CreateConverterProcess(
                        dataFrom, "dwg", OriginalDataPath,
                        tempPath, "ACAD2013", exportAsLayout));
                    // to subsequent data
                    processes.Add(
                        CreateConverterProcess(
                        "dwg", dataTo, tempPath,
                        ConvertedDataPath, TargetDataVersion, exportAsLayout));

                    // The path is added only after both steps were built, so a constructor
                    // exception leaves nothing recorded for this chain.
                    _temporaryDataPaths.Add(tempPath);
                }
            }
            catch (Exception ex)
            {
                // 準備中に発生した例外はそのロギングに
                this.Result.AppendMessage(ex.Message);

                // 処理中止するためプロセスは破棄する
                processes.Clear();
            }

            // プロセスイベントのハンドラ設定
            foreach (var proc in processes)
            {
                // Each surviving step forwards its status events to this converter; after an
                // exception the list is empty and nothing is subscribed.
                proc.ConverterProcessStatusUpdated += new ConverterProcess.ConverterProcessEventHandler(ConverterProcessStatusUpdated);
            }

            return processes;
        }

        /// <summary>
        /// Builds one step, taking the first matching case: image source, DWG target, JWW target,
        /// PDF, SVG, WMF or EMF, image target, and a single "_" argument for anything else. The
        /// parameters named OriginalDataPath and ConvertedDataPath hide the properties, so each use
        /// here refers to the arguments, such as the temporary DWG path. The strings after the two
        /// extensions fill the definition's command format by position, so their order must match
        /// it.
        /// </summary>
        private ConverterProcess CreateConverterProcess(string dataFrom, string dataTo
                                                        , string OriginalDataPath, string ConvertedDataPath
                                                        , string targetDataVersion, bool exportAsLayout)
        {
            ConverterProcess converter;
            if (dataFrom.IsImage())
            {
                if (targetDataVersion.IsEmpty())
                {
                    targetDataVersion = "ACAD2013";
                }

                // The scale is measured again here from the file actually being converted and
                // passed as text, ahead of the version.
                var scale=GetImageScale(OriginalDataPath);
                converter = new ConverterProcess(dataFrom, dataTo, OriginalDataPath,ConvertedDataPath,scale.ToString(), targetDataVersion);

            }
            else if (dataTo.IsDwg())
            {
                if (targetDataVersion.IsEmpty())
                {
                    targetDataVersion = "ACAD2013";
                }

                // This case is reached only when both IsDwg and IsDxf accept the extension. The
                // variant comes from the dxfType setting; otherwise the literal "DWG" is passed.
                if (dataTo.IsDxf())
                {
                    var dxftype = Settings.Default.dxfType;
                    converter = new ConverterProcess(dataFrom, dataTo, OriginalDataPath,
                    ConvertedDataPath, targetDataVersion, dxftype);
                }
                else
                {
                    converter = new ConverterProcess(dataFrom, dataTo,
                        OriginalDataPath, ConvertedDataPath, targetDataVersion, "DWG");
                }
            }
            else if (dataTo.IsJww())
            {
                // exportAsLayout selects /L; otherwise "_" keeps the slot filled so later
                // arguments stay in place.
                var option = exportAsLayout ? "/L" : "_";
                var sequencer = "_";

                var workdata = "";
                if (_workDataPath.IsNotEmpty())
                {
                    // Double quotes keep a work directory that contains spaces as one argument;
                    // when no directory is set, the slot is an empty string.
                    workdata = "\"" + _workDataPath + "\"";
                }

                // The configuration is loaded again for every JWW step, so IgnoreHatch as stored
                // at build time decides between "_" and /H.
                var converter2 = new DwgToJwwConfig();
                converter2.Load();
                if (converter2.IgnoreHatch)
                {
                    sequencer = "/H";
                }
                converter = new ConverterProcess(dataFrom, dataTo, OriginalDataPath,
                    ConvertedDataPath, option, sequencer, workdata);
            }
            // PDF
            else if (dataTo.IsPdf())
            {
                var pdfFlag = Settings.Default.LoadPdfOutputFlag;
                var papersizeStr = string.Empty;
                var widthStr = string.Empty;
                var heightStr = string.Empty;
                var vecResStr = "--geom-res " + Settings.Default.PdfVectorDpi;
                var colorResStr = "--color-res " + Settings.Default.PdfColorBitDpi;
                var monoResStr = "--bw-res " + Settings.Default.PdfMonoDpi;
                var colorPolicyStr = "--color-policy AsIs";
                string archivedpolicyStr;
                // 16 is added to the numeric flag only when both settings equal "0", so "1"
                // becomes "17". A flag that does not parse as an integer is passed on unchanged.
                if (ConfigForm.PdfBackgroundColor == "0" && Settings.Default.PdfFlagObjectZoom == "0") // 印刷範囲かつ白の時だけフラグを立てる
                {
                    try
                    {
                        int pdfFlagint = Int32.Parse(pdfFlag);
                        pdfFlagint += 16;
                        pdfFlag = pdfFlagint.ToString();
                    }
                    catch
                    {

                    }
                }

                // 指定した用紙サイズ（カスタムの場合は縦横も）を取得する
                if (Settings.Default.PdfFlagObjectZoom == "1")
                {
                    // Paper options are filled only when PdfFlagObjectZoom is "1"; otherwise the
                    // three paper slots hold empty strings. The custom value sends Custom plus the
                    // configured width and height, and any other value is passed on as the paper
                    // name.
                    if (Settings.Default.PdfPaperSize == "カスタム")
                    {
                        papersizeStr = "--paper Custom";
                        widthStr = "--paper-width " + Settings.Default.PdfWidth;
                        heightStr = "--paper-height " + Settings.Default.PdfHeight;
                    }
                    else
                    {
                        papersizeStr = "--paper " + Settings.Default.PdfPaperSize;
                    }
                }

                // 出力色情報
                if (Settings.Default.PdfColorConfig == "カラー")
                {
                    // A colour setting that matches none of the three values keeps the AsIs policy
                    // set above.
                    colorPolicyStr = "--color-policy AsIs";
                }
                else if (Settings.Default.PdfColorConfig == "白黒")
                {
                    colorPolicyStr = "--color-policy Mono";
                }
                else if (Settings.Default.PdfColorConfig == "グレースケール")
                {
                    colorPolicyStr = "--color-policy Gray";
                }

                // ラスタの圧縮方式
                if (Settings.Default.PdfCompOp == "なし")
                {
                    // The "none" setting maps to None; any other compression value is passed
                    // through unchanged.
                    archivedpolicyStr = "--archived None";
                }
                else
                {
                    archivedpolicyStr = "--archived " + Settings.Default.PdfCompOp;
                }

                converter = new ConverterProcess(dataFrom, dataTo,
                    OriginalDataPath, ConvertedDataPath, pdfFlag, papersizeStr, widthStr, heightStr,
                    vecResStr, colorResStr, monoResStr, colorPolicyStr, archivedpolicyStr);
            }
            // SVG
            else if (dataTo.IsSvg())
            {
                // SVG and the WMF or EMF case pass the stored setting strings as they are, without
                // parsing or checking them.
                var widthStr = Settings.Default.SvgWidth;
                var heightStr = Settings.Default.SvgHeight;

                converter = new ConverterProcess(dataFrom, dataTo,
                    OriginalDataPath, ConvertedDataPath, widthStr, heightStr);

            }
            // WMF
            else if (dataTo.IsWMF() || dataTo.IsEMF())
            {
                var widthStr = Settings.Default.WmfWidth;
                var heightStr = Settings.Default.WmfHeight;
                var backColorStr = Settings.Default.WmfBackColor;

                converter = new ConverterProcess(dataFrom, dataTo,
                    OriginalDataPath, ConvertedDataPath, widthStr, heightStr, backColorStr);

            }
            // IMAGE
            else if (dataTo.IsImage())
            {
                var rangeType = Settings.Default.outputRange;
                var color = Settings.Default.imageBit;
                var widthinput = Settings.Default.SaveImageWidth;
                var heightinput = Settings.Default.SaveImageHeight;
                var fullOrFit = Settings.Default.SaveImageStyle;
                var backColor = Settings.Default.ImageBackgroundColor;

                // Image output passes six settings in a fixed order: range, colour depth, width,
                // height, fit style and background colour.
                converter = new ConverterProcess(dataFrom, dataTo,
                    OriginalDataPath, ConvertedDataPath, rangeType, color, widthinput, heightinput, fullOrFit, backColor);
            }
            // オプションなしのフォーマット（BMP）
            else
            {
                // A format with no options still gets one "_" argument after the two paths.
                converter = new ConverterProcess(dataFrom, dataTo, OriginalDataPath,
                ConvertedDataPath, "_");
            }

            return converter;
        }

        /// <summary>
        /// 変換状態変更時イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void ConverterProcessStatusUpdated(object sender, ConverterEventArgs e)
        {
            // Re-raises a step's event through the virtual method, so a subclass can intercept it
            // before ConverterStatusUpdated listeners see it.
            OnConverterProcessStatusUpdated(e);
        }

        public virtual void OnConverterProcessStatusUpdated(ConverterEventArgs e)
        {
            ConverterStatusUpdated?.Invoke(this, e);
        }
    }
}
