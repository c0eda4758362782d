/*
 * Pairs a SQLite connection with the most recent SQLiteDataAdapter, so a table read with Execute
 * can be edited and written back with Update. The connection is either opened here from a file
 * path, with pooling on, or borrowed from a DBConnection; a borrowed connection is dropped by
 * Disconnect and left for its owner to close. Execute replaces the stored adapter on every call,
 * so Update applies to the last query run. Dispose calls Disconnect once, and the finalizer only
 * marks the object disposed.
 */
using EVNETO.Common.EVNETOApp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace EVNETO.Common.SQLite
{
    public class DBConnectionAdapter : IDisposable
    {
        /// <summary>
        /// Holds the adapter made by the latest Execute, or null before any Execute and after
        /// Disconnect.
        /// </summary>
        public SQLiteDataAdapter DataAdapter
        {
            get { return _adapter; }
        }

        private SQLiteConnection _connection = null;
        private SQLiteDataAdapter _adapter = null;
        /// <summary>
        /// Set to false only for a borrowed connection, so Disconnect never closes a connection
        /// owned by a DBConnection.
        /// </summary>
        private bool _autoCloseConnection = true;
        private readonly string DBPath = string.Empty;

        /// <summary>
        /// 破棄済み状態を表します。
        /// </summary>
        private bool Disposed = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBConnectionAdapter()
        {
        }

        /// <summary>
        /// コンストラクタ(個別)
        /// </summary>
        public DBConnectionAdapter(string path)
        {
            this.DBPath = path;
            this.Connect();
        }

        /// <summary>
        /// コンストラクタ(DBConnectionから作る) ※DBConnection側のコネクションをサンクしてはいけないので
        /// DBConnection側のクローズ権限を持たないようにする
        /// </summary>
        public DBConnectionAdapter(DBConnection conn)
        {
            // No Connect call is made here, so the borrowed connection is used in whatever state
            // the DBConnection left it; the path is copied for the Dispose log.
            this.DBPath = conn.Path;
            this._connection = conn.Connection;
            this._autoCloseConnection = false;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~DBConnectionAdapter()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            SystemManager.Instance.LOGGER.InfoFormat("Dispose[{0}]", this.DBPath);

            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.Disposed)
            {
                return;
            }

            if (disposing)
            {
                this.Disconnect();
            }

            this.Disposed = true;
        }

        /// <summary>
        /// DBから切断.
        /// </summary>
        /// <returns> void</returns>
        public void Disconnect()
        {
            // The adapter is disposed first, and the connection is closed only when this instance
            // opened it.
            if (this._adapter != null)
            {
                this._adapter.Dispose();
                this._adapter = null;
            }

            if (this._connection != null)
            {
                if (this._autoCloseConnection)
                {
                    this._connection.Close();
                    this._connection.Dispose();
                }
                this._connection = null;
            }
        }

        /// <summary>
        /// DBに接続.
        /// </summary>
        /// <returns> void</returns>
        private void Connect()
        {
            if (!System.IO.File.Exists(this.DBPath))
            {
                SystemManager.Instance.LOGGER.ErrorFormat("ファイルが見つからない。{0}", this.DBPath);
                throw new System.IO.FileNotFoundException(DBPath);
            }

            string Path = this.DBPath;
            // As in DBConnection, a UNC path gets two more leading backslashes, so
            // \\server\share\a.db appears with four.
            if (this.DBPath.Substring(0, 2) == "\\\\")
            {
                Path = "\\\\" + this.DBPath;
            }

            if (this._connection == null)
            {
                string conStr = string.Format("Data Source={0};version=3;Pooling=True;Max Pool Size=5;", Path);
                this._connection = new SQLiteConnection(conStr);
            }
            // Open runs even when _connection already existed, so Connect expects a closed
            // connection.
            this._connection.Open();
            SystemManager.Instance.LOGGER.Debug("DB接続：SQLite3");
        }

        /// <summary>
        /// SQL実行.
        /// </summary>
        /// <param name="sql"> SQL文</param>
        /// <returns> DataTable</returns>
        public DataTable Execute(string sql)
        {
            DataTable table = new DataTable();
            // Each call replaces the stored adapter, so a later Update writes through the query
            // from this call.
            this._adapter = new SQLiteDataAdapter(sql, this._connection);
            try
            {
                // A failing query is logged at debug level and returns null instead of throwing.
                this._adapter.Fill(table);
            }
            catch (Exception ex)
            {
                SystemManager.Instance.LOGGER.Debug(ex);
                return null;
            }

            return table;
        }

        /// <summary>
        /// 非クエリ実行.
        /// </summary>
        /// <param name="sql"> SQL文</param>
        /// <returns> void</returns>
        public void ExecuteNonQuery(string sql)
        {
            // Errors from the statement reach the caller, and no result table is kept.
            SQLiteCommand query = new SQLiteCommand(sql, this._connection);
            query.ExecuteNonQuery();
            query.Dispose();
        }

        /// <summary>
        /// DataTableをDBへ更新.
        /// </summary>
        /// <param name="table"> 編集後のDataTable</param>
        /// <returns> void</returns>
        public void Update(DataTable table)
        {
            // Without a prior Execute there is nothing to update, so the call returns without
            // writing.
            if (this._adapter == null)
            {
                return;
            }

            // The builder derives INSERT, UPDATE and DELETE commands from the adapter's SELECT, so
            // that query must read a single table that has a primary key. OverwriteChanges makes
            // the generated updates and deletes match rows by key columns only, not by their
            // original values.
            SQLiteCommandBuilder builder = new SQLiteCommandBuilder(this._adapter);
            builder.ConflictOption = ConflictOption.OverwriteChanges;
            try
            {
                this._adapter.Update(table);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// テーブルのフィールド名取得
        /// </summary>
        /// <param name="tblName"></param>
        /// <returns></returns>
        public List<string> GetFieldNames(string tblName)
        {
            SystemManager.Instance.LOGGER.Info(tblName + "テーブルのフィールドの取得開始");
            DataTable listDbTable = this.Execute(SQLCreater.GetTableInfo(tblName));
            SystemManager.Instance.LOGGER.Info(tblName + "テーブルのフィールドの取得完了");

            if (listDbTable != null)
            {
                return listDbTable.AsEnumerable()
                    .Select(r => r.Field<string>(SQLCreater.TableInfoFields.name.ToString()))
                    .ToList();
            }

            return null;
        }
    }
}
