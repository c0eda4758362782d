using DAREWatcherServer.Component;
using Monitor.Properties;
using Monitor.Util;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using ThreadUtil = Monitor.Util.ThreadUtil;
using Win32API = Monitor.Util.Win32API;

namespace Monitor
{
	/// <summary>
	/// 監視アプリケーション
	/// </summary>
	class Monitor : Form
	{
		// Win32 API の定義
		[DllImport("user32.dll")]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
		[DllImport("User32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
		[DllImport("User32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, uint nCmdShow);
		[DllImport("User32.dll")]
		private static extern bool IsIconic(IntPtr Wnd);
		const uint SW_RESTORE = 9;

		/// <summary>
		/// タスクトレイの通知アイコン及びコンテキストメニュー
		/// </summary>
		static NotifyIcon icon = new NotifyIcon();
		/// <summary>
		/// Win32 WM_CLOSE message id.
		/// </summary>
		static uint WM_CLOSE = 0x10;

		/// <summary>
		/// 監視ウィンドウの位置。
		/// </summary>
		private const double MonitorWindowPositionDefault = -9999;
		/// <summary>
		/// -9999 means no position has been saved yet. The first window uses its own placement, and
		/// later ones reopen where the last one closed.
		/// </summary>
		private static double MonitorWindowLeft = MonitorWindowPositionDefault;
		private static double MonitorWindowTop = MonitorWindowPositionDefault;

		private Thread threadStartMonitor;

		/// <summary>
		/// Created only for its side effects: the tray menu, the monitor thread and the one-second
		/// timer. Main never shows this form.
		/// </summary>
		public Monitor(string mode)
		{
			// アプリケーションの終了イベントハンドラを登録
			Application.ApplicationExit += OnApplicationExit;
			// タスクバーボタンを表示しないように指定
			this.ShowInTaskbar = false;

			// タスクトレイのコンテキストメニュー構築
			this.InitTasktrayContextMenu();

			// 監視スレッド開始
			this.threadStartMonitor = new Thread(this.StartMonitor);
			this.threadStartMonitor.SetApartmentState(ApartmentState.STA);
			// MonitorManager.Loop runs on this thread, off the message loop, until IsQuit is set.
			this.threadStartMonitor.Start();

			// タイマー設定
			System.Windows.Forms.Timer tm = new System.Windows.Forms.Timer
			{
				Interval = 1000 // ミリ秒
			};
			// タイマイベント登録
			tm.Tick += TmOnTick;
			// タイマー開始
			tm.Start();

			// 場合によって設定画面を開く。
			if (mode == "setting")
			{
				// ダイアログの表示指示ファイルを作成する。
				File.Create(FilePath.SettingWindowShow).Close();
			}
		}

		/// <summary>
		/// ダイアログ表示メニュー
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void MenuDialog_Click(object sender, EventArgs e)
		{
			// Window表示を依頼
			var st = FindWindow(null, Const.WindowTitle);

			// 設定画面を開いていない場合
			if (st == IntPtr.Zero)
			{
				// ダイアログの表示指示ファイルを作成する。
				File.Create(FilePath.SettingWindowShow).Close();
			}
			else
			{
				// 最小化されていたら、元のサイズに戻す
				if (IsIconic(st))
					ShowWindowAsync(st, SW_RESTORE);

				// 起動しているアプリケーションを最前面に持ってくる 
				SetForegroundWindow(st);
			}
		}

		/// <summary>
		/// サービスの再起動メニュー
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void MenuRestartService_Click(object sender, EventArgs e) {
			// 再起動する。
			SystemLog.WriteDebug("DARE ウォッチャーを再起動します。");

			// Main starts a new process once Application.Run returns with this set.
			Program.IsRestart = true;

			// 終了する。
			Application.Exit();
		}

		/// <summary>
		/// 終了メニュー
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">e</param>
		private void MenuClose_Click(object sender, EventArgs e)
		{
			// Application.Exit raises ApplicationExit, whose handler stops monitoring and closes
			// open logs.
			Application.Exit();
		}

		/// <summary>
		/// 監視する。
		/// </summary>
		private void StartMonitor()
		{
			// ログ
			SystemLog.WriteDebug("アプリケーションの監視を開始します。");

			// 監視を開始する。
			MonitorManager.Start();

			// アプリケーションを監視
			MonitorManager.Loop();

			// ロックしているプロセスを解放する
			if (MonitorManager.LockProcessNames.Count > 0)
			{
				// LockProcessNames and LockExecutableFilePaths are paired by index, so both lists
				// must have the same length.
				for (int i = 0; i < MonitorManager.LockProcessNames.Count; i++)
				{
					ProcessUtil.Resume(MonitorManager.LockProcessNames[i], MonitorManager.LockExecutableFilePaths[i]);
				}
			}

			// ログ
			SystemLog.WriteDebug("アプリケーションの監視を終了します。");
		}

		/// <summary>
		/// 通知アイコンの初期化
		/// </summary>
		private void InitTasktrayContextMenu() {
			// アイコン関連のイベントハンドラ
			icon.Icon = Resources.dare_watcher;
			// With IconInTray false, its default, the icon is hidden and this menu is not
			// reachable from the tray.
			icon.Visible = Settings.Default.IconInTray;
			icon.Text = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute))).Title;

			ContextMenuStrip cms = new ContextMenuStrip();

			// 設定
			ToolStripMenuItem menuDialog = new ToolStripMenuItem();
			menuDialog.Text = "ダイアログの表示";
			menuDialog.Click += new EventHandler(this.MenuDialog_Click);
			cms.Items.Add(menuDialog);

			cms.Items.Add(new ToolStripSeparator());

			// サービスの再起動
			ToolStripMenuItem menuRestartService = new ToolStripMenuItem();
			menuRestartService.Text = "サービスの再起動";
			menuRestartService.Click += new EventHandler(this.MenuRestartService_Click);
			cms.Items.Add(menuRestartService);

			cms.Items.Add(new ToolStripSeparator());

			// 終了
			ToolStripMenuItem menuClose = new ToolStripMenuItem();
			menuClose.Text = "終了";
			menuClose.Click += new EventHandler(this.MenuClose_Click);
			cms.Items.Add(menuClose);

			icon.ContextMenuStrip = cms;
		}

		/// <summary>
		/// アプリケーション終了時の処理
		/// </summary>
		private void OnApplicationExit(object sender, EventArgs e)
		{
			// 監視アプリケーションの終了処理
			MonitorManager.IsQuit = true;

			// 通知アイコンの破棄
			Monitor.icon.Dispose();

			// 開始ログを終了しておく。
			MonitorManager.Logs.ExitApplication();

			// WebApi サーバーの終了処理
			ServerManeger.QuitServer();

			// ログ
			SystemLog.WriteInfo("DARE Watcher ended.");

			// 設定画面を閉じておく。
			SendMessage(FindWindow(null, Const.WindowTitle), WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
		}

		/// <summary>
		/// タイマー処理
		/// </summary>
		/// <param name="sender">ObjectSender</param>
		/// <param name="e">EventArgs</param>
		private void TmOnTick(object sender, EventArgs e)
		{
			// 監視画面を出さないような設定した場合は除く。
			if (Settings.Default.ShowDLG == false)
			{
				// With ShowDLG false, its default, the request file is never consumed and the
				// settings window never opens.
				return;
			}

			// 設定画面を開くファイルが存在するか？
			if (File.Exists(FilePath.SettingWindowShow)
				&& MonitorManager.IsQuit == false)
			{
				// 設定画面を開くファイルを削除する。
				File.Delete(FilePath.SettingWindowShow);

				// 設定画面を開く。
				ShowMonitorWindow();
			}
		}

		/// <summary>
		/// Kept out of TmOnTick so that the WPF window types are loaded only when the window is
		/// opened (a runtime without WPF, such as Mono, can still run the timer).
		/// </summary>
		private static void ShowMonitorWindow()
		{
			{
				var window = new MonitorWindow();

				// ウィンドウ位置が指定されていた場合
				if (MonitorWindowLeft != MonitorWindowPositionDefault
					|| MonitorWindowTop != MonitorWindowPositionDefault) {
					// Manual is forced so the saved Left and Top are used whatever the window
					// declares.
					window.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
					window.Left = MonitorWindowLeft;
					window.Top = MonitorWindowTop;
				}

				// ウィンドウを表示して制御する。
				window.ShowDialog();

				// ウィンドウの位置を保存しておく。
				MonitorWindowLeft = window.Left;
				// ShowDialog blocks until the window closes. The request file is then deleted
				// again, discarding requests made while the window was open.
				MonitorWindowTop = window.Top;

				// 設定画面を開くファイルを削除する。
				File.Delete(FilePath.SettingWindowShow);
			}
		}
	}
}
