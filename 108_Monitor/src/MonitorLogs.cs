using Monitor.Util;
using System;
using System.Collections.Generic;
using System.IO;
using ThreadUtil = Monitor.Util.ThreadUtil;

namespace Monitor {
	/// <summary>
	/// 監視ログ一覧クラス
	/// </summary>
	public class MonitorLogs {
		/// <summary>
		/// 執行期間中のログリストが変化した時にセットされる。
		/// </summary>
		public bool IsLogsStatusChanged { get; set; }
		/// <summary>
		/// 監視ログリスト
		/// </summary>
		private List<MonitorLog> _items;
		/// <summary>
		/// 監視中か？
		/// </summary>
		private bool _isMonitaring;

		/// <summary>
		/// 排他制御用オブジェクト
		/// </summary>
		private object lockObj = new object();

		/// <summary>
		/// 監視ログクラスのインスタンスを生成します。
		/// </summary>
		public MonitorLogs() {
			// ログリスト
			this._items = new List<MonitorLog>();

			// 監視ログを開く
			var finds = FileUtil.FindFile(DirectoryPath.MonitorLog, "*.xml", false);

			// On startup every saved log is reloaded. A file whose name differs from its FileId is
			// deleted, not loaded, so the list holds at most one entry per file id.
			foreach (var fileName in finds) {
				var item = MonitorLog.Open(fileName);
				if(item != null) {
					// ファイル名と監視ログファイルIDが違う場合は
					// 監視ログファイル名が不正なのでファイルを削除する
					if(! Path.GetFileNameWithoutExtension(fileName).Equals(item.FileId)) {
						// A failed delete is ignored. The file stays on disk and is rejected again
						// on the next start.
						try {
							File.Delete(fileName);
						} catch {
							// 何かできるわけでもないので例外は無視する
						}

						// 後続処理を回避
						continue;
					}

					// 起動時は監視終了中とする
					item.Exit     = true;

					// Ｗｅｂに保存中だった場合は未保存状態にする
					if (item.Completed == false) {
						// A log not yet Completed is flagged pending so a later send pass retries
						// it. It is already marked exited, so it never matches a running
						// application again.
						item.Pending = true;
					}

					// 更新
					item.Save();

					// リストに追加
					this._items.Add(item);
				}
			}
		}

