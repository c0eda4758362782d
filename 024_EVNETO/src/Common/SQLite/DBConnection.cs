/*
 * Wraps one System.Data.SQLite connection to an existing database file, with an optional
 * transaction that Execute and ExecuteNonExcp join while it is open. Connect builds the connection
 * string (WAL journal, normal synchronous, pooling as requested) and opens the connection.
 * Disconnect disposes any transaction, clears the pool and closes. Dispose runs Disconnect once,
 * while the finalizer only marks the object disposed. Callers run SQL text built by SQLCreater
 * through the Execute methods and group writes with BeginTransaction followed by CommitTransaction
 * or RollbackTransaction.
 */
using EVNETO.Common.EVNETOApp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace EVNETO.Common.SQLite
{
    public class DBConnection : IDisposable
    {
        /// <summary>
        /// 文字列入プロパティ
        /// </summary>
        public string Path { get; private set; }

        /// <summary>
        /// SQLite接続オブジェクト
        /// </summary>
        public SQLiteConnection Connection = null;

        /// <summary>
        /// Set only by BeginTransaction and cleared by commit, rollback or Disconnect; while it is
        /// non-null, Execute and ExecuteNonExcp attach it to their commands.
        /// </summary>
        private SQLiteTransaction Transaction = null;

        /// <summary>
        /// 破棄済み状態を表します。
        /// </summary>
        private bool Disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBConnection()
        {
        }

        /// <summary>
        /// コンストラクタ(個別)
        /// </summary>
        /// <param name="DBPath">接続先パス</param>
        public DBConnection(string DBPath, bool pooling = true)
        {
            Connect(DBPath, pooling);
            Path = DBPath;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DBConnection()
        {
            Dispose(false);
        }

        /// <summary>
        /// リソースを破棄する
        /// </summary>
        public void Dispose()
        {
            SystemManager.Instance.LOGGER.InfoFormat("Dispose[{0}]", this.Path);

            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose releases the connection; the finalizer path (disposing false)
        /// leaves managed objects alone and only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.Disposed)
            {
                if (disposing)
                {
                    this.Disconnect();
                }

                this.Disposed = true;
            }
        }

        /// <summary>
        /// 指定したパスのDBに接続する
        /// </summary>
        public void Connect(string DBPath, bool pooling = true)
        {
            // Clearing the flag lets a disposed instance be connected again and later disposed
            // again.
            this.Disposed = false;
            if (!File.Exists(DBPath))
            {
                SystemManager.Instance.LOGGER.ErrorFormat("ファイルが見つからない。{0}", DBPath);
                throw new FileNotFoundException(DBPath);
            }

            // This local shadows the Path property, and only the connection string uses its
            // altered value.
            string Path = DBPath;
            // When a connection object already exists, the new DBPath only updates Path, and the
            // existing connection is reopened with its original string.
            if (this.Connection == null)
            {
                // A UNC path gets two more leading backslashes, so \\server\share\a.db goes into
                // the connection string with four.
                if (Path.Substring(0, 2) == "\\\\")
                {
                    Path = "\\\\" + DBPath;
                }
                // bool.ToString gives "True" or "False" for the Pooling setting.
                string p = pooling.ToString();

                string ConnectionString = $"Data Source={Path};version=3;Pooling={p};Max Pool Size=5;synchronous=Normal;journal mode=Wal;";
                SystemManager.Instance.LOGGER.Info("DBの接続開始");
                this.Connection = new SQLiteConnection(ConnectionString);
                SystemManager.Instance.LOGGER.Info("DBの接続完了");
                this.Connection.DefaultTimeout = 30;
                this.Connection.BusyTimeout = 30;
            }

            this.Path = DBPath;
            try
            {
                SystemManager.Instance.LOGGER.Info("DBのオープン開始");
                this.Connection.Open();
                SystemManager.Instance.LOGGER.Info("DBのオープン完了");
            }
            catch(Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
            }

            SystemManager.Instance.LOGGER.Debug("DB接続：SQLite3");
        }

        /// <summary>
        /// データベースから切断する
        /// </summary>
        public void Disconnect()
        {
            // The transaction is disposed without a commit before the connection is closed.
            if (this.Transaction != null)
            {
                this.Transaction.Dispose();
                this.Transaction = null;
            }
            if (this.Connection     != null)
            {
                // 物理ファイルにバックアップをとる前に、すべての接続をクローズする
                // なので、接続をPoolに一度戻してからクローズを実施する
                SQLiteConnection.ClearPool(this.Connection);
                this.Connection.Close();
                this.Connection.Dispose();
                this.Connection = null;
            }
        }

        /// <summary>
        /// SQLの実行
        /// </summary>
        /// <param name="sql">実行するSQL文</param>
        /// <returns>問い合わせ結果</returns>
        public DataTable Execute(string sql)
        {
            // Errors from the SQL reach the caller; on success the result is a new DataTable,
            // which is empty for statements that return no rows.
            using (SQLiteCommand cmd = new SQLiteCommand(sql, this.Connection))
            {
                if (this.Transaction != null)
                {
                    cmd.Transaction = this.Transaction;
                }

                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                {
                    DataTable dataTable = new DataTable();
                    cmd.Connection = this.Connection;
                    adapter.Fill(dataTable);
                    return dataTable;
                }
            }
        }
        /// <summary>
        /// Works like Execute, except that any exception is logged and null is returned, so callers
        /// must check for null.
        /// </summary>
        public DataTable ExecuteNonExcp(string sql)
        {
            try
            {
                using (SQLiteCommand cmd = new SQLiteCommand(sql, this.Connection))
                {
                    if (this.Transaction != null)
                    {
                        cmd.Transaction = this.Transaction;
                    }
                    using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                    {
                        DataTable dataTable = new DataTable();
                        cmd.Connection = this.Connection;
                        adapter.Fill(dataTable);
                        return dataTable;
                    }
                }
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// SQLの実行(結果を1行目、一列目のみ取得)
        /// </summary>
        public object ExecuteScaler(string sql)
        {
            object ret = null;
            using (SQLiteCommand cmd = new SQLiteCommand(sql, Connection))
            {
                SystemManager.Instance.LOGGER.Info("DWG_Separatorテーブルの一行目の値を取得開始");
                ret = cmd.ExecuteScalar();
                SystemManager.Instance.LOGGER.Info("DWG_Separatorテーブルの一行目の値を取得完了");
            }
            return ret;
        }

        /// <summary>
        /// SQLトランザクション開始
        /// </summary>
        public void BeginTransaction()
        {
            // Needs an open Connection; calling it again replaces the stored transaction
            // reference.
            this.Transaction = this.Connection.BeginTransaction();
        }

        /// <summary>
        /// SQLトランザクションコミット
        /// </summary>
        public void CommitTransaction()
        {
            // Must follow BeginTransaction, because with no open transaction the field is null and
            // this call throws.
            this.Transaction.Commit();
            this.Transaction.Dispose();
            this.Transaction = null;
        }

        /// <summary>
        /// SQLトランザクションロールバック
        /// </summary>
        public void RollbackTransaction()
        {
            this.Transaction.Rollback();
            this.Transaction.Dispose();
            this.Transaction = null;
        }

        /// <summary>
        /// テーブルのフィールド名取得
        /// </summary>
        /// <param name="tblName"></param>
        /// <returns></returns>
        public List<string> GetFieldNames(string tblName)
        {
            DataTable listDbTable = this.Execute(SQLCreater.GetTableInfo(tblName));
            if (listDbTable != null)
            {
                return listDbTable.AsEnumerable()
                    .Select(r => r.Field<string>(SQLCreater.TableInfoFields.name.ToString()))
                    .ToList();
            }

            return null;
        }

        /// <summary>
        /// SQLiteのDB作成
        /// </summary>
        /// <param name="filePath">DBファイルパス</param>
        public static void CreateFile(string filePath)
        {
            SQLiteConnection.CreateFile(filePath);
        }

        /// <summary>
        /// テーブルの存在確認
        /// </summary>
        /// <param name="tblName">テーブル名</param>
        public bool ExistTable(string tblName)
        {
            if (string.IsNullOrEmpty(tblName))
            {
                return false;
            }

            DataTable existTable = this.Execute(SQLCreater.ExistTableName(tblName));
            // The table exists when sqlite_master has a row of type 'table' with this exact name;
            // a null or empty name returns false without a query.
            return existTable != null && existTable.Rows.Count > 0;
        }

        /// <summary>
        /// テーブルにcolumnが有るか確認する
        /// </summary>
        public bool ExistTableColumn(string tblName, string clmName)
        {
            // The && short-circuits, so table_info runs only for an existing table; the column
            // name must match exactly, since string == compares ordinally.
            return this.ExistTable(tblName) &&
                this.Execute(SQLCreater.GetTableInfo(tblName)).AsEnumerable().
                Any(r => r.Field<string>(SQLCreater.TableInfoFields.name.ToString()) == clmName);
        }
    }
}
