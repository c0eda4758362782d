/*
 * Starts the viewer only when it is launched with the numeric process ID of a running process
 * named gcad. It holds a global mutex for that ID, so each host process gets at most one instance.
 * Once the host is confirmed, it hooks the host's exit to end this process and copies the bundled
 * DataCache folder into the user's application-data folder. It then activates the Teigha runtime
 * and runs the file-list form inside a Teigha services scope.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Teigha.Runtime;
using Teigha.DatabaseServices;
using System.Diagnostics;

namespace RalnoVo
{
    static class Program
    {
        /// <summary>
        /// エントリポイント
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // プロセスID以外で起動されている場合は起動できないとする
            if (args.Length == 0)
            {
                MessageBox.Show("このアプリケーションは、IJCADからのみ起動可能です。", "エラー");
                return;
            }
            // A first argument that is not an integer ends the program silently, without a
            // message.
            if (!int.TryParse(args[0], out int ijcadID)) return;

            // ミューテックスを作成してプロセス間の排他制御を行う
            string mutexname = $"Global\\IJConverter_{ijcadID}";
            bool isCreatedNew;
            // Passing true requests ownership at creation; isCreatedNew comes back false when a
            // mutex with this name already exists, which means an instance for the same host ID is
            // already running.
            using (var mutex = new Mutex(true, mutexname, out isCreatedNew))
            {
                if (!isCreatedNew)
                {
                    MessageBox.Show("このアプリケーションは既に起動しています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    try
                    {
                        // プロセスID指定されたプロセスはgcadであることを確認しておく
                        var proc = Process.GetProcessById(ijcadID);
                        if (proc.ProcessName.ToLower() != "gcad")
                        {
                            MessageBox.Show("許可されていないプロセスからの呼び出しです。", "エラー");
                            return;
                        }

                        // EnableRaisingEvents must be true for Exited to fire. The handler calls
                        // Environment.Exit, so the viewer ends when the host ends, even while the
                        // form's message loop is running.
                        proc.EnableRaisingEvents = true;
                        proc.Exited += (sender, e) =>
                        {
                            Environment.Exit(0);
                        };
                        // This check runs after the handler is attached, so a host that exited
                        // before then is still caught here.
                        if (proc.HasExited)
                            return;
                    }
                    catch (ArgumentException)
                    {
                        // GetProcessById throws ArgumentException when no process has this ID, and
                        // that case quits without a message.
                        return;
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show("プロセスの確認に失敗しました: " + ex.Message);
                        return;
                    }

                    try
                    {
                        // データキャッシュディレクトリをコピーする
                        var dir = Path.GetDirectoryName(Application.ExecutablePath);
                        var src = Path.Combine(dir, "DataCache");
                        var dest = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Common.AppName);
                        // The destination is the per-user application-data folder joined with
                        // Common.AppName.
                        FileUtil.CopyDirectory(src, dest, false);

                        //製品版用
                        var appkey = "YOUR_APP_KEY";
                        var myActivationCode = "YOUR_ACTIVATION_CODE";
                        // Activation runs before the Services object is created below.
                        Teigha.Runtime.Services.odActivate(appkey, myActivationCode);

                        // Application.Run blocks until the form closes, so the runtime services
                        // stay alive for the whole UI session and are disposed after it.
                        using (new Teigha.Runtime.Services())
                        {
                            // The host application services are installed before the font lookup
                            // and before any form or database work starts.
                            HostApplicationServices.Current = new HostAppSvc();
                            // The path returned by FindFile is not used here.
                            HostApplicationServices.Current.FindFile("txt.shx", null, FindFileHint.CompiledShapeFile);
                            Application.EnableVisualStyles();
                            Application.SetCompatibleTextRenderingDefault(false);
                            Application.Run(new FileListForm());
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Any failure in copying, activation or the UI only goes to the trace
                        // listeners; the user sees no message and Main returns.
                        Trace.WriteLine(e.Message + "\r\n" + e.StackTrace);
                    }
                }
            }
        }
    }
}
