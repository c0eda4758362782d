using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Monitor.Util;
using System.Runtime.InteropServices;
using IxriTro;
using ThreadUtil = Monitor.Util.ThreadUtil;
using Win32API = Monitor.Util.Win32API;
using System.Reflection;
using DAREWatcherServer.Component;
using Monitor.DataModel;

namespace Monitor
{
	static class Program
	{
		public static bool IsRestart = false;

		/// <summary>
		/// インターネット接続のチェック
		/// </summary>
		[DllImport("wininet.dll")]
		private static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);
		// Win32 API の定義
		[DllImport("user32.dll")]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		[DllImport("User32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
		[DllImport("User32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, uint nCmdShow);
		[DllImport("User32.dll")]
		private static extern bool IsIconic(IntPtr Wnd);
		const uint SW_RESTORE = 9;

		/// <summary>
		/// アプリケーションのメイン エントリ ポイントです。
		/// </summary>
		[STAThread]
		public static void Main(string[] args) {
			// ログ
			SystemLog.WriteInfo("DARE Watcher strating.");

			// Stays null when startup stops before the mutex check. It is still passed to Release
			// in finally.
			Mutex instance = null;

			try {
				string mode = "";

				// コマンド引数
				if (args.Length > 0) {
					// 一番目の引数を制御モードとする。
					mode=args[0].ToLower();
				}

				Application.EnableVisualStyles();

				// ApplicationDataを作っておく。
				FileUtil.CreateDirectory(DirectoryPath.ApplicationData);
				FileUtil.CreateDirectory(DirectoryPath.MonitorLog);
				
				// 多重実行
				if (! MutexUtil.CanStartup(out instance, ProcessName.Monitor)) {
					// 起動中のプロセスを取得する。
					var existing = GetExistingProcess();

					// 起動中のプロセスが存在するか確認する。
					if (existing != null) {
						SystemLog.WriteInfo("DARE Watcher is already running.");

						// 設定画面を表示しているか
						var ptr = FindWindow(null, Const.WindowTitle);

						// 設定画面を開いていない場合
						if (ptr == IntPtr.Zero) {
							// ダイアログの表示指示ファイルを作成する。
							SystemLog.WriteDebug("DARE ウォッチャーの設定画面表示指示ファイルを作成します。");
							// A second start signals the running instance through this file. The
							// running instance's timer opens the settings window when it finds the
							// file.
							File.Create(FilePath.SettingWindowShow).Close();
						} else {
							SystemLog.WriteDebug("DARE ウォッチャーのダイアログを表示します。");
							// 最小化されていたら、元のサイズに戻す
							if (IsIconic(ptr))
								ShowWindowAsync(ptr, SW_RESTORE);

							// 起動しているアプリケーションを最前面に持ってくる 
							SetForegroundWindow(ptr);
						}
					}

					// 別プロセスが起動しているので終了する。
					return;
				}

				// プロダクトファイルを読み込む。
				string productPath = Path.Combine(Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location), "DAREProduct.dat");

				ProductFile productFile = new ProductFile(productPath, "<PRODUCT_KEY>");

				// WEBサーバーの情報を設定
				WebApi.ServerUrl = Properties.Settings.Default.BriteServerUrl;
				// These are empty when the product file is missing or cannot be decoded. Startup
				// continues without throwing.
				WebApi.DeveloperKey = productFile.DeveloperKey;
				WebApi.ApplicationId = productFile.ApplicationId;

				// サーバー起動
				ServerManeger.StartCommandServer();

				// 監視アプリケーションを読み込む。
				MonitorManager.Applications.UpdateApplications();

				// ウォッチドック：B-rite Runtimeを監視する。
				var timer = new Util.WatchdogTimer(1000, Watchdog);
				// The watchdog fires every 1000 ms.
				timer.Start();

				// 監視を開始する。
				new Monitor(mode);

				// =========================================================
				// メッセージ ループを開始します。
				// =========================================================
				Application.Run();
			} catch(Exception ex) {
				// ログ
				SystemLog.WriteError("Program Main() Exception:" + ex.Message);
			} finally {
				// 起動規制インスタンスを解放
				MutexUtil.Release(instance);

				// 再起動する。
				if (IsRestart) {
					// This runs after Application.Run returns. The mutex has already been
					// released, so the new process passes the single-instance check.
					Process.Start(Application.ExecutablePath);
					Environment.Exit(0);
				}
			}
		}

		/// <summary>
		/// A missing runtime service only sets IsQuit. That stops the monitor loop and the tasks,
		/// but not the message loop.
		/// </summary>
		public static void Watchdog() {
			// B-rite Runtime3が起動しているか？
			if(ProcessUtil.ExistService("BriteRuntime3") == false) {
				// ログ
				SystemLog.WriteWarning("Program Watchdog() Exception:B-rite Runtime is not running");

				// 監視アプリケーションを終了する。
				MonitorManager.IsQuit = true;
			}
		}

		/// <summary>
		/// 二重起動しているアプリケーションのプロセスを取得する。
		/// </summary>
		/// <returns>プロセス</returns>
		private static Process GetExistingProcess() {
			// プロセス
			Process current = Process.GetCurrentProcess();

			// プロセスを取得する。
			foreach (Process process in Process.GetProcessesByName(current.ProcessName)) {
				// 現在のプロセスは除く。
				if (process.Id == current.Id) {
					continue;
				}

				// 同一ファイルのパスを指しているもののみを対象とする。
				if (string.Compare(process.MainModule.FileName, current.MainModule.FileName, true) != 0) {
					// Only a process with the same name and the same executable path counts. The
					// path is compared case-insensitively.
					continue;
				}
				
				// プロセスを返す。
				return process;
			}

			return null;
		}
	}
}
