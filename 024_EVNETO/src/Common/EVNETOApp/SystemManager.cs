/*
 * Keeps one lazily created, app-wide object that holds the logger, the database paths, the project
 * tree manager and the context menu. Callers get it through Instance and must call Initialize
 * before the path properties are filled. Initialize registers the SQLite factory and builds the
 * tree manager and context menu. It unpacks the configuration archive when the profile folder is
 * missing, then reads the database paths from ProfileIO and records whether any are missing in
 * OpenConfigSystem. Dispose releases the tree manager and the master database connection;
 * GetReleaseVersion is independent of this state.
 */
using EVNETO.Common.Interaction;
using EVNETO.Common.Ini;
using EVNETO.Common.SQLite;
using EVNETO.ProjectObject;

using log4net;
using log4net.Config;
using log4net.Repository;

using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.Common.EVNETOApp
{
	public sealed class SystemManager : IDisposable
	{
		#region ============================== [ 変数 ]
		private bool _isDisposed;

		/// <summary>
		/// Created on the first read of Instance, and the same object is returned afterwards.
		/// </summary>
		private static SystemManager _instance;
		/// <summary>
		/// Initialize sets this to true before the profile check, and UnRegistInitialize clears it
		/// again.
		/// </summary>
		public bool Authorize = false;
		#endregion

		#region ============================== [ プロパティ ]
		public ExtendContextMenu ContextMenu { get; private set; }
		public DBConnection MasterDB { get; set; }
		public string MasterDBPath { get; set; }
		public string CatalogDBPath { get; set; }
		public string ManagerDBPath { get; set; }
		public string SpecDBPath { get; set; }
		public bool IsRegenerateTables { get; set; }

		/// <summary>
		/// Static, so replacing it through the LOGGER setter affects every later read; Initialize's
		/// catch and UnRegistInitialize both swap in NullLogger this way.
		/// </summary>
		private static ILog _logger;
		public ILog LOGGER
		{
			get
			{
				if (_logger == null)
				{
                    // On first use, log4net.Config in the Property folder configures the
                    // repository of the executing assembly if that file exists, otherwise
                    // BasicConfigurator is used. Configuration errors are swallowed, so a logger
                    // is still returned below even when setup failed.
                    try
                    {
                        ILoggerRepository myRepository = log4net.LogManager.GetRepository(Assembly.GetExecutingAssembly());
                        var cfgFile = Path.Combine(AppConstants.Paths.Property, "log4net.Config");
                        if (File.Exists(cfgFile))
                            XmlConfigurator.Configure(myRepository, new FileInfo(cfgFile));
                        else
                            BasicConfigurator.Configure(myRepository);
                    }
                    catch (Exception)
                    {
                    }
                    
                    _logger = log4net.LogManager.GetLogger(Assembly.GetExecutingAssembly(), typeof(SystemManager));
				}
				return _logger;
			}
			set
			{
				_logger = value;
			}
		}

		public static SystemManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new SystemManager();
				}
				return _instance;
			}
		}

		public ProjectTreeManager ProjectTreeManager { get; private set; }

		/// <summary>
		/// True when at least one of the master, catalog or spec databases is missing; it stays
		/// false if Initialize throws before the final assignment.
		/// </summary>
		public bool OpenConfigSystem { get; private set; }

		#endregion

		#region ============================== [ コンストラクタ ]
		public string AppDir = "";
		/// <summary>
		/// The constructor is private so instances come only from Instance; AppDir later locates
		/// EVNETOConfig.dll.
		/// </summary>
		private SystemManager()
		{
			AppDir = AppContext.BaseDirectory;
		}
		/// <summary>
		/// The finalizer passes false, so it only marks the object disposed and does not touch the
		/// managed members.
		/// </summary>
		~SystemManager()
		{
			Dispose(false);
		}
		#endregion

		/// <summary>
		/// Logs before releasing anything; if nothing was logged yet, this read of LOGGER is what
		/// configures log4net.
		/// </summary>
		public void Dispose()
		{
			LOGGER.Info("システム 終了");
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The flag makes a second Dispose call do nothing.
			if (!_isDisposed)
			{
				if (disposing)
				{
					if (ProjectTreeManager != null) ProjectTreeManager.Dispose();
					if (MasterDB != null) MasterDB.Dispose();
				}

				_isDisposed = true;
			}
		}

		public void Initialize()
		{
			try
			{
				LOGGER.Info("--- EVNETO System Initializing ---");

                try
                {
                    // SQLiteの登録の表記誤りがあると、インストールフォルダへSQLite.Interop.DLLを生成するが、
					// ソレが出来ずに例外する場合がある…
                    EVNETO.Polyfill.FrameworkCompat.RegisterFactory("System.Data.SQLite", typeof(System.Data.SQLite.SQLiteFactory));
                }
                catch
                {
                    
                }

				#region 各ロード
				// If construction throws, ProjectTreeManager stays null and initialization goes
				// on; Dispose checks for null before using it.
				try
				{
					// プロジェクトツリーの読み込みと初期化
					ProjectTreeManager = new ProjectTreeManager();
				}
				catch (Exception ex)
				{
                    string errorMessage = "ProjectTreeManager生成でエラー！\n" + ex.ToString();
				}


				// コンテキストメニューの生成
				ContextMenu = new ExtendContextMenu();
				#endregion


				// Config読書
				ProfileIO ini = new ProfileIO();

				// Configフォルダがなければ展開する
				Authorize = true;
				// EVNETOConfig.dll is opened as a zip archive and unpacked into AppData, overwriting
				// existing files. ProfileIO is then built again so the paths come from the
				// unpacked profile.
				if (!Directory.Exists(AppConstants.Paths.Profile))
				{
					string dllPath = Path.Combine(AppDir, "EVNETOConfig.dll");
					if (File.Exists(dllPath))
					{
						EVNETO.Polyfill.FrameworkCompat.ExtractToDirectory(dllPath, AppConstants.Paths.AppData, true);
						System.Threading.Thread.Sleep(500);
						ini = new ProfileIO();
					}
					else
					{
                        // This throw goes to the outer catch, which replaces the logger with
                        // NullLogger and shows a message box, so the database paths stay unset.
                        throw new Exception(string.Format("インストール先に以下のファイルがありません。\n{0}\nIJCAD Electrical を再インストールしてください。", dllPath));
					}
				}
				LOGGER.Info("■■■■■■■■■");
                LOGGER.Info("システム 起動");
                LOGGER.Info("■■■■■■■■■");


                // 各データベースがあるかチェック
                bool recFoundDB = false;
				// Collects the names of the missing databases, joined by "と". For example, with
				// master and spec missing it becomes the master name, then "と", then the spec
				// name, and later "がありません。" is appended.
				string recerror = string.Empty;

				// The configured path is stored even when the file does not exist, so later code
				// still sees the profile value.
				MasterDBPath = ini.pathItem.MasterDB;
				bool hasMasterDBPath = File.Exists(MasterDBPath);
				if(!hasMasterDBPath)
				{
					recFoundDB = true;
					recerror += "マスターデータベース";
				}

				CatalogDBPath = ini.pathItem.CatalogDB;
				bool hasCatalogDBPath = File.Exists(CatalogDBPath);
				if (!hasCatalogDBPath)
				{
					recFoundDB = true;
					if (!recerror.Equals(string.Empty)) recerror += "と";
					recerror += "カタログデータベース";
				}

				SpecDBPath = ini.pathItem.SpecDB;
				bool hasSpecDBPath = File.Exists(SpecDBPath);
				if(!hasSpecDBPath)
                {
                    recFoundDB = true;
                    if (!recerror.Equals(string.Empty)) recerror += "と";
                    recerror += "スペックホルダーデータベース";
                }

				// 無かったらシステム設定を開いた時の各処理に任せる
				if(recFoundDB)
				{
                    LOGGER.Info($"hasMasterDBPath  : {hasMasterDBPath} = {MasterDBPath}");
                    LOGGER.Info($"hasCatalogDBPath : {hasCatalogDBPath} =  {CatalogDBPath}");
                    LOGGER.Info($"hasSpecDBPath    : {hasSpecDBPath} = SpecDBPath = {SpecDBPath}");

					recerror += "がありません。";
					// Missing databases are only reported; Initialize continues, and the flag set
					// below lets the system settings deal with them.
					Message.ErrorFormat(recerror + "\nシステム設定で指定してください。");
				}

                // 管理データベース
                ManagerDBPath = Path.Combine(AppConstants.Paths.AppData, "EVNETO_Manager.sqlite3");
				if(!File.Exists(ManagerDBPath))
				{
					Message.ErrorFormat("管理データベースがありません。\nIJCAD Electrical を再インストールしてください。\n{0}"
										, ManagerDBPath);
				}


				// システム設定で使用するフラグ
				this.OpenConfigSystem = recFoundDB;
			}
			catch (Exception ex)
			{
				LOGGER = NullLogger.GetInstance();
				MessageBox.Show("初期化に失敗しました。\n" + ex.Message);
			}
		}

		public void UnRegistInitialize()
		{
			LOGGER = NullLogger.GetInstance();
			Authorize = false;
		}

		public static string GetReleaseVersion()
		{
			var versionData = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);

			var numbers = versionData.FileVersion.Split('.');
			string retval = "";

			foreach (var item in numbers)
			{
				retval += item.PadLeft(2, '0');
			}

			return retval;
		}
	}
}
