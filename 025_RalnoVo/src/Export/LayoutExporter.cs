/*
 * Drives a layout export in three steps that must run in order. GetDataType asks the user for an
 * output file and records its path, its extension and, for DWG or DXF, the version name. GetConfig
 * turns that choice into ExportLayoutConfig objects. Execute hands a config to ExportLayoutProxy
 * and waits for it. The fields set by GetDataType are the state shared by the later steps, and
 * CheckPrecondition throws InvalidOperationException when GetConfig runs before a usable choice
 * exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RalnoVo.Export
{
    /// <summary>
    /// Class for layout export process
    /// </summary>
    internal class LayoutExporter
    {
        /// <summary>
        /// Full path chosen in the save dialog. The single-file GetConfig uses it as the result
        /// path; the list overload uses only its directory.
        /// </summary>
        private string _resultPath = string.Empty;
        private string _targetVersion = string.Empty;
        private string _targetExtension = string.Empty;
        private string _message = string.Empty;

        #region public property

        /// <summary>
        /// The directory path where the result files from export are placed.
        /// </summary>
        private string _outputDirPath
        {
            get
            {
                // Empty until a path has been chosen.
                if (!StringExtension.IsEmpty(this._resultPath))
                {
                    return System.IO.Path.GetDirectoryName(this._resultPath);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Target DWG or DXF version; 2018, 2013, 2010, 2007, 2004, 2000, R14, R12
        /// </summary>
        public string TargetVersion => this._targetVersion;

        /// <summary>
        /// Target file extension with a dot
        /// </summary>
        public string TargetExtension => this._targetExtension;

        /// <summary>
        /// The message from export process.
        /// </summary>
        public string Message => this._message;
        #endregion

        #region export data type

        /// <summary>
        /// Get export data type from Save File Dialog
        /// </summary>
        /// <param name="originalFilePath"></param>
        /// <returns>
        /// true: user select a file path and export type
        /// false: canceled
        /// </returns>
        public bool GetDataType(string originalFilePath)
        {
            // Returns false when the dialog is cancelled or the chosen name has no usable
            // extension. In the latter case _resultPath has already been replaced.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "出力先を指定(*.dwg/*.dxf/*.jww/*.sfc/*.p21)";
                saveFileDialog.FileName = Common.GetFileName(Path.GetFileNameWithoutExtension(originalFilePath)) ?? "";
                // The 14 drawing-version filters come first, followed by Jw_cad, SFC and P21, for
                // 17 filters in all.
                saveFileDialog.Filter = DrawingVersion.FileFilters + "|Jw_cad ファイル|*.jww|SXF フィーチャーコメントファイル|*.sfc|SXF STEP ファイル|*.p21";
                // FilterIndex is 1-based, so Count + 1 = 15 selects the first filter after the
                // drawing versions.
                saveFileDialog.FilterIndex = DrawingVersion.Count + 1; // default: Jw_cad
                if (saveFileDialog.ShowDialog() != DialogResult.OK) { return false; }
                this._resultPath = saveFileDialog.FileName;
                string extension = Path.GetExtension(this._resultPath);
                // Rejects names with no extension or with only a dot.
                if (string.IsNullOrEmpty(extension) || extension.Length < 2) { return false; }
                this._targetExtension = extension; // set the extension with a dot.
                if (extension.Equals(".DWG", StringComparison.OrdinalIgnoreCase) || extension.Equals(".DXF", StringComparison.OrdinalIgnoreCase))
                {
                    // Maps the chosen filter back to a version name: filter 9 gives GetNameAt(8),
                    // the DXF "2013" entry. If a non-drawing filter was chosen but a .dwg name
                    // typed, the index is 14 or more and falls back to "2013".
                    this._targetVersion = DrawingVersion.GetNameAt(saveFileDialog.FilterIndex - 1);
                }
            }
            return true;
        }

        #endregion

        #region get export config
        /// <summary>
        /// An extension is always required, and a version as well for DWG or DXF.
        /// </summary>
        private void CheckPrecondition()
        {
            if (StringExtension.IsEmpty(_targetExtension)) { throw new InvalidOperationException("出力形式が指定されていません。"); }
            if (StringExtension.IsEqualTo(_targetExtension, ".DWG") || StringExtension.IsEqualTo(_targetExtension, ".DXF"))
            {
                if (StringExtension.IsEmpty(_targetVersion)) { throw new InvalidOperationException("DWG/DXFのバージョンが指定されていません。"); }
            }
        }

        /// <summary>
        /// Create export configs for the given original files.
        /// </summary>
        /// <param name="files">Collect of dwg/dxf files</param>
        public List<ExportLayoutConfig> GetConfig(List<DwgFile> files)
        {
            // Creates one config per source file that has an exportable layout and passes
            // FileUtil.IsDwgFile; other files are skipped, the latter with a trace line. Each
            // config receives only that file's exportable layouts.
            CheckPrecondition();
            if (files == null || files.Count < 1) { throw new ArgumentException("対象図面が指定されていません。"); }

            // Null when the recorded extension is not one of the five supported formats.
            ExportDataType exportType = ExportDataType.Get(_targetExtension);
            if (exportType == null) { throw new InvalidOperationException("出力先データの形式が不正です: " + _targetExtension); }

            List<string> usedResultPaths = new List<string>();
            List<ExportLayoutConfig> ret = new List<ExportLayoutConfig>();

            foreach (DwgFile file in files)
            {
                if (!file.CanExportLayout) { continue; }
                if (string.IsNullOrEmpty(file.FullPath) || !FileUtil.IsDwgFile(file.FullPath, true))
                {
                    System.Diagnostics.Trace.WriteLine($"cannot export non-dwg/dxf file: {file.FullPath}");
                    continue;
                }

                // The name is the source file's base name plus the chosen extension, placed in the
                // dialog's directory; the name typed in the dialog is not used here.
                string resultPath = Path.Combine(_outputDirPath, Path.GetFileNameWithoutExtension(file.FullPath) + _targetExtension);
                int i = 0;
                // Also checks names handed out earlier in this call. Two sources named a.dwg in
                // different folders, exported to .jww, become a.jww and a_1.jww even before either
                // file exists.
                while (File.Exists(resultPath) || usedResultPaths.Any(o => o.IsEqualTo(resultPath)))
                {
                    i++;
                    resultPath = Path.Combine(_outputDirPath, $"{Path.GetFileNameWithoutExtension(file.FullPath)}_{i}{_targetExtension}");
                }
                usedResultPaths.Add(resultPath);

                // Constructor exceptions, such as one for a vanished source file, escape the loop
                // and abort the whole call.
                ExportLayoutConfig config = new ExportLayoutConfig(file.FullPath, resultPath, exportType, _targetVersion);
                foreach (DwgLayout layout in file.ExportableLayouts) { config.AddItem(layout.Name); }

                ret.Add(config);
            }
            return ret;
        }
        // GetConfig
        public ExportLayoutConfig GetConfig(string orgFilePath, List<string> targetLayouts)
        {
            // Builds a config for one source file, with the dialog's full path as the result path,
            // and adds each requested layout. Unlike the list overload, it does not check whether
            // those layouts are exportable.
            CheckPrecondition();

            if (StringExtension.IsEmpty(_resultPath)) { throw new InvalidOperationException("出力先が指定されていません。"); }
            if (StringExtension.IsEmpty(orgFilePath)) { throw new ArgumentException("対象図面が指定されていません。"); }
            if (!File.Exists(orgFilePath)) { throw new FileNotFoundException($"対象図面がありません: {orgFilePath}"); }
            if (targetLayouts == null || targetLayouts.Count < 1) { throw new Exception($"レイアウトがありません: {orgFilePath}"); }

            ExportDataType exportType = ExportDataType.Get(_targetExtension);
            if (exportType == null) { throw new InvalidOperationException("出力先データの形式が不正です: " + _targetExtension); }

            ExportLayoutConfig config = new ExportLayoutConfig(orgFilePath, _resultPath, exportType, _targetVersion);
            foreach (string layout in targetLayouts) { config.AddItem(layout); }

            return config;
        }

#endregion

        #region execute layout export
        /// <summary>
        /// Returns null for a null or empty config. Otherwise it blocks on the proxy's task through
        /// Result, so a failure inside the task arrives wrapped in an AggregateException.
        /// </summary>
        public ExportResult Execute(ExportLayoutConfig config, string workDirPath, CancellationToken token)
        {
            if (config == null) { return null; }
            if (config.Items.Count() < 1) { return null; }

            ExportResult result = new ExportResult();

            try
            {
                RalnoVo.ExportLayouts.ExportLayoutProxy proxy = new RalnoVo.ExportLayouts.ExportLayoutProxy();
                result = proxy.ExportLayoutsAsync(config, workDirPath, token).Result;
            }
            catch { throw; }
            finally
            {
                // Raised from finally, so listeners hear Completed whether the export returned or
                // threw.
                OnLayoutExportFinished(new ConverterEventArgs(ConverterStatus.Completed));
            }
            return result;
        }
#endregion

        #region event
        // Export from Converter
        public delegate void LayoutExportEventHandler(object sender, ConverterEventArgs e);
        public event LayoutExportEventHandler LayoutExportOngoing;

        // Export from Converter
        public delegate void LayoutExportFinishedEventHandler(object sender, ConverterEventArgs e);
        public event LayoutExportFinishedEventHandler LayoutExportFinished;

        /// <summary>
        /// Handler that forwards only Processing updates to LayoutExportOngoing; every other status
        /// is ignored here.
        /// </summary>
        public void LayoutExportStatusUpdated(object sender, ConverterEventArgs e)
        {
            if (e.Status == ConverterStatus.Processing)
            {
                OnLayoutExportOngoing(e);
            }
        }

        protected virtual void OnLayoutExportOngoing(ConverterEventArgs e)
        {
            // The null-conditional invoke makes raising with no subscribers a no-op.
            this.LayoutExportOngoing?.Invoke(this, e);
        }

        protected virtual void OnLayoutExportFinished(ConverterEventArgs e)
        {
            this.LayoutExportFinished?.Invoke(this, e);
        }
        #endregion
    }
}
