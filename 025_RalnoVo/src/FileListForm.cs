/*
 * Keeps a grid of drawing and image files (the hidden FilePathColumn holds each full path,
 * mirrored in _files) and runs three kinds of long work from it: model batch conversion through
 * ModelExporter, layout batch conversion through LayoutExporter and ExportLayoutProxy, and a
 * single-file conversion before opening MainForm as a viewer. All three share the one _cts field,
 * which is created at the start of a run, cancelled by any cancel button and disposed and set to
 * null in a finally block. SetButtonsEnabled disables the grid and the start buttons while a run
 * is active, so only one operation runs at a time. The model and layout retry loops shrink the
 * caller's lists in place to the items that failed, and each pass reuses them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RalnoVo.Export;
using RalnoVo.ExportLayouts;

namespace RalnoVo {

	/// <summary>
	/// 図面ファイルリスト表示用のフォーム。
	/// </summary>
	public partial class FileListForm : Form {

		/// <summary>
		/// CancellationTokenSource
		/// </summary>
		private CancellationTokenSource _cts = null;

		/// <summary>
		/// 対象ファイル一覧。
		/// </summary>
		private FileList _files = new FileList();

		/// <summary>
		/// ビューワー表示用データのキャッシュ。
		/// </summary>
		private ConvertedDataCache _viewerCache = new ConvertedDataCache();

		/// <summary>
		/// ExportLayout用のパス一覧。
		/// </summary>
		private LayoutListCache _layoutCache = new LayoutListCache();

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		public FileListForm() {

			// フォーム項目初期化
			InitializeComponent();

			// 画面情報
			this.Text = Common.DisplayName;
			// Overrides the designer's title text with Common.DisplayName.
			this.Icon = Common.AppIcon;

			// 変換メッセージ初期化
			this.ConvertDataMessageLabel.Text = string.Empty;

			// ボタン初期化
			this.CancelOpenViewerButton.Visible = false;
			// Each cancel button sits at the same location as its start button in the designer, so
			// SetButtonsEnabled swaps them by toggling Visible; all of them start hidden and
			// disabled.
			this.CancelOpenViewerButton.Enabled = false;
			this.CancelExportModelButton.Visible = false;
			this.CancelExportModelButton.Enabled = false;
			this.CancelExportLayoutButton.Visible = false;
			this.CancelExportLayoutButton.Enabled = false;

			// 「×」ボタン列の見出しを太文字にする
			DataGridViewCellStyle headerStyle = this.DrawingFileList.Columns[this.RemoveFileColumn.Index].HeaderCell.Style;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			Font baseFont = this.RemoveFileColumn.DefaultCellStyle.Font;
			// The bold header font is derived from the column's default cell font set in the
			// designer, so the "×" header matches the cells' face and size.
			headerStyle.Font = new Font(baseFont, FontStyle.Bold);

			// 起動時に引数で渡されたファイルがない場合はリストだけの画面を表示
			string[] args = Environment.GetCommandLineArgs();
			// Element 0 of GetCommandLineArgs is the program itself, so files start at index 1;
			// for example, three args give a two-file segment starting at args[1].
			if (args.Length >= 2) {
				// 起動時にwindowsにファイルドラッグされた場合は読み込み
				this.AddFiles(new ArraySegment<string>(args, 1, args.Length - 1));
			}
		}
		#endregion コンストラクタ


		/// <summary>
		/// 「ファイルを開く」(「機能」メニューの「ファイルを開く」) クリック時の処理
		/// 各種図面及び画像(*.bmp,*.gif,*.jpg,*.png,*.tif,*.tiff,*.pdf)が開けます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenFileMenuItem_Click(object sender, EventArgs e) {

			// ファイルを開く
			this.OpenFiles();
		}

		/// <summary>
		/// 「閉じる」(「機能」メニューの「閉じる」) クリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CloseWindowMenuItem_Click(object sender, EventArgs e) {

			// アプリケーション終了
			Close();
		}

		/// <summary>
		/// 「モデル一括変換」ボタン クリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void ExportModelButton_Click(object sender, EventArgs e) {

			// 対象ファイル一覧作成
			List<string> list = new List<string>();
			// Paths come from the hidden FilePathColumn; rows whose file is missing or not
			// viewable are skipped silently.
			foreach (DataGridViewRow row in this.DrawingFileList.Rows) {
				string path = row.Cells[this.FilePathColumn.Index].Value as string;
				if (FileUtil.IsViewableFile(path, checkExistence: true)) {
					list.Add(path);
				}
			}

			// 対象ファイルがなければ実行しない
			if (list.Count < 1) {
				Common.ShowErrorMessage("変換できるファイルがありません。");
				return;
			}

			// 変換実行
			await TryExportModels(list);
		}

		/// <summary>
		/// 対象ファイルのモデル一括変換を実行します。
		/// </summary>
		/// <param name="filePaths">ファイルパス一覧。</param>
		private async Task TryExportModels(List<string> filePaths) {

			// Exceptions from configuring or from any retry pass are caught here, shown to the
			// user and written to the trace.
			try {
				if (filePaths == null || filePaths.Count < 1) {
					return;
				}

				// ModelExporterに対象ファイル一覧を渡して一括変換を実行する
				ModelExporter exporter = new ModelExporter();
				// The data type is decided from the first path only; a false result ends the run
				// without any message from this method.
				if (!exporter.GetDataType(filePaths[0])) {
					return;
				}
				if (!exporter.Configure(filePaths)) {
					return;
				}

				// These settings come from the first Configure call and are reused by the
				// four-argument Configure overload on every retry.
				string outputDirPath = exporter.OutputDirPath;
				string extension = exporter.TargetExtension;
				string version = exporter.TargetVersion;

				// 変換実行
				bool willReTry = await ExportModels(exporter, filePaths);

				// 変換失敗したファイルを再変換するかどうかの処理が追加
				while (willReTry) {

					// 変換対象データ型が変わる可能性があるため、新しいexporterを作成し、
					// 変換対象データ型を再決定する
					exporter = new ModelExporter();
					// The return value of Configure is not checked on retries.
					exporter.Configure(filePaths, extension, version, outputDirPath);

					// 変換実行
					willReTry = await ExportModels(exporter, filePaths, isRetry: true);
				}

			} catch (Exception ex) {
				Common.ShowErrorMessage(ex.Message);
				Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// 変換を実行します。
		/// </summary>
		/// <param name="exporter">ModelExporter</param>
		/// <param name="filePaths">ファイルパス一覧。</param>
		/// <param name="isRetry">変換の再実行かどうか。</param>
		private async Task<bool> ExportModels(ModelExporter exporter, List<string> filePaths, bool isRetry = false) {

			// Becomes true only when the user answers Yes to the retry prompt.
			bool willReTry = false;
			try {
				// メッセージ初期化
				this.InitializeMessage();

				// ボタン無効化
				this.DisableButtons(FileListConversionType.Model);

				// CancellationTokenSourceを作成し、exporterにトークンを渡す
				_cts = new CancellationTokenSource();

				// 変換実行
				bool result = await Task.Run(() => {
					// DoBatch runs on a thread-pool thread so the UI stays responsive and the
					// cancel button can still be clicked; the token comes from the _cts field.
					return exporter.DoBatch(_cts.Token);
				});

				// 変換成否判定
				if (result) {
					// Order of checks: full success, then partial success (or any outcome of a
					// retry), then cancellation, then failure; a first run where nothing succeeded
					// never offers a retry.
					if (exporter.AllSucceeded) {
						// 変換に成功したら「完了」
						Common.ShowInformationMessage("変換が完了しました。\r\n\r\n失敗:\r\n        なし");

					} else if (exporter.AnySucceeded | isRetry) {
						// 一部のファイル変換に失敗した場合は失敗リストを表示し再変換するか聞く
						// 再実行時も1件でも成功していれば再変換するか聞く
						IEnumerable<string> failed = exporter.FailedFiles;
						// Each failed path is indented by two spaces, one per line.
						string failedStr = string.Join("\r\n", failed.Select(o => "  " + o));
						if (Common.ShowYesNoMessage("変換が完了しました。\r\n\r\n失敗:\r\n" + failedStr + "\r\n\r\n失敗した図面の変換を再実行しますか?") == DialogResult.Yes) {
							willReTry = true;
							// 元一覧は失敗したファイル一覧にするので、失敗したファイル以外を元一覧から削除
							filePaths.RemoveAll(o => !failed.Any(f => f.IsEqualTo(o)));
						}
					} else if (_cts.IsCancellationRequested) {
						Common.ShowWarningMessage("変換を中断しました。");
					} else {
						Common.ShowErrorMessage("変換に失敗しました。");
					}

				} else if (_cts.IsCancellationRequested) {
					Common.ShowWarningMessage("変換を中断しました。");

				} else {
					// 変換に失敗したら「変換に失敗しました。」を表示
					Common.ShowErrorMessage("変換に失敗しました。");
				}

			} catch (Exception ex) {
				Common.ShowErrorMessage("変換に失敗しました。: " + ex.Message);
				willReTry = false;

			} finally {
				// Nulling _cts makes the cancel handlers do nothing once the run ends.
				if (_cts != null) {
					_cts.Dispose();
					_cts = null;
				}
				// ボタン有効化
				this.EnableButtons(FileListConversionType.Model);

				// メッセージ初期化
				this.ClearMessage();
			}

			return willReTry;
		}

		/// <summary>
		/// 「レイアウト一括変換」ボタン クリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void ExportLayoutButton_Click(object sender, EventArgs e) {

			// 対象ファイル一覧作成
			List<string> list = new List<string>();
			// Only DWG files count for layout export.
			foreach (DataGridViewRow row in this.DrawingFileList.Rows) {
				string path = row.Cells[this.FilePathColumn.Index].Value as string;
				if (FileUtil.IsDwgFile(path, checkExistence: true)) {
					list.Add(path);
				}
			}

			// 対象ファイルがなければ実行しない
			if (list.Count < 1) {
				Common.ShowErrorMessage("変換できるファイルがありません。");
				return;
			}

			// 設定ダイアログでのレイアウト一覧取得
			List<DwgFile> files = new List<DwgFile>();
			// The dialog gets its DWG files from _files rather than from list, which only serves
			// the emptiness check above; SelectedFiles is read whatever the dialog result, and if
			// it is empty TryExportLayouts returns at once.
			using (LayoutListForm form = new LayoutListForm(_files.FilePaths.Where(o => FileUtil.IsDwgFile(o, checkExistence: true)), _layoutCache)) {
				form.ShowDialog();
				files.AddRange(form.SelectedFiles);
			}

			// 変換実行
			await TryExportLayouts(files);
		}

		/// <summary>
		/// 対象ファイルのレイアウト一括変換を実行します。
		/// </summary>
		/// <param name="files">ファイル一覧。</param>
		private async Task TryExportLayouts(List<DwgFile> files) {

			try {
				if (files == null || files.Count < 1) {
					return;
				}

				// LayoutExporterに対象ファイル一覧を渡して変換設定を取得する
				LayoutExporter exporter = new LayoutExporter();
				// As with models, the data type is decided from the first file only.
				if (!exporter.GetDataType(files[0].FullPath)) {
					return;
				}
				// An empty config list ends the run silently.
				List<ExportLayoutConfig> configs = exporter.GetConfig(files);
				if (configs.Count < 1) {
					return;
				}

				string extension = exporter.TargetExtension;
				string version = exporter.TargetVersion;

				// 変換実行
				bool willReTry = await ExportLayouts(configs, files);

				// 変換失敗したファイルを再変換するかどうかの処理が追加
				while (willReTry) {

					// ExportLayouts removes fully succeeded files from configs and files in place,
					// so the loop stops once nothing remains to retry.
					if (configs.Count < 1) {
						return;
					}

					// 変換実行
					willReTry = await ExportLayouts(configs, files, isRetry: true);
				}

			} catch (Exception ex) {
				Common.ShowErrorMessage(ex.Message);
				Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
			}
		}

		/// <summary>
		/// 変換作業用ディレクトリ名を作成して返します。
		/// </summary>
		/// <param name="originalFilePath">変換対象ファイル名。</param>
		private string GetWorkDirectoryPath(string originalFilePath) {

			// The work folder is created beside the source file and named from the current time to
			// the millisecond; if that name exists, _1, _2 and so on are appended until an unused
			// name is found (for example T, then T_1, then T_2).
			string dirPath = Path.GetDirectoryName(originalFilePath);
			string dirName = DateTime.Now.ToString("yyyyMMddHHmmssfff");
			string workDirPath = Path.Combine(dirPath, dirName);
			int index = 0;
			while (Directory.Exists(workDirPath)) {
				index++;
				workDirPath = Path.Combine(dirPath, $"{dirName}_{index}");
			}

			// The folder is only named here; the caller creates it.
			return workDirPath;
		}

		/// <summary>
		/// 変換を実行します。
		/// </summary>
		/// <param name="configs">変換設定一覧。</param>
		/// <param name="files">ファイル一覧。</param>
		/// <param name="isRetry">変換の再実行かどうか。</param>
		private async Task<bool> ExportLayouts(List<ExportLayoutConfig> configs, List<DwgFile> files, bool isRetry = false) {

			// Stays false unless the user agrees to retry after a partial failure.
			bool willReTry = false;
			try {
				// CancellationTokenSourceを作成し、変換処理にトークンを渡す
				_cts = new CancellationTokenSource();

				// メッセージ初期化
				this.InitializeMessage();

				// ボタン無効化
				this.DisableButtons(FileListConversionType.Layout);

				// 同時実行数を1に制限
				SemaphoreSlim semaphore = new SemaphoreSlim(1);
				// すべての変換処理を実行するための全体のタスク
				List<Task> tasks = new List<Task>();
				// 処理結果リスト
				Dictionary<string, ExportResult> results = new Dictionary<string, ExportResult>();
				foreach (ExportLayoutConfig config in configs) {
					// A config with no matching file gets no task and no entry in results.
					DwgFile file = files.FirstOrDefault(o => o.FullPath.IsEqualTo(config.OriginalDataPath));
					if (file == null) {
						continue;
					}

					Task task = Task.Run(async () => {
						// 同時実行数を超えた場合は、セマフォが解放されるまで待機
						await semaphore.WaitAsync();
						try {
							// Calls the three-argument overload, which creates and cleans up its
							// own work folder.
							ExportResult result = await ExportLayouts(config, file, _cts.Token);
							results[file.FullPath] = result;
							return;
						} catch(Exception ex) {
							// After an exception, no result is stored for this file, so it is
							// missing from the summary and from the trimming below.
							Trace.WriteLine($"{file.FullPath}\r\n{ex.Message}\r\n{ex.StackTrace}");
						} finally {
							semaphore.Release();
						}
					});
					tasks.Add(task);
				}
				await Task.WhenAll(tasks);

				// Cancellation is checked first; on a first run, all-failed gives a plain error
				// with no retry offer. An empty results set counts as all-failed on a first run
				// but as all-succeeded on a retry, because All is true for an empty set; on a
				// retry, all-failed falls through to the retry prompt.
				if (_cts.IsCancellationRequested) {
					Common.ShowWarningMessage("変換を中断しました。");
					return willReTry;
				} else if (results.Values.All(o => o.Failed) && !isRetry) {
					Common.ShowErrorMessage("変換に失敗しました。");
					return willReTry;
				} else if (results.Values.All(o => o.SucceededAll)) {
					Common.ShowInformationMessage("変換が完了しました。\r\n\r\n失敗:\r\n        なし");
					return willReTry;
				}

				// 一部のファイル変換に失敗した場合は失敗リストを表示し再変換するか聞く
				StringBuilder failedInfo = new StringBuilder();
				// Only files that produced a result are inspected, so files that threw an
				// exception keep their config unchanged.
				foreach (string filePath in results.Keys) {
					ExportLayoutConfig config = configs.FirstOrDefault(o => o.OriginalDataPath.IsEqualTo(filePath));
					DwgFile file = files.FirstOrDefault(o => o.FullPath.IsEqualTo(filePath));
					if (config == null || file == null) {
						continue;
					}

					// フィルタから除外するレイアウトを取得(全レイアウトが変換対象になっているファイルは除外対象がない)
					List<string> filtered = results[filePath].FailedLayouts;
					if (filtered.Count < 1) {
						// Files with no failed layouts are dropped from the caller's lists so a
						// retry skips them.
						configs.RemoveAll(o => o.OriginalDataPath.IsEqualTo(filePath));
						files.RemoveAll(o => o.FullPath.IsEqualTo(filePath));

					} else {
						// ファイルに対するフィルタを作成し、変換失敗レイアウトの一覧を記録
						config.FilterLayouts(filtered);
						failedInfo.Append($"{Path.GetFileName(filePath)}\r\n");
						failedInfo.Append(string.Join("\r\n", filtered.Select(o => $"        {o}")));
						failedInfo.Append("\r\n");
					}
				}
				// If the user declines, the lists stay trimmed but the loop ends.
				if (Common.ShowYesNoMessage($"変換が完了しました。\r\n\r\n失敗:\r\n{failedInfo}\r\n失敗した図面、レイアウトの変換を再実行しますか?") == DialogResult.Yes) {
					willReTry = true;
				}

			} catch (Exception ex) {
				Common.ShowErrorMessage("変換に失敗しました。: " + ex.Message);
				willReTry = false;

			} finally {
				// ボタン有効化
				this.EnableButtons(FileListConversionType.Layout);

				// メッセージ初期化
				this.ClearMessage();

				// Disposal comes after the buttons are re-enabled and the message is cleared here,
				// unlike the model path; the result is the same.
				if (_cts != null) {
					_cts.Dispose();
					_cts = null;
				}
			}

			return willReTry;
		}

		/// <summary>
		/// fileのレイアウト一覧をパイプモードで一斉変換します。
		/// </summary>
		/// <returns>変換結果</returns>
		private async Task<ExportResult> ExportLayouts(ExportLayoutConfig config, DwgFile file, CancellationToken token) {

			// If an exception is thrown, this empty instance is what gets returned.
			ExportResult result = new ExportResult();

			// The path is computed before the try so the finally block can always clean it up.
			string workDirPath = this.GetWorkDirectoryPath(file.FullPath);

			try {
				// When already cancelled, every exportable layout is recorded as failed with the
				// reason "cancelled", and no folder is created.
				if (token.IsCancellationRequested) {
					foreach (DwgLayout layout in file.ExportableLayouts) {
						result.AddResult(layout.Name, false, "cancelled");
					}
					return result;
				}
				Directory.CreateDirectory(workDirPath);

				ExportLayoutProxy proxy = new ExportLayoutProxy();
				result = await proxy.ExportLayoutsAsync(config, workDirPath, token);

			} catch (Exception ex) {
				Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);

			} finally {
				// Runs on success, failure and cancellation, including the early-cancel path where
				// the folder was never created.
				FileUtil.CleanupDirectory(workDirPath);
			}

			return result;
		}

		/// <summary>
		/// DrawingFileListの行ダブルクリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void DrawingFileList_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {

			// Only a double-click on the name column opens the viewer; header or out-of-range
			// indexes are ignored.
			var dgv = sender as DataGridView;

			// 不正な行のクリックであれば何もしない
			if (e.RowIndex < 0 || dgv.RowCount <= e.RowIndex) {
				return;
			} else if (e.ColumnIndex < 0 || dgv.ColumnCount <= e.ColumnIndex) {
				return;
			}

			if (dgv.Columns[e.ColumnIndex].Equals(FileNameColumn)) {
				string path = dgv.Rows[e.RowIndex].Cells[FilePathColumn.Index].Value as string;
				// A missing file is removed from both the grid and _files so the two stay in step.
				if(!File.Exists(path)) {
					Common.ShowErrorMessage("選択されたファイルが見つかりませんでした。\r\nリストから削除します。");
					dgv.Rows.RemoveAt(e.RowIndex);
					_files.Remove(path);
					return;
				}
				await this.ShowViewer(path);
			}
		}

		/// <summary>
		/// ビューワー表示します。
		/// </summary>
		/// <param name="filePath">ファイルパス。</param>
		private async Task ShowViewer(string filePath) {

			string viewerFilePath = filePath;
			bool dataConverted = false;
			// Empty paths, missing files and DWG files skip conversion and go to the viewer with
			// the original path, so dataConverted stays false.
			if (filePath.IsNotEmpty() && File.Exists(filePath) && !FileUtil.IsDwgFile(filePath, checkExistence: true)) {
				// ビューワー表示用データの変換を行っていないか変換後のファイルが存在しない場合は変換する
				bool conversionNeeded = false;
				if (_viewerCache.Has(filePath)) {
					// A cached entry that reports IsUpdated is converted again; otherwise the
					// cached converted path is reused.
					if (_viewerCache.IsUpdated(filePath)) {
						conversionNeeded = true;

					} else {
						viewerFilePath = _viewerCache.Get(filePath);
						dataConverted = true;
					}

				} else {
					conversionNeeded = true;
				}
				if (conversionNeeded) {
					bool conversionSucceeded = false;
					try {
						// メッセージ初期化
						this.InitializeMessage();

						// ボタン無効化
						this.DisableButtons(FileListConversionType.Viewer);

						// CancellationTokenSourceを作成し、exporterにトークンを渡す
						_cts = new CancellationTokenSource();

						// ModelExporterに対象ファイルを渡して変換を実行する
						ModelExporter exporter = new ModelExporter();
						List<string> paths = new List<string>() { filePath };
						// The viewer conversion uses fixed settings (.dwg, ACAD2013) and writes
						// next to the source file.
						exporter.Configure(paths, ".dwg", "ACAD2013", Path.GetDirectoryName(filePath));

						// 変換実行
						bool result = await Task.Run(() => {
							return exporter.DoBatch(_cts.Token);
						});

						// 変換成否判定
						if (result) {
							if (exporter.AllSucceeded) {
								// 変換後ファイルの取得とそのファイルのキャッシュ
								string convertedFilePath = exporter.ConvertedDataPath(filePath);
								// If the converted file is missing, the viewer is still opened but
								// with an empty path.
								viewerFilePath = File.Exists(convertedFilePath) ? convertedFilePath : string.Empty;
								conversionSucceeded = true;
								dataConverted = true;
								// The cache entry is updated or added so the next open of the same
								// file can reuse it.
								if (_viewerCache.Has(filePath)) {
									_viewerCache.Update(filePath, convertedFilePath);
								} else {
									_viewerCache.Add(filePath, convertedFilePath);
								}

							} else if (_cts.IsCancellationRequested) {
								Common.ShowWarningMessage("ビューワー表示を中断しました。");

							} else {
								// 変換に失敗したらエラーを表示
								Common.ShowErrorMessage("ビューワー表示用のデータ変換に失敗しました。");
							}

						} else if (_cts.IsCancellationRequested) {
							Common.ShowWarningMessage("ビューワー表示を中断しました。");

						} else {
							Common.ShowErrorMessage("ビューワー表示用のデータ変換に失敗しました。");
						}

					} catch (Exception ex) {
						Common.ShowErrorMessage("ビューワー表示用のデータ変換に失敗しました。: " + ex.Message);

					} finally {
						if (_cts != null) {
							_cts.Dispose();
							_cts = null;
						}
						// ボタン有効化
						this.EnableButtons(FileListConversionType.Viewer);

						// メッセージ初期化
						this.ClearMessage();
					}

					// 変換に失敗している場合はビューワーの表示を行わない
					if (!conversionSucceeded) {
						// After a failure, an exception or a cancellation, the viewer is not
						// opened.
						return;
					}
				}
			}

			// The second argument tells MainForm whether the path is the original file rather than
			// converted data.
			using (MainForm form = new MainForm(viewerFilePath, !dataConverted, _viewerCache, _layoutCache)) {
				this.ResizeForm(form, this);
				// The list is hidden while the viewer is modal; afterwards the viewer's
				// ShowFileList decides whether the list comes back (taking the viewer's size and
				// any files it reports) or the form closes.
				Hide();
				form.ShowDialog(this);
				if (form.ShowFileList) {
					this.ResizeForm(this, form);
					Show();
					this.AddFiles(form.OriginalFiles);
				} else {
					Close();
				}
			}
		}

		/// <summary>
		/// ビューワー表示と一覧表示のフォームのサイズを調整する。
		/// </summary>
		/// <param name="target">サイズ調整したいフォーム。</param>
		/// <param name="source">サイズの基準にするフォーム。</param>
		private void ResizeForm(Form target, Form source) {
			// A maximized source only sets target to maximized; otherwise bounds are copied, and
			// the target's WindowState is not reset.
			if (source.WindowState == FormWindowState.Maximized) {
				target.WindowState = FormWindowState.Maximized;

			} else {
				target.Top = source.Top;
				target.Left = source.Left;
				target.Width = source.Width;
				target.Height = source.Height;
			}
		}

		/// <summary>
		/// DrawingFileListの行クリック時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DrawingFileList_CellClick(object sender, DataGridViewCellEventArgs e) {

			var dgv = sender as DataGridView;

			// 見出し行クリック時の処理
			if (e.RowIndex < 0 && e.ColumnIndex == RemoveFileColumn.Index) {
				if (dgv.RowCount < 1) {
					return;
				} else if (Common.ShowYesNoMessage("リストをクリアしますか?") == DialogResult.Yes) {
					dgv.Rows.Clear();
					_files.Clear();
				}
				return;
			}

			// 不正な行のクリックであれば何もしない
			if (e.RowIndex < 0 || dgv.RowCount <= e.RowIndex) {
				return;
			} else if (e.ColumnIndex < 0 || dgv.ColumnCount <= e.ColumnIndex) {
				return;
			}

			// 削除ボタンが押されたら行を削除
			if (dgv.Columns[e.ColumnIndex].Equals(RemoveFileColumn)) {
				// The path is read before RemoveAt, since the row is gone afterwards.
				string path = dgv.Rows[e.RowIndex].Cells[FilePathColumn.Index].Value as string;
				dgv.Rows.RemoveAt(e.RowIndex);
				_files.Remove(path);
			}
		}

		/// <summary>
		/// DrawingFileListのドラッグ操作の入力時の処理
		/// ファイルかつ、開くことのできるファイルのみOk。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DrawingFileList_DragEnter(object sender, DragEventArgs e) {

			bool accepted = false;

			// ファイルかどうか調べる
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				if (filePaths != null) {
					// The drag is accepted if any dropped path is viewable; DragDrop then adds
					// only the viewable ones.
					accepted = filePaths.Any(o => FileUtil.IsViewableFile(o, checkExistence: true));
				}
			}

			if (accepted) {
				e.Effect = DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// DrawingFileListへドラッグしたファイルをドロップした時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DrawingFileList_DragDrop(object sender, DragEventArgs e) {

			string[] filePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			if (filePaths == null) {
				return;
			}

			// リストにファイルパスを追加
			this.AddFiles(filePaths.Where(o => FileUtil.IsViewableFile(o, checkExistence: true)));
		}

		/// <summary>
		/// ファイルリストに追加する。
		/// </summary>
		/// <param name="files">追加するパスの一覧。</param>
		private void AddFiles(IEnumerable<string> files) {
			foreach (string path in files) {
				// A null item means _files did not take the path, and no row is added; the row
				// values follow the column order, with an empty value for the button column, which
				// shows its column text.
				FileListItem item = _files.Add(path);
				if (item != null) {
					this.DrawingFileList.Rows.Add(new object[] { item.FilePath, item.FileName, item.Size, item.Alert, string.Empty });
				}
			}
		}

		/// <summary>
		/// リスト上部に表示される「ヘルプ」の項目をクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void HelpMenu_Click(object sender, EventArgs e) { }

		/// <summary>
		/// 「バージョン情報」(「バージョン情報」内の「バージョン情報」)をクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VersionInfoMenuItem_Click(object sender, EventArgs e) {
			Common.ShowAppVersion();
		}

		/// <summary>
		/// 「ヘルプ」内のヘルプ項目をクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DAREHelpMenuItem_Click(object sender, EventArgs e) {
			Common.NavigateToHelp();
		}

		/// <summary>
		/// 「ビューワー表示中断」ボタンをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelOpenViewerButton_Click(object sender, EventArgs e) {
			// All three cancel handlers cancel the same shared _cts; it is null when nothing is
			// running.
			if (_cts != null) {
				_cts.Cancel();
			}
		}

		/// <summary>
		/// モデル一括変換の「一括変換中断」ボタンをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelExportModelButton_Click(object sender, EventArgs e) {
			if (_cts != null) {
				_cts.Cancel();
			}
		}

		/// <summary>
		/// レイアウト一括変換の「一括変換中断」ボタンをクリックしたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CancelExportLayoutButton_Click(object sender, EventArgs e) {
			if (_cts != null) {
				_cts.Cancel();
			}
		}

		/// <summary>
		/// フォーム上にあるボタンを無効化します。
		/// </summary>
		private void DisableButtons(FileListConversionType type) {
			this.SetButtonsEnabled(false, type);
		}

		/// <summary>
		/// フォーム上にあるボタンを有効化します。
		/// </summary>
		private void EnableButtons(FileListConversionType type) {
			this.SetButtonsEnabled(true, type);
		}

		/// <summary>
		/// フォーム上にあるボタンの活性非活性を制御します。
		/// </summary>
		private void SetButtonsEnabled(bool enabled, FileListConversionType type) {
			// Enabled flips for all start and cancel buttons together, but only the pair matching
			// type swaps Visible; for example, a Model run shows CancelExportModelButton, while
			// the other cancel buttons become enabled but stay hidden.
			this.DrawingFileList.Enabled = enabled;
			this.OpenFileButton.Enabled = enabled;
			this.OpenViewerButton.Enabled = enabled;
			this.CancelOpenViewerButton.Enabled = !enabled;
			if (type == FileListConversionType.Viewer) {
				this.OpenViewerButton.Visible = enabled;
				this.CancelOpenViewerButton.Visible = !enabled;
			}
			this.ExportModelButton.Enabled = enabled;
			this.CancelExportModelButton.Enabled = !enabled;
			if (type == FileListConversionType.Model) {
				this.ExportModelButton.Visible = enabled;
				this.CancelExportModelButton.Visible = !enabled;
			}
			this.ExportLayoutButton.Enabled = enabled;
			this.CancelExportLayoutButton.Enabled = !enabled;
			if (type == FileListConversionType.Layout) {
				this.ExportLayoutButton.Visible = enabled;
				this.CancelExportLayoutButton.Visible = !enabled;
			}
		}

		/// <summary>
		/// 左下の「ファイルを開く」ボタンを選択した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpenFileButton_Click(object sender, EventArgs e) {

			// 対象ファイルを開く
			OpenFiles();
		}

		/// <summary>
		/// ファイル選択ダイアログで選択されたファイルをリストに追加します。
		/// </summary>
		private void OpenFiles() {

			using (OpenFileDialog dlg = new OpenFileDialog()) {
				// 新規図面作成／ファイルを開くのダイアログと共通の設定
				dlg.Title = "開くファイルを選択";
				dlg.FileName = "";
				dlg.RestoreDirectory = true;
				// Paths chosen here go straight to AddFiles without the IsViewableFile check used
				// for drag and drop.
				dlg.Filter = "図面 (*.dwg, *.dxf, *.jww, *.sfc, *.p21)|*.dwg;*.dxf;*.jww;*.sfc;*.p21" +
							 "|画像 (*.bmp, *.gif, *.jpg, *.png, *.tif, *.tiff, *.pdf)|*.bmp;*.gif;*.jpg;*.png;*.tif;*.tiff;*.pdf";
				dlg.Multiselect = true;

				if (dlg.ShowDialog() == DialogResult.OK) {
					this.AddFiles(dlg.FileNames);
				}
			}
		}

		/// <summary>
		/// 左下の「ビューワーで開く」ボタンを選択した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void OpenViewerButton_Click(object sender, EventArgs e) {

			// With no selected row the path stays empty, and ShowViewer opens the viewer with no
			// file.
			string path = string.Empty;
			if (this.DrawingFileList.SelectedRows.Count > 0) {
				DataGridViewRow row = this.DrawingFileList.SelectedRows[0];
				path = row.Cells[FilePathColumn.Index].Value as string;
				if(path.IsNotEmpty() && !File.Exists(path)) {
					Common.ShowErrorMessage("選択されたファイルが見つかりませんでした。\r\nリストから削除します。");
					int idx = row.Index;
					this.DrawingFileList.Rows.RemoveAt(idx);
					_files.Remove(path);
					return;
				}
			}
			await this.ShowViewer(path);
		}

		/// <summary>
		/// ウィンドウが閉じられるときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileListForm_FormClosing(object sender, FormClosingEventArgs e) {

			// キャッシュのクリア
			_viewerCache.Clear();

			// 設定の保存
			IniFile iniFile = new IniFile(Common.IniFilePath);
			// Stores the checkbox as bool.ToString(), which Load compares against
			// false.ToString().
			iniFile.SetValue("IJConverter", "ShowFileList", this.ShowListCheckBox.Checked.ToString(), allowOverwrite: true);
			iniFile.WriteCache();
		}

		/// <summary>
		/// ウィンドウが表示されたときの処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileListForm_Load(object sender, EventArgs e) {
			// 設定の初期化
			IniFile iniFile = new IniFile(Common.IniFilePath);
			// A missing key yields an empty string, which keeps the list view at startup.
			string showFileList = iniFile.GetValue("IJConverter", "ShowFileList", string.Empty);

			// 固定にチェックを入れておく
			this.ShowListCheckBox.Checked = true;

			// 固定のチェックを外している場合はビューワー表示
			if (showFileList.IsEqualTo(false.ToString())) {
				this.ShowListCheckBox.Checked = false;
				// The viewer opens without a file; the return handling matches ShowViewer, but the
				// viewer is not resized to this form first.
				using (MainForm form = new MainForm(_viewerCache, _layoutCache)) {
					Hide();
					form.ShowDialog(this);
					if (form.ShowFileList) {
						this.ResizeForm(this, form);
						Show();
						this.AddFiles(form.OriginalFiles);
					} else {
						Close();
					}
				}
			}
		}

		/// <summary>
		/// 変換メッセージの初期化
		/// </summary>
		private void InitializeMessage() {
			this.ConvertDataMessageLabel.Visible = true;
			this.ConvertDataMessageLabel.Text = "変換中．";
			// The designer sets the timer interval to 1000 ms, so a dot is added each second.
			this.ConverterTimer.Enabled = true;
		}

		/// <summary>
		/// 変換メッセージの更新
		/// </summary>
		private void UpdateMessage() {
			// The text starts at 4 characters; after 5 ticks it reaches 9, which exceeds 8 and
			// resets, so one to five dots cycle.
			this.ConvertDataMessageLabel.Text += "．";
			if (this.ConvertDataMessageLabel.Text.Length > 8) {
				this.ConvertDataMessageLabel.Text = "変換中．";
			}
		}

		/// <summary>
		/// 変換メッセージのクリア
		/// </summary>
		private void ClearMessage() {
			// The timer stops first so a late tick cannot re-fill the cleared label.
			this.ConverterTimer.Enabled = false;
			this.ConvertDataMessageLabel.Text = string.Empty;
			this.ConvertDataMessageLabel.Visible = false;
		}

		/// <summary>
		/// 変換メッセージの更新
		/// </summary>
		private void ConverterTimer_Tick(object sender, EventArgs e) {
			// Invokeで実行することでInvalidOperationExceptionを回避
			if (InvokeRequired) {
				// A Windows Forms Timer raises Tick on the UI thread, so the direct branch is the
				// one normally taken.
				Invoke(new Action(this.UpdateMessage));

			} else {
				// UIスレッド上なのでそのまま更新
				this.UpdateMessage();
			}
		}

		/// <summary>
		/// 「設定」メニューをクリックしたときの処理
		/// </summary>
		/// <param name="sender">イベント元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void ConfigInfoMenuItem_Click(object sender, EventArgs e) {

			// DARE設定のフォームを開く
			Common.ShowConfigForm();
		}

	}
}