		/// <summary>
		/// 監視ログIDに該当する監視ログが存在するか
		/// </summary>
		/// <param name="monitoredApplicationId"></param>
		/// <returns>true：存在　false：存在しない</returns>
		public bool IsUseMonitoredApplication(string monitoredApplicationId) {
			// Only logs not yet exited count. An exited log still waiting to be sent does not
			// block a new period for the same application.
			lock (lockObj) {
				foreach (var item in this._items) {
					if (item.ApplicationId == monitoredApplicationId && item.Exit == false) {
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// 検索する。
		/// </summary>
		/// <param name="monitoredApplicationId">監視ログID</param>
		/// <returns>合致した監視ログを返す。</returns>
		public MonitorLog FindByMonitoredApplicationLog(string monitoredApplicationId) {
			lock (lockObj) {
				foreach (var item in this._items) {
					if (item.ApplicationId == monitoredApplicationId && item.Exit == false) {
						return item;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// 監視操作：開始
		/// </summary>
		/// <param name="ma"></param>
		/// <returns></returns>
		public bool StartMonitoring(MonitoredApplication ma) {
			// 検索
			var item = this.FindByMonitoredApplicationLog(ma.ApplicationId);

			// 発見したか
			if (item != null) {
				// 発見した
				return false;
			}

			// 排他制御
			lock (lockObj) {
				// マスタ内容から監視ログを作成する。
				item                     = new MonitorLog();
				// Start and end are both set to now, so a log saved before its first update has
				// zero length.
				item.FileId              = MonitorLog.GetFileId();
				item.ApplicationId       = ma.ApplicationId;
				item.ApplicationName     = ma.ApplicationName;
				item.Grade               = ma.Grade;
				item.MonitorStartAt      = DateTime.Now;
				item.MonitorEndAt        = DateTime.Now;
				item.Pending             = true;
				item.Exit                = false;
				
				// リストに追加
				this._items.Add(item);

				// ファイルにセーブ
				item.Save();

				// 執行期間中の監視アイテムが変化したことを設定
				this.IsLogsStatusChanged = true;

				// UnitTestの場合はここまで
				if (Const.IsTest == false) {
					// 監視中にコメントする。
					this.RegisterLog(item);
				}
			}

			// 終了
			return true;
		}

		/// <summary>
		/// WEBに実行中を通知する。
		/// </summary>
		/// <param name="monitoredApplicationId">監視ログID</param>
		/// <returns>監視ログIDに一致する監視ログが存在すればtrue、存在しなければfalseを返す。</returns>
		public bool UpdateMonitoring(string monitoredApplicationId) {
			// 検索
			var item = this.FindByMonitoredApplicationLog(monitoredApplicationId);

			// 発見したか
			if (item == null) {
				// 発見できない
				return false;
			}

			// 排他制御
			lock (lockObj) {
				// 完了していないログのみ更新する。
				if (item.Completed == false) {
					// Only the end time moves. Pending makes the next RegisterLogs pass send it.
					item.MonitorEndAt = DateTime.Now;
					item.Pending = true;
					item.Save();
				}
			}

			// 終了
			return true;
		}

		/// <summary>
		/// 監視操作：終了
		/// </summary>
		/// <param name="monitoredApplicationId">監視ログID</param>
		/// <returns>true:成功 false:失敗</returns>
		public bool EndMonitoring(string monitoredApplicationId) {
			// 検索
			var item = this.FindByMonitoredApplicationLog(monitoredApplicationId);

			// 発見したか
			if (item == null) {
				// 発見できない
				return false;
			}

			// 排他制御
			lock (lockObj) {
				// 完了していないログのみ更新する。
				if (item.Completed == false) {
					// Exit is set before RegisterLog, so a successful send marks the log Completed
					// and it can be removed below in the same call.
					item.MonitorEndAt = DateTime.Now;
					item.Pending      = true;
					item.Exit         = true;
					item.Save();

					// 執行期間中の監視アイテムが変化したことを設定
					this.IsLogsStatusChanged = true;

					if (Const.IsTest == false) {
						// 監視終了したのでコメントする。
						this.RegisterLog(item);

						if (item.Completed) {
							// The list entry is dropped only when Remove returns true. Otherwise
							// it stays, and RegisterLogs or RemoveLogs retries it.
							if (item.Remove()) {
								// コメント済みなので、終了したアイテムはリストから削除する。
								this._items.Remove(item);
							}
						}
					}
				}
			}

			// 終了
			return true;
		}

		/// <summary>
		/// 監視ウォッチャーアプリケーション終了
		/// </summary>
		/// <returns>true:成功 false:失敗</returns>
		public bool ExitApplication() {
			// 排他制御
			lock (lockObj) {
				// 全てのログアイテムを終了する。
				foreach (var item in this._items) {
					// Nothing is sent here. Logs closed at exit are saved as pending and picked up
					// again by the constructor on the next start.
					if (item.Exit == false) {
						item.MonitorEndAt = DateTime.Now;
						item.Pending      = true;
						item.Exit         = true;
						item.Save();
					}
				}

				// 完了しているアイテムを削除する。
				foreach (var item in this._items) {
					// Completed logs are removed from disk only. The list itself is left as it is.
					if (item.Completed) {
						// 完了したものを削除
						item.Remove();
					}
				}
			}

			// 終了
			return true;
		}

		// ログを記録する。
		public bool RegisterLog(MonitorLog item) {
			// コメント済みでなければログを申請する。
			lock (lockObj) {
				// 監視中でない場合は送信せずに送信済みとする
				if (this._isMonitaring == false) {
					// lockObj may already be held when this is called from StartMonitoring or
					// RegisterLogs. C# lock is re-entrant on the same thread. With _isMonitaring
					// false nothing goes to the web: the log is treated as sent, and an exited log
					// becomes Completed.
					item.Registered = true;
					item.Pending    = false;

					// 終了しているかチェック
					if (item.Exit) {
						item.Completed = true;
					}

					// セーブする
					item.Save();

					// 終了
					return true;
				}

				// 未送信の場合
				if (item.Pending) {
					// WEBに送信済みの場合
					if (item.Registered) {
						// 終了日時を送信する
						if (WatcherClient.ClientCommand.SendLog(
							new WatcherClient.PatchUsageLogRequest {
								ServerUrl = Properties.Settings.Default.MonitoringServerUrl,
								UsageLogid = item.MonitorLogId,
								Body = new WatcherClient.PatchUsageLogRequestBody {
									EndAt = WatcherClient.ClientCommand.DateTimeToStr(item.MonitorEndAt.Value)
								}
							}).StatusCode == 0) {
							// WEB送信済みに更新
							item.Pending = false;
						}
					}

					// WEBに送信していない場合
					if (item.Registered == false) {
						// 名称
						string title;
						// Grade is appended after a space when set, so name "A" with grade "Pro"
						// gives "A Pro".
						if (string.IsNullOrEmpty(item.Grade)) {
							title = item.ApplicationName;
						} else {
							title = item.ApplicationName + " " + item.Grade;
						}

						// 会員の名称
						// サインインしていない場合もログは記録する
						var getClient = WatcherClient.ClientCommand.GetClient(IxriTro.WebApi.ServerUrl);
						// Both stay null when no client is returned, and the usage log is then
						// posted without an actor.
						string actorid   = getClient?.FirebaseUserId;
						string actorname = getClient?.UserName;

						// コメント
						var response = WatcherClient.ClientCommand.SendLog(
							new WatcherClient.PostUsageLogRequest {
								ServerUrl = Properties.Settings.Default.MonitoringServerUrl,
								Body = new WatcherClient.PostUsageLogRequestBody {
									WatcherType = "", // 送信不要
									ActionType = "post",
									ActorKey   = actorid,
									ActorName  = actorname,
									subjectKey = item.ApplicationId,
									SubjectName = title,
									StartAt = WatcherClient.ClientCommand.DateTimeToStr(item.MonitorStartAt),
								}
							}
						);

						// 成功した場合はWEB送信済みに更新
						if (response.StatusCode == 0) {
							// The returned id is kept so later end times go out as a PATCH against
							// the same usage log.
							item.MonitorLogId = response.UsageLogid;
							item.Registered   = true;
							item.Pending      = false;
						}
					}

					// 終了していて送信済みのものは完了にする。
					if (item.Exit && item.Pending == false) {
						// A log is Completed only once it has exited and nothing is left to send.
						// Only Completed logs are deleted.
						item.Completed = true;
					}

					// セーブする。
					item.Save();
				}
			}

			// 終了
			return true;
		}

		/// <summary>
		/// 保留ログを送信する。
		/// </summary>
		/// <returns></returns>
		public bool RegisterLogs() {
			// WEBに通信できなければ終了する。
			if (! IxriTro.WebApi.Ping()) {
				// WEBに通信できないので終了する。
				return false;
			}

			// 排他制御
			lock (lockObj) {
				// 全てのログ
				foreach (var item in this._items) {
					// ログを送信
					this.RegisterLog(item);
				}

				// UnitTestの場合はここまで
				if (Const.IsTest == false) {
					// 全てのログ
					for (int i = this._items.Count - 1; i >= 0; i--) {
						// Walking backwards keeps the remaining indices valid while RemoveAt
						// shifts later items down.
						if (this._items[i].Completed) {
							// 終了したものを削除
							if (this._items[i].Remove()) {
								// コメント済みなので、終了したアイテムはリストから削除する。
								this._items.RemoveAt(i);
							}
						}
					}
				}
			}

			// 終了
			return true;
		}

		/// <summary>
		/// 完了ログを削除する。
		/// </summary>
		public void RemoveLogs() {
			// 排他制御
			lock (lockObj) {
				// 全てのログ
				for(int i = this._items.Count - 1; i >= 0; i--) {
					// Same backward walk as RegisterLogs, but nothing is sent.
					if (this._items[i].Completed) {
						// 終了したものを削除
						if (this._items[i].Remove()) {
							// コメント済みなので、終了したアイテムはリストから削除する。
							this._items.RemoveAt(i);
						}
					}
				}
			}
		}
	}
}
