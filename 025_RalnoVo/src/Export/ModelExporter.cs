/*
 * Converts drawing files into a chosen output format, either one file picked through dialogs or a
 * batch run without dialogs. In single mode, GetDataType or the one-argument Configure stores the
 * output path and version from a save dialog. Configure also takes a working-file path from
 * ConverterUtil for JWW or SXF output, and Do then runs one Converter, forwarding its progress and
 * raising ExportFinished. In batch mode, the list-taking Configure builds one ExportModelItem per
 * existing input with a unique output path, and DoBatch converts these entries at most four at a
 * time. AllSucceeded, AnySucceeded and FailedFiles summarize the batch, and CleanUp and
 * CleanUpBatch delete the working files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace RalnoVo.Export
{
    /// <summary>
    /// Holds the state of one file in a batch. Succeeded starts false and is written by DoBatch
    /// after that file's conversion or failure.
    /// </summary>
    public class ExportModelItem
    {
        public bool Succeeded { get; set; }
        /// <summary>
        /// The file actually given to the converter: the working file when TempDataPath is set,
        /// otherwise the input path.
        /// </summary>
        public string OriginalDataPath { get; set; } = string.Empty;
        /// <summary>
        /// Path returned by ConverterUtil.PrepareWorkingFile for JWW or SXF output, otherwise
        /// empty. CleanUpBatch deletes it.
        /// </summary>
        public string TempDataPath { get; set; } = string.Empty;
        public string JwwWorkDataPath { get; set; } = string.Empty;
        public string ConvertedDataPath { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
    }

    public class ModelExporter
    {
        /// <summary>
        /// Batch entries, rebuilt by each list-taking Configure call. The string fields below hold
        /// the single-file state that the dialogs set.
        /// </summary>
        private List<ExportModelItem> _dataList = new List<ExportModelItem>();
        private string _originalDataPath = string.Empty;
        private string _tempDataPath = string.Empty;
        private string _convertedDataPath = string.Empty;
        private string _targetVersion = string.Empty;
        private string _targetExtension = string.Empty;
        private string _message = string.Empty;
        /// <summary>
        /// On an empty list this is true because All holds vacuously, so read it together with
        /// AnySucceeded or FailedFiles.
        /// </summary>
        public bool AllSucceeded
        {
            get
            {
                return this._dataList.All(o => o.Succeeded == true);
            }
        }
        public bool AnySucceeded
        {
            get
            {
                return this._dataList.Any(o => o.Succeeded == true);
            }
        }
        public IEnumerable<string> FailedFiles
        {
            get
            {
                // Names come from OriginalDataPath, so for JWW or SXF output they are the working
                // file's name rather than the input's.
                return this._dataList.Where(o => o.Succeeded != true).Select(o => Path.GetFileName(o.OriginalDataPath));
            }
        }
        /// <summary>
        /// Derived only from the path chosen in a dialog. The output directory passed to the batch
        /// Configure is not stored here.
        /// </summary>
        public string OutputDirPath
        {
            get
            {
                if (!_convertedDataPath.IsEmpty())
                {
                    return Path.GetDirectoryName(_convertedDataPath);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string TargetVersion
        {
            get
            {
                return this._targetVersion;
            }
        }
        public string TargetExtension
        {
            get
            {
                return this._targetExtension;
            }
        }
        /// <summary>
        /// Order matters: a save dialog's 1-based FilterIndex is mapped back into this list by
        /// subtracting 1, so the joined Filter strings must stay aligned with their entries.
        /// </summary>
        private readonly List<DataType> _exportableDataTypes = new List<DataType>()
        {
            //ACAD
            new DataType("DWG (2018)", "ACAD2018", @"DWG 2018 (*.dwg)|*.dwg"),
            new DataType("DWG (2013)", "ACAD2013", @"DWG 2013 (*.dwg)|*.dwg"),
            new DataType("DWG (2010)", "ACAD2010", @"DWG 2010 (*.dwg)|*.dwg"),
            new DataType("DWG (2007)", "ACAD2007", @"DWG 2007 (*.dwg)|*.dwg"),
            new DataType("DWG (2004)", "ACAD2004", @"DWG 2004 (*.dwg)|*.dwg"),
            new DataType("DWG (2000)", "ACAD2000", @"DWG 2000 (*.dwg)|*.dwg"),
            new DataType("DWG (R14)", "ACAD14", @"DWG R14 (*.dwg)|*.dwg"),
            new DataType("DXF (2018)", "ACAD2018", @"DXF 2018 (*.dxf)|*.dxf"),
            new DataType("DXF (2013)", "ACAD2013", @"DXF 2013 (*.dxf)|*.dxf"),
            new DataType("DXF (2010)", "ACAD2010", @"DXF 2010 (*.dxf)|*.dxf"),
            new DataType("DXF (2007)", "ACAD2007", @"DXF 2007 (*.dxf)|*.dxf"),
            new DataType("DXF (2004)", "ACAD2004", @"DXF 2004 (*.dxf)|*.dxf"),
            new DataType("DXF (2000)", "ACAD2000", @"DXF 2000 (*.dxf)|*.dxf"),
            new DataType("DXF (R12)", "ACAD12", @"DXF R12 (*.dxf)|*.dxf"),
            new DataType("JWW (JWW)", "", @"JWW (*.jww)|*.jww"),
            new DataType("SXF (SFC)", "", @"SXF (*.sfc)|*.sfc"),
            new DataType("SXF (P21)", "", @"SXF (*.p21)|*.p21"),
            //RasterFormat
            new DataType("BMP", "", @"BMP (*.bmp)|*.bmp"),
            new DataType("JPEG", "", @"JPEG (*.jpg)|*.jpg"),
            new DataType("PNG", "", @"PNG (*.png)|*.png"),
            new DataType("GIF", "", @"GIF (*.gif)|*.gif"),
            new DataType("TIFF", "", @"TIFF (*.tif)|*.tif"),
            //VectorFormat
            new DataType("WMF", "", @"WMF (*.wmf)|*.wmf"),
            new DataType("EMF", "", @"EMF (*.emf)|*.emf"),
            new DataType("SVG", "", @"SVG (*.svg)|*.svg"),
            new DataType("PDF", "", @"PDF (*.pdf)|*.pdf")
        };

        public delegate void ModelExportEventHandler(object sender, ConverterEventArgs e);
        public delegate void ModelExportFinishedEventHandler(object sender, ConverterEventArgs e);
        public event ModelExportEventHandler ExportOngoing;
        public event ModelExportFinishedEventHandler ExportFinished;

        /// <summary>
        /// Matches against each entry's OriginalDataPath, which is the working file when one was
        /// prepared. Returns empty when nothing matches or before a batch is configured.
        /// </summary>
        public string ConvertedDataPath(string orgFilePath)
        {
            var item = this._dataList.FirstOrDefault(o => o.OriginalDataPath.IsEqualTo(orgFilePath));
            if (item == null) return string.Empty;
            return item.ConvertedDataPath;
        }

        //出力の形式指定
        public bool GetDataType(string originalFilePath)
        {
            // Preselects the JWW entry: its list index 14 becomes FilterIndex 15 because dialog
            // filter indexes start at 1. On OK the path, the chosen entry's version and the
            // extension are stored. On cancel it returns false and leaves them as they were.
            using (var sfd = new SaveFileDialog())
            {
                var dt = _exportableDataTypes.FirstOrDefault(o => o.Label.StartsWith("JWW"));
                var ext = ".jww";
                var formatIndex = 0;
                if (dt != null)
                {
                    formatIndex = this._exportableDataTypes.IndexOf(dt);
                    if (formatIndex < 0)
                    {
                        formatIndex = 0;
                        ext = "." + this._exportableDataTypes[0].Label.ToLower();
                    }
                }
                sfd.Title = @"保存先を選択";
                sfd.FileName = Common.GetFileName(Path.GetFileNameWithoutExtension(originalFilePath)) + ext;
                sfd.FilterIndex = formatIndex + 1;
                sfd.RestoreDirectory = true;
                sfd.Filter = string.Join("|", this._exportableDataTypes.Select(t => t.Filter));
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this._convertedDataPath = sfd.FileName;
                    this._targetVersion = this._exportableDataTypes[sfd.FilterIndex - 1].FileVersion;
                    this._targetExtension = Path.GetExtension(sfd.FileName);
                    return true;
                }
            }
            return false;
        }

        //ヘッドレス一括バッチ処理
        public bool Configure(List<string> orgFilePaths, string targetExtension = "", string targetVersion = "", string outputDirPath = "")
        {
            if (orgFilePaths == null || orgFilePaths.Count < 1)
            {
                Trace.WriteLine("target file does not exist");
                return false;
            }
            // Empty arguments fall back to the values GetDataType stored. A headless caller can
            // pass all three explicitly, while a caller that ran the dialog can pass only the file
            // list.
            targetExtension = targetExtension.IsEmpty() ? this._targetExtension : targetExtension;
            targetVersion = targetVersion.IsEmpty() ? this._targetVersion : targetVersion;
            outputDirPath = outputDirPath.IsEmpty() ? Path.GetDirectoryName(this._convertedDataPath) : outputDirPath;

            if (targetExtension.IsEmpty())
            {
                Trace.WriteLine("target extension is not specified");
                return false;
            }
            // Only DWG and DXF outputs require a version string. Other extensions proceed with
            // whatever targetVersion holds, including empty.
            if (targetExtension.IsEqualTo(".dwg") || targetExtension.IsEqualTo(".dxf"))
            {
                if (targetVersion.IsEmpty())
                {
                    Trace.WriteLine("target dwg/dxf version is not specified");
                    return false;
                }
            }
            if (outputDirPath.IsEmpty() || !Directory.Exists(outputDirPath))
            {
                Trace.Write("output directory not exist");
                return false;
            }
            // The previous batch's working files are deleted before the list recording them is
            // cleared. Swapping these two calls would leave those files on disk.
            CleanUpBatch();
            this._dataList.Clear();
            List<string> usedFilePathes = new List<string>();
            foreach (var path in orgFilePaths)
            {
                // Inputs that do not exist are skipped silently. The call can therefore return
                // true with an empty list, which DoBatch then rejects.
                if (File.Exists(path))
                {
                    var fileName = Common.GetFileName(Path.GetFileNameWithoutExtension(path));
                    var filePath = Path.Combine(outputDirPath, fileName + targetExtension);
                    var index = 0;
                    // Checks both the disk and the paths already assigned in this call, because no
                    // output exists yet while the list is built. For example, with out.dwg on disk
                    // and two inputs that both yield the name out, the targets become out_1.dwg
                    // and out_2.dwg.
                    while (File.Exists(filePath) || usedFilePathes.Any(o => o.IsEqualTo(filePath)))
                    {
                        index++;
                        filePath = Path.Combine(outputDirPath, $"{fileName}_{index}{targetExtension}");
                    }
                    usedFilePathes.Add(filePath);
                    var convertedDataPath = filePath;
                    var tempDataPath = string.Empty;
                    var jwwWorkDataPath = string.Empty;
                    // The test is on the output path. JWW and SXF output get a working file, and
                    // JWW output also gets a template from FileUtil.PrepareJwwTemplate;
                    // CleanUpBatch later deletes both.
                    if(FileUtil.IsJwwFile(convertedDataPath) || FileUtil.IsSxfFile(convertedDataPath))
                    {
                        tempDataPath = ConverterUtil.PrepareWorkingFile(path);
                    }
                    if (FileUtil.IsJwwFile(convertedDataPath))
                    {
                        jwwWorkDataPath = FileUtil.PrepareJwwTemplate();
                    }
                    var origDataPath = tempDataPath.IsEmpty() ? path : tempDataPath;
                    // Each Configure call starts a new list of entries.
                    this._dataList.Add(new ExportModelItem()
                    {
                        OriginalDataPath = origDataPath,
                        TempDataPath = tempDataPath,
                        JwwWorkDataPath = jwwWorkDataPath,
                        ConvertedDataPath = convertedDataPath,
                        Succeeded = false
                    });
                }

            }
            return true;
        }

        /// <summary>
        /// Single-file setup. On cancel it returns false with the stored state unchanged, and on OK
        /// the stored target extension is left as it was.
        /// </summary>
        public bool Configure(string orgFilePath)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Title = @"保存先を選択";
                sfd.FileName = Common.GetFileName(Path.GetFileNameWithoutExtension(orgFilePath)) + ".dwg";
                sfd.RestoreDirectory = true;
                sfd.Filter = string.Join("|", this._exportableDataTypes.Select(t => t.Filter));
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    this._convertedDataPath = sfd.FileName;
                    this._targetVersion = this._exportableDataTypes[sfd.FilterIndex - 1].FileVersion;
                    Trace.WriteLine(this._convertedDataPath);
                }
                else
                {
                    return false;
                }
            }
            // CleanUp must run before _tempDataPath is reset, since it deletes the working file
            // recorded by the previous call.
            CleanUp();
            this._tempDataPath = string.Empty;
            if (FileUtil.IsJwwFile(_convertedDataPath) || FileUtil.IsSxfFile(_convertedDataPath))
            {
                this._tempDataPath = ConverterUtil.PrepareWorkingFile(orgFilePath);
            }
            // Do reads this path, so for JWW or SXF output the conversion runs on the working file
            // instead of the input.
            this._originalDataPath = this._tempDataPath.IsEmpty() ? orgFilePath : this._tempDataPath;
            return true;
        }

        /// <summary>
        /// Returns false only for an empty list. Otherwise it returns true even when conversions
        /// fail or are cancelled, so per-file outcomes must be read through AllSucceeded,
        /// AnySucceeded or FailedFiles.
        /// </summary>
        public async Task<bool> DoBatch(CancellationToken token)
        {
            if (this._dataList.Count < 1)
            {
                Trace.WriteLine("指定されたファイルがありません。");
                return false;
            }

            SemaphoreSlim semaphore = null;
            try
            {
                // Allows four conversions at once. Every task starts immediately but waits for a
                // slot, and the finally block releases the slot even when the converter throws.
                semaphore = new SemaphoreSlim(4);
                List<Task> imgList = new List<Task>();

                foreach (var item in this._dataList)
                {
                    var newTask = Task.Run(async () =>
                    {
                        await semaphore.WaitAsync();
                        try
                        {
                            var converter = new Converter(item.OriginalDataPath,
                                                          item.ConvertedDataPath,
                                                          this._targetVersion,
                                                          item.JwwWorkDataPath);
                            // Every converter gets the same token. Any exception it throws,
                            // including one from cancellation, lands in the catch below and marks
                            // only this entry failed.
                            converter.Start(false, token);
                            item.Succeeded = converter.Result.Succeeded;
                            item.Message = converter.Result.Message;
                            if (!item.Succeeded)
                            {
                                Trace.WriteLine(item.Message + "\r\n" + item.OriginalDataPath);
                            }
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(e.Message + "\r\n----" + item.OriginalDataPath);
                            item.Succeeded = false;
                            item.Message = e.Message;
                            // A partly written output is removed. A failed delete, such as on a
                            // file that is still locked, is ignored.
                            if (File.Exists(item.ConvertedDataPath))
                            {
                                try
                                {
                                    File.Delete(item.ConvertedDataPath);
                                }
                                catch { }
                            }
                        }
                        finally
                        {
                            semaphore.Release();
                        }
                    });
                    imgList.Add(newTask);
                }
                await Task.WhenAll(imgList);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message + "\r\n" + e.StackTrace);
            }
            finally
            {
                // Working and template files are deleted after all tasks finish, whether or not an
                // exception escaped WhenAll.
                CleanUpBatch();
            }
            return true;
        }

        /// <summary>
        /// Requires an earlier Configure(string) call that set _originalDataPath to an existing
        /// file. An empty or missing path returns false without raising ExportFinished.
        /// </summary>
        public bool Do(CancellationToken token)
        {
            if (string.IsNullOrEmpty(_originalDataPath))
            {
                Trace.WriteLine("指定されたファイルがありません: " + _originalDataPath);
                return false;
            }
            else if (!File.Exists(_originalDataPath))
            {
                Trace.WriteLine("指定されたファイルがありません: " + _originalDataPath);
                return false;
            }

            bool result = false;
            try
            {
                var converter = new Converter(_originalDataPath,
                                              _convertedDataPath,
                                              this._targetVersion);
                // Subscribing before Start lets progress reports reach ExportOngoing through
                // ConverterStatusUpdated.
                converter.ConverterStatusUpdated += new Converter.ConverterEventHandler(ConverterStatusUpdated);
                converter.Start(false, token);
                result = converter.Result.Succeeded;
                this._message = converter.Result.Message;
            }
            catch(System.OperationCanceledException)
            {
                //キャンセルによってスレッドを停止
                result = false;
                // Only cancellation is caught here: the partial output is deleted and false is
                // returned. Any other exception reaches the caller after the finally block runs.
                if (File.Exists(_convertedDataPath))
                {
                    try
                    {
                        File.Delete(_convertedDataPath);
                    }
                    catch
                    {
                        //辞める。ロックされていることが多い。後で手動で消してもらう
                    }
                }
            }
            finally
            {
                // Fires with Completed status on success, failure and cancellation alike, so
                // listeners cannot tell the outcome from the event alone.
                OnConversionFinished(new ConverterEventArgs(ConverterStatus.Completed));
            }
            return result;
        }

        /// <summary>
        /// Deletes each entry's working file and JWW template, ignoring delete errors. The entries
        /// themselves stay in the list.
        /// </summary>
        public void CleanUpBatch()
        {
            foreach (var item in this._dataList)
            {
                List<string> files = new List<string>();
                files.Add(item.TempDataPath);
                files.Add(item.JwwWorkDataPath);
                foreach (var path in files)
                {
                    if (path.IsNotEmpty() && File.Exists(path))
                    {
                        try
                        {
                            File.Delete(path);
                        }
                        catch { }
                    }
                }
            }
        }
        /// <summary>
        /// Single-file counterpart of CleanUpBatch. _tempDataPath is not cleared, so a repeated
        /// call only checks File.Exists again.
        /// </summary>
        public void CleanUp()
        {
            if (_tempDataPath.IsNotEmpty() && File.Exists(_tempDataPath))
            {
                try
                {
                    File.Delete(_tempDataPath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Only Processing updates are forwarded. Do reports completion separately through
        /// OnConversionFinished.
        /// </summary>
        public void ConverterStatusUpdated(object sender, ConverterEventArgs e)
        {
            switch (e.Status)
            {
                case ConverterStatus.Processing:
                    OnConversionOngoing(e);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can intercept progress. The null-conditional invoke does nothing
        /// when no handler is attached.
        /// </summary>
        protected virtual void OnConversionOngoing(ConverterEventArgs e)
        {
            ExportOngoing?.Invoke(this, e);
        }

        protected virtual void OnConversionFinished(ConverterEventArgs e)
        {
            ExportFinished?.Invoke(this, e);
        }
    }
}
