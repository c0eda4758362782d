/*
 * Wraps one external converter executable. A constructor resolves the program and its command line
 * for an extension pair, and Start launches it without a window, waits about 300 seconds at most,
 * and reports success from a zero exit code. During each one-second wait that ends with the
 * program still running, a Processing status event is raised, which Converter forwards to its own
 * listeners. The cancellable Start also kills the program once the token is signalled.
 */
using System;
using System.IO;
using System.Diagnostics;
using RalnoVo.Properties;
using System.Threading;
using System.Windows.Forms;

namespace RalnoVo
{
    public class ConverterProcess
    {
        public event ConverterProcessEventHandler ConverterProcessStatusUpdated;

        public ConverterProcess(string orgExt, string cvtExt, params string[] args)
        {
            // A null definition means the extension pair is unsupported; the exception it raises
            // is caught and logged by Converter.BuildProcesses.
            var procDef = ConverterProcessDefinitionList.Get(orgExt, cvtExt);
            if (procDef == null)
            {
                throw new Exception(orgExt + "から" + cvtExt + "への変換はできません。");
            }

            // The executable must sit in the same folder as the application's own executable,
            // otherwise construction fails.
            this._processPath = Path.Combine(GetConverterDirectory(), procDef.ExecutableName);
            if (!File.Exists(this._processPath))
            {
                throw new Exception("変換プログラムがありません: " + this._processPath);
            }

            // args fill CommandFormat by position; a placeholder index beyond the supplied args
            // makes string.Format throw a FormatException.
            this._processArguments = string.Format(procDef.CommandFormat, args);
        }

        public ConverterProcess(string dwgFilePath)
        {
            // Uses the DWG-to-JWW program but not its CommandFormat, passing only /M and the
            // quoted DWG path.
            var procDef = ConverterProcessDefinitionList.Get("dwg", "jww");
            if (procDef == null)
            {
                throw new Exception("変換プログラムの情報取得に失敗しました。");
            }

            this._processPath = Path.Combine(GetConverterDirectory(), procDef.ExecutableName);
            if (!File.Exists(this._processPath))
            {
                throw new Exception("変換プログラムがありません: " + this._processPath);
            }

            this._processArguments = string.Format(@"/M ""{0}""", dwgFilePath);
        }

        #region Protected

        protected string GetConverterDirectory()
        {
            return Path.GetDirectoryName(Application.ExecutablePath);
        }

        #endregion

        #region Public

        /// <summary>
        /// プロセスの開始
        /// </summary>
        public bool Start()
        {
            var psi = new ProcessStartInfo();
            psi.FileName = this._processPath;
            psi.CreateNoWindow = true;
            psi.RedirectStandardError = false;
            psi.RedirectStandardInput = false;
            psi.RedirectStandardOutput = false;
            // With UseShellExecute false the file is started directly as a program, and with no
            // redirection its output is not captured.
            psi.UseShellExecute = false;
            psi.Arguments = this._processArguments;
            Trace.WriteLine(this._processPath + " " + this._processArguments);

            using (var proc = Process.Start(psi))
            {
                var id = proc.Id;
                var interval = 0;
                // 300 waits of up to 1000 ms each bound the run to roughly 300 seconds.
                while (interval< 300)
                {
                    proc.WaitForExit(1000);
                    if (proc.HasExited)
                    {
                        break;
                    }
                    interval++;
                    OnConverterProcessStatusUpdated(new ConverterEventArgs(ConverterStatus.Processing));
                }
                var success = false;
                if (proc.HasExited)
                {
                    Console.WriteLine(string.Format("{0} - {1}", Path.GetFileName(this._processPath), proc.ExitCode));
                    // Only exit code 0 counts as success; the code is also written to the console
                    // next to the program name.
                    success = (proc.ExitCode == 0);
                }
                else
                {
                    // Reaching here means the time limit passed without an exit, so the process is
                    // killed and false is returned.
                    proc.Kill();
                    // 300秒の処理時間が経過したら強制終了する
                }

                return success;
            }
        }

        /// <summary>
        /// プロセスの開始
        /// </summary>
        /// <param name="token">キャンセルトークン</param>
        public bool Start(CancellationToken token)
        {
            var psi = new ProcessStartInfo();
            psi.FileName = this._processPath;
            psi.CreateNoWindow = true;
            psi.RedirectStandardError = false;
            psi.RedirectStandardInput = false;
            psi.RedirectStandardOutput = false;
            psi.UseShellExecute = false;
            psi.Arguments = this._processArguments;
            Trace.WriteLine(this._processPath + " " + this._processArguments);

            using (var proc = Process.Start(psi))
            {
                var id = proc.Id;
                var interval = 0;

                while (interval < 300)
                {
                    proc.WaitForExit(1000);
                    if (proc.HasExited)
                    {
                        break;
                    }
                    interval++;
                    OnConverterProcessStatusUpdated(new ConverterEventArgs(ConverterStatus.Processing));
                    // Kill does not leave the loop by itself. The next WaitForExit sees the exit,
                    // the loop breaks, and the result comes from the exit code reported for the
                    // killed process.
                    if (token.IsCancellationRequested)
                    {
                        proc.Kill();
                    }
                }
                var success = false;
                if (proc.HasExited)
                {
                    Console.WriteLine(string.Format("{0} - {1}", Path.GetFileName(this._processPath), proc.ExitCode));
                    success = (proc.ExitCode == 0);
                }
                else
                {
                    proc.Kill();
                    // 300秒の処理時間が経過したら強制終了する
                }

                return success;
            }
        }

        #endregion Public

        protected virtual void OnConverterProcessStatusUpdated(ConverterEventArgs e)
        {
            ConverterProcessStatusUpdated?.Invoke(this, e);
        }

        #region Define

        public delegate void ConverterProcessEventHandler(object sender, ConverterEventArgs e);

        #endregion Define

        #region Member

        protected string _processPath;
        protected string _processArguments;

        #endregion Member
    }
}
