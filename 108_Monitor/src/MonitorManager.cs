using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using Monitor.Util;
using ThreadUtil = Monitor.Util.ThreadUtil;

namespace Monitor {
	/// <summary>
	/// Static state shared by the loop thread and one task per monitored application.
	/// </summary>
	public static class MonitorManager {
		/// <summary>
		/// 監視する利用アプリケーションリスト
		/// </summary>
		public static MonitoredApplications Applications { get; } = new MonitoredApplications();

		/// <summary>
		/// 監視ログ一覧
		/// </summary>
		public static MonitorLogs Logs { get; } = new MonitorLogs();

		/// <summary>
		/// 処理終了フラグ
		/// </summary>
		public static bool IsQuit = false;

		/// <summary>
		/// 監視ログID番号
		/// </summary>
		private static int _monitorIndex = 0;

		/// <summary>
		/// プロセスロックリスト
		/// </summary>
		public static List<string> LockProcessNames = new List<string>();

		/// <summary>
		/// 実行ファイルロックリスト
		/// </summary>
		public static List<string> LockExecutableFilePaths = new List<string>();

		/// <summary>
		/// 監視開始する
		/// </summary>
		public static void Start() {
			// スレッドプールの初期化
			ThreadUtil.SetThreadPool(50, 100);
		}

		/// <summary>
		/// ループ処理
		/// </summary>
		public static void Loop() {
			// Exceptions are swallowed so one bad pass does not end the loop. Only IsQuit ends it,
			// and the watchdog or application exit sets it. Each one-second pass starts a task for
			// any application not yet Monitored.
			while (true) {
				try {
					// 終了フラグが立っている場合
					if (MonitorManager.IsQuit) {
						// ループ終了
						break;
					}

					// 監視設定
					ReadMonitorSettings();

					// イベント処理
					DoEvents();

					// １秒待機する。
					Thread.Sleep(1000);
				} catch {
				}
			}
		}

		/// <summary>
		/// 監視設定ファイルの読み取り
		/// </summary>
		private static void ReadMonitorSettings() {

			// 設定されているアプリケーション
			foreach (var ma in MonitorManager.Applications.GetApplications()) {
				// 監視中の場合は除く。
				if (ma.Monitored == false) {
					// 監視中
					ma.Monitored = true;

					// 非同期で監視する。
					Task.Factory.StartNew(() =>
						MonitorTask(MonitorManager._monitorIndex++, ma)
					);
				}
			}
		}
		
		/// <summary>
		/// 監視アプリケーション
		/// </summary>
		/// <param name="monitoredApplicationId">監視アプリケーションID</param>
		/// <returns>監視アプリケーション</returns>
		public static MonitoredApplication FindByMonitoredApplication(string monitoredApplicationId) {
			// 監視するアプリケーションを検索する。
			foreach (var app in MonitorManager.Applications.GetApplications()) {
				// 検索
				if (app.ApplicationId == monitoredApplicationId) {
					return app;
				}
			}

			return null;
		}

		/// <summary>
		/// 1実行ファイル分の監視を行う
		/// </summary>
		/// <param name="id">監視ID</param>
		/// <param name="ma">監視アプリケーション</param>
		private static void MonitorTask(int id, MonitoredApplication ma) {
			// そのアプリケーションのプロセス監視処理を行う
			try {
				// 監視開始フラグ
				var isMonitoringStart = false;

				// 起動したときのタイマー
				var dt = DateTime.Now;

				// 実行中であれば繰り返す
				while (true) {
					// 終了フラグがたっているか、監視アプリケーションが削除されている場合
					if (MonitorManager.IsQuit
						|| FileUtil.ExistsFile(ma.GetFilePath()) == false) {
						// 終了
						break;
					}

					// 監視ファイルパス
					var foundExecutableFilePath = ma.ExecutableFilePath;
					// ローカルに実行ファイルを作成している場合。
					if (!ma.LocalExecutableFilePath.IsEmpty()) {
						// When a local copy of the executable is set, the process check matches
						// that path instead of the configured one.
						foundExecutableFilePath = ma.LocalExecutableFilePath;
					}

					// 実行されているか確認する。
					if (ProcessUtil.Exist(ma.ProcessName, foundExecutableFilePath)) {
						// 前回の通知からの経過時間
						var diff = (DateTime.Now - dt).TotalMilliseconds;

						// 開始しているかチェック
						if (isMonitoringStart == false) {
							// 監視開始操作を行う。
							Logs.StartMonitoring(ma);

							// 開始フラグをオン
							isMonitoringStart = true;

							// 起動時間をリセット
							dt = DateTime.Now;

							// 開始ログ
							SystemLog.WriteInfo("Start monitoring. Name:" + ma.ApplicationName
								+ ", Grade:" + ma.Grade + ", Id:" + ma.ApplicationId);
						} else {
							// 30分ごとに通知する。
							if (diff > 1800000) {
								// WEBに実行中のログを送信する。
								Logs.UpdateMonitoring(ma.ApplicationId);

								// ログ
								SystemLog.WriteDebug("monitoring. Name:" + ma.ApplicationName
									+ ", Grade:" + ma.Grade + ", Id:" + ma.ApplicationId);

								// 起動時間をリセット
								dt = DateTime.Now;
							}
						}
					} else {
						// 開始フラグがたっている場合
						if (isMonitoringStart) {
							// 監視終了を行う。
							Logs.EndMonitoring(ma.ApplicationId);

							// 開始フラグをオフ
							isMonitoringStart = false;

							// 終了ログ
							SystemLog.WriteInfo("Finished monitoring. Name:" + ma.ApplicationName
								+ ", Grade:" + ma.Grade + ", Id:" + ma.ApplicationId);
						}

						// タイマーはリセット
						dt = DateTime.Now;
					}


					// イベント処理
					DoEvents();

					// 指定時間分処理を止める。
					Thread.Sleep(Const.Interval);
				}
			} catch(Exception ex) {
				// ログ出力
				SystemLog.WriteError("MonitorManager MonitorTask() Exception:" + ex.Message);
			}
		}

		/// <summary>
		/// 強制的に保留しているイベント処理を取得させる。
		/// </summary>
		private static void DoEvents() {
			// A nested dispatcher frame is pushed, and a Background-priority callback is queued to
			// end it. Everything queued above Background on this thread's dispatcher runs first.
			var frame = new DispatcherFrame();
			DispatcherOperationCallback cb = new DispatcherOperationCallback(ExitFrames);
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, cb, frame);
			Dispatcher.PushFrame(frame);
		}

		/// <summary>
		/// Clearing Continue makes PushFrame return.
		/// </summary>
		private static object ExitFrames(object obj) {
			((DispatcherFrame)obj).Continue = false;
			return null;
		}
	}
}
