/*
 * Starts the viewer only when it is launched with a parent process ID as its first argument. It
 * parses that ID and takes a named mutex built from it, so a second launch for the same parent
 * shows a notice and quits. It then checks that the process with that ID is named gcad and ends
 * the whole program when that process exits. MainWindow is created only after every check passes,
 * and OnExit disposes the mutex.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Threading;

namespace PdfViewer
{
    public partial class App : Application
    {
        private Mutex _mutex;

        /// <summary>
        /// Shutdown() does not leave this method, so each failure branch returns right after it to
        /// keep MainWindow from being created.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // 引数がない場合はアプリケーションを終了
            if (e.Args.Length == 0)
            {
                MessageBox.Show("このアプリケーションは、IJCADからのみ起動可能です。", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                Shutdown();
                return;
            }

            // 引数からIJCADのプロセスIDを取得
            if (!int.TryParse(e.Args[0], out int parentProcessId))
            {
                MessageBox.Show("引数が不正です。", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                Shutdown();
                return;
            }

            // Mutexの名前にプロセスIDを含める
            string mutexName = $@"Global\IJReader_{parentProcessId}";

            // 新しいMutexを作成
            _mutex = new Mutex(true, mutexName, out bool createdNew);

            // The Global\ prefix puts the name in the machine-wide namespace, so launches from
            // other sessions for the same parent ID collide too; with initiallyOwned true the
            // first instance holds the mutex for its lifetime.
            if (!createdNew)
            {
                MessageBox.Show("このアプリケーションは既に起動しています。", "エラー", MessageBoxButton.OK, MessageBoxImage.Information);
                Shutdown();
                return;
            }

            // GetProcessById throws when no process has that ID, and the catch turns that into a
            // message and a shutdown.
            try
            {
                // 指定されたプロセスIDのプロセスを取得
                Process parentProcess = Process.GetProcessById(parentProcessId);

                // プロセス名が「gcad」以外の場合はアプリケーションを終了
                if (parentProcess.ProcessName.ToLower() != "gcad")
                {
                    MessageBox.Show("許可されていないプロセスからの呼び出しです。", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
                    Shutdown();
                    return;
                }

                // 親プロセスの Exited イベントを購読
                parentProcess.EnableRaisingEvents = true;
                // Exited is raised only once EnableRaisingEvents is true, and the handler ends the
                // process directly with Environment.Exit; HasExited is checked after subscribing,
                // so a parent that ended before the handler was attached is still caught.
                parentProcess.Exited += (s, args) =>
                {
                    // アプリケーションを終了
                    Environment.Exit(0);
                };

                // プロセスが終了していたらアプリケーションを終了
                if (parentProcess.HasExited)
                {
                    Shutdown();
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("プロセスの確認に失敗しました: " + ex.Message);
                Shutdown();
                return;
            }

            // ここで MainWindow を表示
            var mainWindow = new MainWindow();
            mainWindow.Show();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            // Mutexを解放
            if (_mutex != null)
            {
                _mutex.Dispose();
            }
            base.OnExit(e);
        }
    }
}
