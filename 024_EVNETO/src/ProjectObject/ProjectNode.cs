/*
 * Manages a project's root node and the folder on disk that holds its SQLite work DB and temporary
 * DB. DBPath is the only stored location: Folder is derived from it, and setting Folder rebuilds
 * DBPath from Name. CreateDirectory makes the folder and copies both template DBs into it. Save
 * stamps the DB version, saves the node and records Name → DBPath under the INI "ProjectList"
 * section. Load upgrades one table and takes DBPath from the tree manager. UpdateName closes the
 * DB, then renames the folder, then the work DB file, undoing the folder move if the file rename
 * fails, and only then rewrites the INI entry and the node table.
 */
#region Using Directives

using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using log4net;
using log4net.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows;
using static EVNETO.Common.EVNETOApp.ProjectDBDef;

#endregion Using Directives

namespace EVNETO.ProjectObject
{
    /// <summary>プロジェクトノードクラス。</summary>
    public class ProjectNode : BaseNode
    {
        #region フィールド

        /// <summary>コネクションのパス。</summary>
        public string DBPath = "";

        #region 定数
        /// <summary>Workデータベースのファイル名</summary>
        private const string fileTemplateDb = "EVNETO_{0}.sqlite3";

        /// <summary>TempProjectNameデータベースのファイル名</summary>
        public const string FileWorkDb = "EVNETO_work.sqlite3";

        /// <summary>Work2データベースのファイル名</summary>
        public const string FileTemporaryDb = "EVNETO_temp.sqlite3";
        #endregion

        #endregion フィールド

        #region 静的メソッド

        /// <summary>
        /// Builds the work DB file name from a project name. For example, "A1" gives
        /// "EVNETO_A1.sqlite3". Rename uses it so the file name follows the new folder name.
        /// </summary>
        public static string WorkDbName(string projectName) => String.Format(fileTemplateDb, projectName);

        /// <summary>
        /// Builds the template drawing path under the application folder and uses no instance
        /// state; for example, AppDir "C:\App" gives "C:\App\Template\DWG\Template.dwg".
        /// </summary>
        public string GetBaseDwgPath()
        {
            return Path.Combine( SystemManager.Instance.AppDir,"Template", "DWG", "Template.dwg");
        }

        #endregion 静的メソッド

        #region プロパティ

        /// <summary>プロジェクトファイルフォルダのパス</summary>
        public string Folder
        {
            get
            {
                try
                {
                    // For example, "D:\P\A1\EVNETO_A1.sqlite3" gives "D:\P\A1".
                    return Path.GetDirectoryName(DBPath);
                }
                catch (Exception ex)
                {
                    // Any exception from GetDirectoryName is logged rather than thrown, and the
                    // getter then falls back to "".
                    SystemManager.Instance.LOGGER.ErrorFormat("DBPathが不正、もしくは空。{0}", ex.Message);
                }
                return "";
            }
            // Setting the folder only rewrites DBPath, and the file name comes from Name at that
            // moment, so set Name first. For example, value "D:\P\A1" with Name "A1" gives
            // "D:\P\A1\EVNETO_A1.sqlite3".
            set => DBPath = Path.Combine(value, String.Format(fileTemplateDb, Name));
        }

        /// <summary>削除物フォルダのパス</summary>
        public string RemovedNodeFolder
        {
            get
            {
                // The removed-items folder sits inside the project folder, for example
                // "D:\P\A1\__removed__"; when Folder is "" this is just the relative name
                // "__removed__".
                return Path.Combine(Folder, "__removed__");
            }
        }
        #endregion プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ProjectNode() : base()
        {
            // Only the type is set here; Save throws if Id.Parent is anything but null, because a
            // project is always a root.
            Id = new NodeId() { Type = NodeId.NodeObjectType.Project };
        }

        #endregion コンストラクタ

        #region メソッド

        #region INodeのメソッド

