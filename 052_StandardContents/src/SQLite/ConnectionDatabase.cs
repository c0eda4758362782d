/*
 * Opens a SQLite database file by path and runs one SQL text per call, returning a live data
 * reader, or null when any step throws. The connection and command stay open behind the reader
 * until Dispose releases them, so results must be read before disposing.
 */
using System;
using Microsoft.Data.Sqlite;

namespace StandardContents.SQLite
{
    /// <summary>
    /// sqliteデーターベース接続用クラス
    /// </summary>
    internal class ConnectionDatabase : IDisposable
    {
        #region メンバ変数
        /// <summary>
        /// All four fields are static, so every instance shares them, and constructing another
        /// instance changes the data source used by all later calls.
        /// </summary>
        private static string Datasource;
        private static SqliteConnectionStringBuilder ConnectinString;
        private static SqliteConnection Connetcion;
        private static SqliteCommand Command;
        #endregion

        #region コンストラクター
        /// <summary>
        /// データベースのファイルパスを指定して、インスタンスを初期化する。
        /// </summary>
        public ConnectionDatabase(string datasource) { Datasource = datasource; }
        #endregion

        #region デストラクターと呼び出されるメソッド
        public void Dispose()
        {
            Command?.Dispose();
            Connetcion?.Dispose();
            ConnectinString?.Clear();
            GC.Collect();
        }

        /// <summary>
        /// SQLを実行して、結果をSqliteDataReaderとして返す。
        /// </summary>
        public SqliteDataReader? ExecuteReader(string commandText)
        {
            try
            {
                // Source名指定
                ConnectinString = new SqliteConnectionStringBuilder { DataSource = Datasource };

                // Connectionの生成
                Connetcion = new SqliteConnection($"{ConnectinString}");
                Connetcion.Open();

                // 接続データベースの指定
                Command = new SqliteCommand(commandText, Connetcion);

                return Command.ExecuteReader();
            }
            catch { return null; }
        }
        #endregion
    }
}
