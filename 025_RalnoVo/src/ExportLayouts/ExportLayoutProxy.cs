using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalnoVo.Export;

namespace RalnoVo.ExportLayouts
{
    /// <summary>
    /// レイアウト変換プログラム(ExportLayouts.exe, 実行ファイルの隣)をレイアウトごとに起動し、その出力から結果をまとめる。
    /// </summary>
    public class ExportLayoutProxy
    {
        public static string ExporterPath => Path.Combine(Path.GetDirectoryName(typeof(ExportLayoutProxy).Assembly.Location), "ExportLayouts.exe");

        /// <summary>
        /// 各レイアウトを workDirPath に書き出し、設定の結果パスへ移す。取り消されたレイアウトは "cancelled" で失敗。
        /// </summary>
        public async Task<ExportResult> ExportLayoutsAsync(ExportLayoutConfig config, string workDirPath, CancellationToken token)
        {
            var result = new ExportResult();
            foreach (ExportConfigItem item in config.Items)
            {
                if (token.IsCancellationRequested)
                {
                    result.AddResult(item.LayoutName, false, "cancelled");
                    continue;
                }
                string workPath = Path.Combine(workDirPath, Path.GetFileName(item.ResultPath));
                string output = await Task.Run(() => Run(config.OriginalDataPath, item.LayoutName, workPath), token);
                string written = ReadOutputPath(output);
                if (!string.IsNullOrEmpty(written) && File.Exists(written))
                {
                    File.Copy(written, item.ResultPath, true);
                    result.AddResult(item.LayoutName, true);
                }
                else
                {
                    result.AddResult(item.LayoutName, false, output.Trim());
                }
            }
            return result;
        }

        private static string Run(string dwgPath, string layoutName, string outputPath)
        {
            var info = new ProcessStartInfo(ExporterPath, $"\"{dwgPath}\" \"{layoutName}\" \"{outputPath}\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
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
