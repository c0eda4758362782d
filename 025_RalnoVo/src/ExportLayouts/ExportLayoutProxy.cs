using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalnoVo.Export;
using Teigha.DatabaseServices;

namespace RalnoVo.ExportLayouts
{
    /// <summary>
    /// レイアウト変換プログラム(ExportLayouts.exe, 実行ファイルの隣)をレイアウトごとに起動し、その出力から結果をまとめる。
    /// </summary>
    public class ExportLayoutProxy
    {
        /// <summary>
        /// Resolved next to this assembly, not the working directory.
        /// </summary>
        public static string ExporterPath => Path.Combine(Path.GetDirectoryName(typeof(ExportLayoutProxy).Assembly.Location), "ExportLayouts.exe");

        /// <summary>
        /// 各レイアウトを workDirPath に書き出し、DWG/DXF なら設定の版で結果パスへ保存する。JWW/SXF は変換ツールが要るため失敗とする。
        /// 取り消されたレイアウトは "cancelled" で失敗。
        /// </summary>
        public async Task<ExportResult> ExportLayoutsAsync(ExportLayoutConfig config, string workDirPath, CancellationToken token)
        {
            var result = new ExportResult();
            foreach (ExportConfigItem item in config.Items)
            {
                // After cancellation every remaining item still gets a "cancelled" entry, so the
                // result has one entry per item.
                if (token.IsCancellationRequested)
                {
                    result.AddResult(item.LayoutName, false, "cancelled");
                    continue;
                }
                // Only the file name of ResultPath is kept. Items whose result paths share a file
                // name use the same work file.
                string workPath = Path.Combine(workDirPath, Path.GetFileName(item.ResultPath));
                // The token only stops a run that has not started; a running exporter process
                // keeps going. If it is cancelled before the start, the await throws instead of
                // recording a result.
                string output = await Task.Run(() => Run(config.OriginalDataPath, item.LayoutName, workPath), token);
                string written = ReadOutputPath(output);
                // Success needs an "output: " line and an existing file at that path. Otherwise
                // the exporter's whole trimmed output becomes the message.
                if (string.IsNullOrEmpty(written) || !File.Exists(written))
                {
                    result.AddResult(item.LayoutName, false, output.Trim());
                }
                else if (config.RequiresConverter)
                {
                    result.AddResult(item.LayoutName, false, $"{config.Type.Name}: converter not available");
                }
                else
                {
                    SaveResult(written, item.ResultPath, config);
                    result.AddResult(item.LayoutName, true);
                }
            }
            return result;
        }

        /// <summary>
        /// 書き出した図面を設定の版で DWG または DXF として保存する
        /// </summary>
        private static void SaveResult(string workPath, string resultPath, ExportLayoutConfig config)
        {
            DwgVersion version = DrawingVersion.Get(config.DwgVersionName);
            // An empty database with no default drawing, because ReadDwgFile fills it.
            using (Database db = new Database(false, true))
            {
                db.ReadDwgFile(workPath, FileOpenMode.OpenForReadAndAllShare, false, "");
                if (config.Type.Equals(ExportDataType.DXF))
                {
                    // 16 is the number of decimal places written to the DXF.
                    db.DxfOut(resultPath, 16, version);
                }
                else
                {
                    db.SaveAs(resultPath, version);
                }
            }
        }

        private static string Run(string dwgPath, string layoutName, string outputPath)
        {
            // Each argument is wrapped in quotes so that paths with spaces stay one argument.
            var info = new ProcessStartInfo(ExporterPath, $"\"{dwgPath}\" \"{layoutName}\" \"{outputPath}\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                // Standard output is read to the end before WaitForExit. Otherwise a full pipe
                // buffer would block both processes.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// "output: パス" の行のパス。無いか空なら空文字。
        /// </summary>
        private static string ReadOutputPath(string output)
        {
            // Handles CRLF and LF. The first matching line wins, and the prefix must start the
            // line and match case-sensitively.
            foreach (string line in output.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                if (line.StartsWith("output: ", StringComparison.Ordinal))
                {
                    return line.Substring("output: ".Length).Trim();
                }
            }
            return string.Empty;
        }
    }
}