        /// <summary>
        /// Deletes the whole project folder, then drops its INI entry, and returns false only when
        /// an IOException is thrown; other exception types pass to the caller.
        /// </summary>
        public override bool InternalDelete()
        {
            try
            {
                // Pooled SQLite connections can keep the DB files open, which would make the
                // folder delete fail, so the pools are emptied first.
                SQLiteConnection.ClearAllPools();
                Directory.Delete(Folder, true);
                // Runs only after the folder delete succeeds, so a failed delete leaves the INI
                // entry in place.
                InternalRemove();
            }
            catch (System.IO.IOException ex)
            {
                SystemManager.Instance.LOGGER.ErrorFormat("削除失敗。{0}", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes only the INI "ProjectList" entry keyed by Name; files on disk are untouched and
        /// the result is always true.
        /// </summary>
        public override bool InternalRemove()
        {
            SystemManager.Instance.LOGGER.InfoFormat("INIファイル：削除キー={0}", Name);
            var iniFile = new Common.Ini.UserIO();
            iniFile.DeleteKey("ProjectList", Name);
            return true;
        }

        /// <summary>
        /// 保存する。
        /// </summary>
        /// <param name="db">DBConnectionクラスのインスタンス。</param>
        public override void Save(DBConnection db)
        {
            //親はnullであること
            if (Id.Parent != null)
            {
                SystemManager.Instance.LOGGER.Error("プロジェクトに親の設定がある");
                throw new InvalidOperationException("プロジェクトには親を設定できません。");
            }
            // A project is always the first and only node at its level, so its order is fixed at
            // 0.
            Order = 0;
            // Runs before base.Save; UpdateVersion logs its own failures and never throws, so a
            // version problem does not stop the save.
            UpdateVersion(db);
            base.Save(db);

            //（主にINIファイルから）全プロジェクトを取得するために
            //プロジェクト名をキーにしてDB名をINIファイルに保存する
            SystemManager.Instance.LOGGER.DebugFormat("INIファイル：書き出し={0}", DBPath);
            // Written after base.Save, so if that throws, no INI entry is created; an existing key
            // for the same Name is given the current DBPath.
            var iniFile = new Common.Ini.UserIO();
            iniFile.SetValue("ProjectList", Name, DBPath);
        }

        /// <summary>
        /// 読み込む。
        /// </summary>
        /// <param name="db">DBConnectionクラスのインスタンス。</param>
        public override void Load(DBConnection db)
        {
            // base.Load must run first so that Id is filled in before GetWorkDBPath looks the path
            // up by it.
            base.Load(db);

            // Runs on every load; the column check makes it a no-op once the column exists.
            UpdateTable(db);
            ProjectTreeManager manager = SystemManager.Instance.ProjectTreeManager;
            // DBPath is taken from the tree manager, not from anything read out of the DB.
            DBPath = manager.GetWorkDBPath(this.Id);
        }

        /// <summary>
        /// テーブル定義を更新する
        /// </summary>
        /// <param name="conn"></param>
        private void UpdateTable(DBConnection conn) {
            //DWG_SenbanSymbol テーブルの定義変更　線番取得方法（WireNumerType）追加
            List<string> columnList = conn.GetFieldNames(TableNames.DWG_SenbanSymbol.ToString());
            // A null or empty column list, as when the table is missing, skips the upgrade
            // entirely.
            if (columnList != null && columnList.Any())
            {
                if (!columnList.Contains(DWG_SenbanSymbol.WireNumberType.ToString()))
                {
                    // SQLite fills the new TEXT column with NULL for existing rows.
                    string strSql = $"ALTER TABLE {TableNames.DWG_SenbanSymbol} ADD COLUMN {DWG_SenbanSymbol.WireNumberType} TEXT";
                    SystemManager.Instance.LOGGER.Info($"DWG_SenbanSymbolテーブルの行追加開始");
                    conn.Execute(strSql);
                    SystemManager.Instance.LOGGER.Info($"DWG_SenbanSymbolテーブルの行追加完了");
                }
            }
        }
        #endregion INodeのメソッド

        /// <summary>
        /// プロジェクトのフォルダを作成し、TempProjectNameデータベースをコピーする。
        /// </summary>
        /// <returns></returns>
        public bool CreateDirectory()
        {
            SystemManager.Instance.LOGGER.Info("Start");
            var iniFile = new Common.Ini.UserIO();
            // A non-empty INI value under this Name means the project is already registered; "" is
            // the default for a missing key.
            string name = iniFile.GetValue("ProjectList", Name, "");
            //プロジェクト名のチェック
            if (name.Length > 0)
            {
                SystemManager.Instance.LOGGER.FatalFormat("既にINIファイルに登録済み。{0}", name);
                return false;
            }

            // Folder comes from DBPath, so Folder and then Name must already be set before this is
            // called.
            if (Directory.Exists(Folder))
            {
                SystemManager.Instance.LOGGER.FatalFormat("既にフォルダが存在している。パス={0}", Folder);
                return false;
            }

            //プロジェクトのフォルダを作成し、TempProjectNameデータベースをコピーする
            SystemManager.Instance.LOGGER.DebugFormat("フォルダ作成。{0}", Folder);
            // From here on a failure returns false but leaves the new folder in place.
            Directory.CreateDirectory(Folder);

            //ワークDBのパスチェック
            if (!Directory.Exists(Path.GetDirectoryName(DBPath)))
            {
                // Folder is the directory of DBPath, so this re-checks the folder just created.
                SystemManager.Instance.LOGGER.FatalFormat("ワークDBのパスが不正。DBPath={0}", DBPath);
                return false;
            }

            // The method returns false here, so an existing work DB is never overwritten.
            if (File.Exists(DBPath))
            {
                SystemManager.Instance.LOGGER.Fatal("既にワークDBが存在している。ワークDBを削除する");
                return false;
            }

            ProjectTreeManager manager = SystemManager.Instance.ProjectTreeManager;
            // The work DB template is copied to DBPath, so it takes the project's file name; the
            // temporary DB keeps its fixed name beside it.
            string workFullPath = Path.Combine(manager.GetTemplateDir(), FileWorkDb);
            string temporaryFullPath = GetTemporaryDBPath();
            string temporaryDbRelativePath = Path.Combine(manager.GetTemplateDir(), FileTemporaryDb);

            //ワークDBテンプレートの存在チェック
            if (!File.Exists(temporaryDbRelativePath))
            {
                // Only the temporary template is checked here; a missing work template is thrown
                // by File.Copy as FileNotFoundException, an IOException, and is caught below.
                SystemManager.Instance.LOGGER.FatalFormat("テンポラリDBが存在しない。[{0}]", temporaryDbRelativePath);
                return false;
            }

            try
            {
                SystemManager.Instance.LOGGER.DebugFormat("コピー：ワークDB　[{0}] → [{1}]", workFullPath, DBPath);
                SystemManager.Instance.LOGGER.DebugFormat("コピー：テンポラリDB　[{0}] → [{1}]", temporaryDbRelativePath, temporaryFullPath);
                // Neither copy overwrites, and the work DB is copied first, so if the second copy
                // fails the first one stays on disk.
                File.Copy(workFullPath, DBPath);
                File.Copy(temporaryDbRelativePath, temporaryFullPath);
            }
            catch (IOException ex)
            {
                SystemManager.Instance.LOGGER.FatalFormat("IOの例外発生 {0}", ex.Message);
                //フォルダの削除は新規プロジェクト作成モードから抜けるときに行うので、ここでは消さない
                return false;
            }

            SystemManager.Instance.LOGGER.Info("End");
            return true;
        }

        /// <summary>
        /// The temporary DB always sits beside the given DB. For example, "D:\P\A1\EVNETO_A1.sqlite3"
        /// gives "D:\P\A1\EVNETO_temp.sqlite3".
        /// </summary>
        public static string GetTemporaryDBPath(string dbPath)
        {
            return Path.Combine(Path.GetDirectoryName(dbPath), FileTemporaryDb);
        }

        /// <summary>
        /// Uses the current DBPath, so the result changes when a rename updates it.
        /// </summary>
        public string GetTemporaryDBPath()
        {
            return GetTemporaryDBPath(DBPath);
        }
        /// <summary>
        /// プロジェクトフォルダに紐づくWork･Temporaryの名前とフォルダ名、
        /// iniに保存している「ProjectList」の情報を変更し、
        /// プロジェクト名を変更する。
        /// </summary>
        /// <param name="db"></param>
        /// <param name="newName"></param>
        public override void UpdateName(DBConnection db, string newName)
        {
            SystemManager.Instance.LOGGER.InfoFormat("名称の更新 [{0}] → [{1}]", Name, newName);
            // Renaming is refused while drawings under this project are open, since their files
            // are about to move.
            if (isOpened())
            {
                SystemManager.Instance.LOGGER.Error("プロジェクト配下に開いている図面があるため、更新できない");
                throw new InvalidOperationException(string.Format("{0}プロジェクト配下の図面を閉じてください。", Name));
            }
            // The passed-in connection is closed and the pools are emptied so that no open handle
            // blocks moving the folder; every failure path below reconnects it before throwing.
            db.Dispose();
            SQLiteConnection.ClearAllPools();

            //プロジェクトフォルダ名を変更
            string previousFolderPath = Path.GetDirectoryName(db.Path);
            // Paths are taken from db.Path, not from DBPath; for example,
            // "D:\P\Old\EVNETO_Old.sqlite3" gives folder "D:\P\Old", name "Old" and parent "D:\P".
            string previousFolderName = Path.GetFileName(previousFolderPath);
            string parentDirectoryPath = Path.GetDirectoryName(previousFolderPath);

            string nextFolderPath = Path.Combine(parentDirectoryPath, newName);
            // After the folder move, the work DB still has its old name at the new location, for
            // example "D:\P\New\EVNETO_Old.sqlite3".
            string movedWorkPath = Path.Combine(nextFolderPath, Path.GetFileName(db.Path));
            // The new file name comes from the new folder name. For example,
            // "D:\P\Old\EVNETO_Old.sqlite3" becomes "D:\P\New\EVNETO_New.sqlite3".
            string nextWorkPath = Path.Combine(nextFolderPath, WorkDbName(Path.GetFileName(nextFolderPath)));
            string nextFolderName = Path.GetFileName(nextFolderPath);

            try
            {
                // If the folder cannot be moved, nothing has changed on disk, so reconnecting to
                // the old path restores the previous state.
                Directory.Move(previousFolderPath, nextFolderPath);
            }
            catch (Exception ex)
            {
                db.Connect(db.Path, true);
                SystemManager.Instance.LOGGER.Error("プロジェクトフォルダが移動できない。ex.Message=" + ex.Message);
                throw new InvalidOperationException(string.Format("{0}プロジェクトフォルダが移動できません。\n例外：{1}", Name, ex.Message));
            }

            //ワークDBのファイル名を変更（失敗したらフォルダ名を元に戻す）
            try
            {
                File.Move(movedWorkPath, nextWorkPath);
            }
            catch (Exception ex)
            {
                // The folder move is undone before reconnecting, because db.Path still points into
                // the old folder.
                Directory.Move(nextFolderPath, previousFolderPath);
                db.Connect(db.Path, true);
                SystemManager.Instance.LOGGER.Error("プロジェクトフォルダが移動できない。ex.Message=" + ex.Message);
                throw new InvalidOperationException(string.Format("{0}プロジェクトフォルダが移動できません。\n例外：{1}", Name, ex.Message));
            }

            //ini名を変更
            SystemManager.Instance.LOGGER.InfoFormat("INIファイル：変更前キー={0}, 変更後キー={1}", previousFolderName, nextFolderName);
            var iniFile = new Common.Ini.UserIO();
            // Here the INI keys are folder names, while Save and InternalRemove key by Name, so
            // the two agree only when the folder carries the project name.
            iniFile.UpdateKeyValue("ProjectList", previousFolderName, nextFolderName, nextWorkPath);
            DBPath = nextWorkPath;
            
            // Reconnects at the new path so that the node table update below is written to the
            // renamed DB.
            db.Connect(nextWorkPath, true);
            //ノード管理テーブルを更新
            using (SQLiteTransaction transaction = db.Connection.BeginTransaction())
            {
                // If this throws, the transaction is disposed without Commit and rolled back, but
                // the folder and file renames and the INI change are already done.
                base.UpdateName(db, newName);
                transaction.Commit();
            }
        }

        public string GetFileFullPath(string relativePath)
        {
            // For example, "Dwg\a.dwg" gives "D:\P\A1\Dwg\a.dwg"; a rooted relativePath is
            // returned as it is by Path.Combine.
            return Path.Combine(Folder, relativePath);
        }

        protected override void InsertProjectTreeDb(DBConnection db)
        {
            // The project row always uses NodeId 1 in CONF_ProjectTree.
            Id.Id = 1;

            // ProjectTreeは更新されないので、DBにProject行がなければInsertする
            // ID=1に他の情報が入っている可能性があるのでチェックする
            var sourceSql = string.Format("SELECT NodeId FROM CONF_ProjectTree WHERE NodeId={0}", Id.Id);
            SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", sourceSql);
            // If a row with NodeId 1 already exists, it is updated in place instead of inserting a
            // second row with the same id.
            if (db.Execute(sourceSql).Rows.Count > 0)
            {
                UpdateProjectTreeDB(db);
                return;
            }
            base.InsertProjectTreeDb(db);
        }

        /// <summary>
        /// 作成済みのWorkDBのバージョン情報を更新する
        /// </summary>
        private void UpdateVersion(DBConnection db)
        {
            try
            {
                if (IsExsistVersionTable(db))
                {
                    // Only rows still holding '0' are stamped, so a DB that already carries a
                    // release version keeps it.
                    string updateSQL = string.Format("UPDATE CONF_Version SET ReleaseVersion='{0}' WHERE ReleaseVersion = '0'", SystemManager.GetReleaseVersion());
                    SystemManager.Instance.LOGGER.DebugFormat("SQL={0}", updateSQL);
                    db.Execute(updateSQL);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so Save goes on even when the version update
                // fails.
                SystemManager.Instance.LOGGER.Error("ワークDBバージョン番号更新失敗", ex);
            }
        }
        #endregion メソッド
    }
}
