/*
 * Merges rows from a second SQLite catalog database, or from an already loaded DataTable such as
 * an Excel import, into one named table of a target database. LoadCurrentData reads the target
 * table into memory. If the table is absent, it first creates it from the first existing table's
 * CREATE statement. MergeData or MergeTables then sort incoming rows into ModifiedData (keys
 * already present) and AddedData (new keys), and Update writes both sets in one transaction. Rows
 * are keyed by SEQNUMBER when the tables carry it, otherwise by the MAKER and CATALOGNO pair.
 * Update writes whatever the last merge call left in the two result tables.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.PageObject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVNETO.Common.SQLite
{
    /// <summary>
    /// Holds no open connection between calls; each instance method opens its own connection from a
    /// path and disposes it before returning.
    /// </summary>
    public class DataTableMerger
    {
        #region メンバ変数
        /// <summary>
        /// Key column names used by every lookup and query; SEQNUMBER takes precedence as the row
        /// key whenever the base table has it.
        /// </summary>
        public const string PkSeqNumber = "SEQNUMBER";
        public const string PkColumnMaker = "MAKER";
        public const string PkColumnCatalogNo = "CATALOGNO";
        /// <summary>
        /// Path of the database that LoadCurrentData reads and Update writes back to.
        /// </summary>
        readonly string _targetDbPath;

        /// <summary>
        /// Splits a CREATE TABLE statement at its first opening parenthesis: group 1 is the head
        /// with the old name, group 2 runs from the parenthesis to the end, across line breaks
        /// because of Singleline.
        /// </summary>
        static readonly Regex regexCreateTableSql = new Regex(@"^(CREATE\s+TABLE[^(]+)(\(.+$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>
        /// Snapshot of the target table; stays null until LoadCurrentData loads it, and MergeData
        /// does nothing while it is null.
        /// </summary>
        DataTable _targetData;
        /// <summary>
        /// Name of the single table that every query here reads, creates or writes, in the target
        /// and in each merge source.
        /// </summary>
        readonly string _table; 
        #endregion

        #region コンストラクタ(ファクトリメソッド)
        /// <summary>
        /// Only stores the path and table name; no database is opened until a method runs.
        /// </summary>
        public DataTableMerger(string targetDbPath, string table)
        {
            _targetDbPath = targetDbPath;
            _targetData = null;
            _table = table;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Incoming rows whose key already exists in the base data, written by UPDATE; null after
        /// MergeData with preserveCurrent, so existing rows are left untouched.
        /// </summary>
        public DataTable ModifiedData { get; private set; }
        /// <summary>
        /// Incoming rows whose key is not yet in the base data, written by INSERT.
        /// </summary>
        public DataTable AddedData { get; private set; }
        #endregion

        #region メソッド
        /// <summary>
        /// Returns true with nothing loaded for a database without tables. Returns false with
        /// errmsg set when the first table lacks MAKER or CATALOGNO, or when its CREATE statement
        /// cannot be cloned.
        /// </summary>
        public bool LoadCurrentData(ref string errmsg)
        {
            using (var conn = CreateConnection(_targetDbPath))
            {
                var names = QueryAllTableNames(conn);
                if (!names.Any())
                {
                    // An empty database leaves _targetData null, which turns later MergeData calls
                    // into no-ops.
                    return true;
                }

                // Contains on the name sequence compares ordinally, so a name differing only in
                // case counts as absent.
                if (!names.Contains(_table))
                {
                    //指定テーブルが存在しない、既存のテーブルを踏襲してテーブル生成(初回作成)
                    var firstTable = names.First();

                    // Probing the first table decides whether this looks like a catalog database
                    // before a new table is copied from it.
                    if (!CheckTableKeys(conn, firstTable))
                    {
                        errmsg = string.Format(
                            "テーブル中にキーとなるカラム {0}, {1} が存在しません。\nカタログDB以外のDBの可能性があります。"
                            , PkColumnMaker, PkColumnCatalogNo);
                        return false;
                    }

                    // The new table reuses that table's column definitions under the new name and
                    // starts with no rows.
                    if (!CreateTableByClone(conn, _table, firstTable))
                    {
                        errmsg = "データ移行先となるテーブルの生成に失敗しました。\n適切なカタログDBでない可能性があります。";
                        return false;
                    }
                }

                // Read after any creation, so a freshly cloned table loads as an empty DataTable
                // that still has the full column layout.
                _targetData = QueryAllData(conn);
                // Clears any uniqueness flag on the key columns so several rows may share a maker
                // or a catalog number; both columns must exist for these lookups.
                _targetData.Columns[PkColumnMaker].Unique = false;
                _targetData.Columns[PkColumnCatalogNo].Unique = false;
            }

            errmsg = null;
            return true;
        }

        /// <summary>DBマージメソッド</summary>
        /// <param name="mergeDbPath">マージ元のDBパス</param>
        /// <param name="preserveCurrent">ユーザーデータ優先の更新か</param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        public bool MergeData(string mergeDbPath, bool preserveCurrent, ref string errmsg)
        {
            // Without a loaded target or its two key columns there is nothing to merge into, and
            // success is reported with ModifiedData and AddedData left as they were.
            if (_targetData == null || !_targetData.Columns.Contains(PkColumnCatalogNo) || !_targetData.Columns.Contains(PkColumnMaker))
            {
                return true;
            }

            errmsg = null;

            // マージ元データ取得

            DataTable mergeData = null;
            using (var conn = CreateConnection(mergeDbPath))
            {
                // A source without the table leaves mergeData null, which the next check treats as
                // nothing to merge.
                if (IsExistsTable(conn, _table))
                {
                    mergeData = QueryAllData(conn);
                }
            }

            if (mergeData == null || !mergeData.Columns.Contains(PkColumnCatalogNo) || !mergeData.Columns.Contains(PkColumnMaker))
            {
                return true;
            }

            // Same relaxation as on the target, so duplicate makers or catalog numbers in the
            // source are allowed.
            mergeData.Columns[PkColumnMaker].Unique = false;
            mergeData.Columns[PkColumnCatalogNo].Unique = false;

            // import処理
            var newTable = _targetData.Copy();
            // SEQNUMBER keying applies when either side has the column. A target without it but a
            // source with it is rejected. A source without it gets numbers continuing after the
            // target's highest.
            if (newTable.Columns.Contains(PkSeqNumber) || mergeData.Columns.Contains(PkSeqNumber))
            {
                if (newTable.Columns.Contains(PkSeqNumber) && !mergeData.Columns.Contains(PkSeqNumber))
                {
                    // 通番ついて運用しているとき、通番なしのテーブルをinsert(通番新規採番)
                    SetSequenceNumber(_targetData, mergeData);
                }
                else if (!newTable.Columns.Contains(PkSeqNumber) && mergeData.Columns.Contains(PkSeqNumber))
                {
                    // 通番ついて運用していないとき、通番ありのテーブルをinsert(バージョンを間違えている可能性)
                    errmsg = "新旧バージョンが逆です";
                    return false;
                }


                // Keyed by the SEQNUMBER text; Dictionary.Add throws ArgumentException if the
                // source repeats a number.
                var mergeMap = new Dictionary<string, DataRow>();
                
                // PK無しのテーブル生成し、通番キーでRowデータを開く
                mergeData.Clone().PrimaryKey = new DataColumn[0];
                foreach (DataRow row in mergeData.Rows)
                {
                    var number = row[PkSeqNumber].ToString();

                    for (int i = 0; i < row.ItemArray.Count(); i++)
                    {
                        if (row.ItemArray[i] == null)
                        {
                            row.ItemArray[i] = DBNull.Value;
                        }
                    }
                    mergeMap.Add(number, row);
                }

                // With preserveCurrent there is no update set at all, so existing target rows are
                // never overwritten and only additions are collected.
                ModifiedData = preserveCurrent ? null : _targetData.Clone();
                AddedData = _targetData.Clone();

                var modifiedKeySet = new HashSet<string>();
                // Collects every target SEQNUMBER and, unless preserving, copies the source row
                // with the same number into ModifiedData; ImportRow places values by column name
                // into the target layout.
                foreach (DataRow modifiedRowBefore in _targetData.Rows)
                {
                    var key = modifiedRowBefore[PkSeqNumber].ToString();
                    
                    if (ModifiedData != null && mergeMap.ContainsKey(key))
                    {
                        ModifiedData.ImportRow(mergeMap[key]);
                    }

                    modifiedKeySet.Add(key);
                }

                //元のテーブルに重複している通番がある場合は重複しているレコードの内容しか新しいテーブルに保存されない
                //例：テーブル名：HtPanel 通番：111 だった場合
                //    spkt_htpanelのテーブルにもHtPanelのテーブルにも通番に111があった場合は  
                //spkt_htpanelのテーブルに新しくあった項目の情報は保存されない

                var addedRows = GetNoDuplicateDataTable(mergeData, _targetData);
                // A source row becomes an addition only if it differs from every target row in
                // some shared non-SEQNUMBER column and its number is not already in the target.
                // Example: target numbers 1 to 10, source rows numbered 11 and 12; the one
                // identical to target row 3 apart from its number is dropped, the other is added.
                if (addedRows != null && addedRows.Rows.Count >= 1)
                {
                    foreach (DataRow addedRow in addedRows.Rows)
                    {
                        var key = addedRow[PkSeqNumber].ToString();
                        if (modifiedKeySet.Contains(key) == false)
                            AddedData.ImportRow(addedRow);
                    }
                }
            }
            else
            {
                // Without SEQNUMBER the key is the (MAKER, CATALOGNO) text pair; a repeated pair
                // in the source makes Add throw.
                var mergeMap = new Dictionary<Tuple<string, string>, DataRow>();
                foreach (DataRow row in mergeData.Rows)
                {
                    var key = new Tuple<string, string>(row[PkColumnMaker].ToString(), row[PkColumnCatalogNo].ToString());
                    mergeMap.Add(key, row);
                }

                ModifiedData = preserveCurrent ? null : _targetData.Clone();
                AddedData = _targetData.Clone();
                {
                    var keySet = new HashSet<Tuple<string, string>>();

                    // Matches source rows to target rows by the pair: matches feed ModifiedData
                    // unless preserving, and every target pair is remembered.
                    foreach (DataRow modifiedRowBefore in _targetData.Rows)
                    {
                        var key = new Tuple<string, string>(modifiedRowBefore[PkColumnMaker].ToString(), modifiedRowBefore[PkColumnCatalogNo].ToString());
                        if (ModifiedData != null && mergeMap.ContainsKey(key))
                        {
                            ModifiedData.ImportRow(mergeMap[key]);
                        }

                        keySet.Add(key);
                    }

                    // Unlike the SEQNUMBER path, no content comparison is made here; any source
                    // row whose pair is absent from the target is added.
                    foreach (DataRow addedRow in mergeData.Rows)
                    {
                        var key = new Tuple<string, string>(addedRow[PkColumnMaker].ToString(), addedRow[PkColumnCatalogNo].ToString());
                        if (!keySet.Contains(key))
                        {
                            AddedData.ImportRow(addedRow);
                        }
                    }
                }
            }

            // Drops ModifiedData columns the source lacks, so the UPDATE sets only values the
            // source supplied; AddedData keeps the full target layout and imported rows leave such
            // columns at their default.
            RemoveLackingColumns(ModifiedData, mergeData);
            return true;
        }

        /// <summary>
        /// Excelマージメソッド
        /// </summary>
        /// <param name="basePath">基準とするテーブルのDafikソフトのDBパス</param>
        /// <param name="mergeTable">インポートするテーブル</param>
        /// <param name="overWrite">上書きインポートかどうか</param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        public bool MergeExcel(string basePath, DataTable mergeTable, bool overWrite, ref string errmsg)
        {
            DataTable baseTable = null;
            using (var conn = CreateConnection(basePath))
            {
                if (IsExistsTable(conn, _table))
                {
                    baseTable = QueryAllData(conn);
                }
            }

            // The base table is only read for comparison; nothing is written to basePath, and
            // Update later writes to the constructor's path.
            return MergeTables(baseTable, mergeTable, overWrite, ref errmsg);
        }

        /// <summary>
        /// Cleans mergeTable in place (columns removed by CheckMergeColumns, empty-key rows,
        /// non-numeric sizes), then sorts each row into ModifiedData or AddedData. Returns true
        /// without touching the result tables when either table is null or the base lacks
        /// SEQNUMBER. Returns false when no row remains or a key column is missing.
        /// </summary>
        public bool MergeTables(DataTable baseTable, DataTable mergeTable, bool overWrite, ref string errmsg)
        {
            if (baseTable == null || mergeTable == null || !baseTable.Columns.Contains(PkSeqNumber))
            {
                return true;
            }

            //アップデート対象のテーブル・カラムで存在していない要素はスキップ
            CheckMergeColumns(mergeTable);

            //通番・製造元・カタログNO以外の要素が含まないレコードが入ったテーブルはスキップ
            CheckMergeRows(mergeTable);

            //追加・更新対象のレコードが一つもない場合はスキップ
            if (mergeTable.Rows.Count < 1)
            {
                errmsg = "インポートできるデータがありません。";
                return false;
            }

            // Result tables start empty with the base layout, so a run that returns early after
            // this point leaves them empty rather than holding an earlier merge's rows.
            ModifiedData = baseTable.Clone();
            AddedData = baseTable.Clone();

            // フォーマット
            FormatTable(mergeTable);

            if (!mergeTable.Columns.Contains(PkColumnMaker) || !mergeTable.Columns.Contains(PkColumnCatalogNo))
            {
                errmsg = "製造元、または、型番の情報が不足しています。";
                return false;
            }

            var baseColumns = baseTable.Columns;
            var mergeColumns = mergeTable.Columns;

            // 通番ないインポートファイルの場合は、通番を採番する
            // 通番ついて運用しているとき、通番なしのテーブルをinsert(通番新規採番)
            if (baseColumns.Contains(PkSeqNumber) && !mergeColumns.Contains(PkSeqNumber))
            {
                // Example: base SEQNUMBER values 4, 9 and 15 give imported rows 16, 17 and 18 in
                // order. None of them can match an existing number, so all become additions unless
                // identical in content to a base row.
                SetSequenceNumber(baseTable, mergeTable);
            }
            
            // 通番でキーを列挙
            if (baseColumns.Contains(PkSeqNumber))
            {
                var mergeMap = new Dictionary<string, DataRow>();

                //元のテーブルに重複している通番がある場合は重複しているレコードの内容しか新しいテーブルに保存されない
                //例：テーブル名：HtPanel 通番：111 だった場合
                //    spkt_htpanelのテーブルにもHtPanelのテーブルにも通番に111があった場合は  
                //spkt_htpanelのテーブルに新しくあった項目の情報は保存されない

                var noDupTable = GetNoDuplicateDataTable(mergeTable, baseTable);
                // Nothing left after removing rows identical to base rows is still success, with
                // both result tables empty.
                if (noDupTable == null || noDupTable.Rows.Count < 1)
                {
                    return true;
                }

                foreach (DataRow addedRow in noDupTable.Rows)
                {
                    string key = null;

                    key = addedRow[PkSeqNumber].ToString();
                    // Add throws ArgumentException when the import repeats a SEQNUMBER.
                    mergeMap.Add(key, addedRow);
                }

                foreach (var pairPageData in mergeMap)
                {
                    var isUpdate = false;

                    // Linear scan of the base table for each imported row, so the work grows with
                    // the product of the two row counts.
                    foreach (DataRow dbRow in baseTable.Rows)
                    {
                        if(dbRow[PkSeqNumber].ToString() == pairPageData.Key)
                        {
                            // 差替え対象ならば、差替処理実行
                            isUpdate = true;
                            break;
                        }
                    }

                    if(isUpdate)
                    {
                        // Without overWrite a matched row is dropped entirely, neither updated nor
                        // added.
                        if(overWrite == true)
                            ModifiedData.ImportRow(pairPageData.Value);
                    }
                    else
                    {
                        // 存在しないキーはini処理から新規採番したキーを付与してDataTABLEに追加
                        AddedData.ImportRow(pairPageData.Value);
                    }
                }
            }
            // 通番なし運用時はメーカー、型番でキー列挙
            else if(baseColumns.Contains(PkColumnMaker) && baseColumns.Contains(PkColumnCatalogNo) &&
                mergeColumns.Contains(PkColumnMaker) && mergeColumns.Contains(PkColumnCatalogNo))
            {
                // Same classification keyed by the maker and catalog-number text pair; a repeated
                // pair in the import makes Add throw.
                var mergeMap = new Dictionary<Tuple<string, string>, DataRow>();
                foreach (DataRow addedRow in mergeTable.Rows)
                {
                    Tuple<string, string> key = null;
                    key = new Tuple<string, string>(addedRow[PkColumnMaker].ToString(), addedRow[PkColumnCatalogNo].ToString());
                    mergeMap.Add(key, addedRow);
                }

                foreach (var pairPageData in mergeMap)
                {
                    var mker = pairPageData.Key.Item1;
                    var cato = pairPageData.Key.Item2;
                    var isUpdate = false;

                    foreach (DataRow dbRow in baseTable.Rows)
                    {
                        if (dbRow[PkColumnMaker].ToString() == mker && dbRow[PkColumnCatalogNo].ToString() == cato)
                        {
                            // 差替え対象ならば、差替処理実行
                            isUpdate = true;
                            break;
                        }
                    }

                    if (isUpdate)
                    {
                        if (overWrite == true)
                            ModifiedData.ImportRow(pairPageData.Value);
                    }
                    else
                    {
                        // 存在しないキーはini処理から新規採番したキーを付与してDataTABLEに追加
                        AddedData.ImportRow(pairPageData.Value);
                    }
                }
            }

            // As in MergeData, ModifiedData keeps only the columns the import supplied.
            RemoveLackingColumns(ModifiedData, mergeTable);
            return true;
        }


        /// <summary>
        /// Writes ModifiedData, then AddedData, on one connection inside one transaction; if either
        /// step throws, Commit is skipped and disposing the transaction rolls both back. Returns
        /// the number of rows sent, not rows the database reports as changed.
        /// </summary>
        public int Update()
        {
            var total = 0;
            using (var conn = CreateConnection(_targetDbPath))
            {
                using (var transaction = conn.BeginTransaction())
                {
                    total += UpdateModifiedData(conn);
                    total += InsertAddedData(conn);
                    transaction.Commit();
                }
            }

            return total;
        }

        public int UpdateModifiedData(SQLiteConnection conn)
        {
            if (ModifiedData == null || ModifiedData.Rows.Count <= 0)
            {
                return 0;
            }

            // Gets a name for every column, keys included, in column order; ExecuteNonQuery binds
            // the n-th name to the n-th column value, so this list and the column order must stay
            // aligned.
            var parameters = new List<string>();
            var sets = new List<string>();
            List<int> removeColumns = new List<int>();

            foreach (DataColumn col in ModifiedData.Columns)
            {
                parameters.Add("@"+col.ColumnName);
                // Upper-cased for the key comparisons, so lower-case key column names are also
                // kept out of the SET list.
                string columnName = col.ColumnName.ToUpper();

                if (ModifiedData.Columns.Contains(PkSeqNumber) && columnName == PkSeqNumber)
                {
                    continue;
                }
                else if (columnName == PkColumnMaker || columnName == PkColumnCatalogNo)
                {
                    continue;
                }
                else
                {
                    if (string.IsNullOrEmpty(columnName))
                    {
                        // カラム名がなしのカラムはアップデート対象外
                        int index = ModifiedData.Columns.IndexOf(col);
                        removeColumns.Add(index);
                    }
                    sets.Add(string.Format("{0} = @{1}", QuoteIdentifier(col.ColumnName), col.ColumnName));
                }
            }

            // カラム名がないカラムを削除
            foreach (var index in removeColumns)
            {
                ModifiedData.Columns.RemoveAt(index);
            }

            var sql = "";
            if(ModifiedData.Columns.Contains(PkSeqNumber))
            {
                sql = string.Format("UPDATE {0} SET {1} WHERE {2} = @{3}",
                                                QuoteIdentifier(_table),
                                                string.Join(",", sets),
                                                PkSeqNumber,
                                                PkSeqNumber);
            }
            else
            {
                sql = string.Format("UPDATE {0} SET {1} WHERE {2} = @{3} AND {4} = @{5}",
                                                QuoteIdentifier(_table),
                                                string.Join(",", sets),
                                                PkColumnMaker,
                                                PkColumnMaker,
                                                PkColumnCatalogNo,
                                                PkColumnCatalogNo);
            }

            return ExecuteNonQuery(conn, sql, parameters, ModifiedData.Rows);
        }

        /// <summary>
        /// Builds one INSERT listing every named column and runs it per AddedData row, binding
        /// parameters to column values by position.
        /// </summary>
        public int InsertAddedData(SQLiteConnection conn)
        {
            if (AddedData == null || AddedData.Rows.Count <= 0)
            {
                return 0;
            }

            var parameters = new List<string>();
            var cols = new List<string>();
            List<DataColumn> removeColumns = new List<DataColumn>();

            foreach (DataColumn col in AddedData.Columns)
            {
                if (string.IsNullOrEmpty(col.ColumnName))
                {
                    removeColumns.Add(col);
                    continue;
                }
                parameters.Add("@" + col.ColumnName);
                cols.Add(QuoteIdentifier(col.ColumnName));
            }

            // カラム名がないカラムを削除
            foreach (var col in removeColumns)
            {
                AddedData.Columns.Remove(col);
            }

            var sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})"
                                                , QuoteIdentifier(_table)
                                                , string.Join(",", cols)
                                                , string.Join(",", parameters));

            // Declaring SEQNUMBER the primary key makes the DataTable throw if two added rows
            // share a number or one has none, before any row is written.
            AddedData.PrimaryKey = new DataColumn[1] { AddedData.Columns[PkSeqNumber] };
            return ExecuteNonQuery(conn, sql, parameters, AddedData.Rows);
        }
        /// <summary>
        /// 製造元・型番の寸法の整数、小数を見て足りない場合に適したbox化処置をする
        /// </summary>
        /// <param name="table"></param>
        public void FormatTable(DataTable table)
        {
            var intColumnNames = new HashSet<string>(){ "COUNTA", "COUNTB", "COUNTA2", "COUNTB2",
                                                                "HEIGHT", "HOLEX", "HOLEY", "HOLER", "HOLEW"};

            foreach (DataRow row in table.Rows)
            {
                // intColumnNamesで指定されたカラムで数値以外の値が入っていたら
                // nullに上書きする
                foreach (var name in intColumnNames)
                {
                    if (table.Columns.Contains(name))
                    {
                        if (name.IndexOf("COUNT") >= 0)
                        {
                            var ivalue = 0;
                            if (!int.TryParse(row[name].ToString(), out ivalue))
                            {
                                row[name] = DBNull.Value;
                            }
                        }
                        else
                        {
                            var dvlaue = 0.0;
                            if (!double.TryParse(row[name].ToString(), out dvlaue))
                            {
                                row[name] = DBNull.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every column for which AttributeKey.TranslateColumnsName and FormatColumnsName
        /// return the same string; removal follows the scan because changing the collection while
        /// enumerating it throws.
        /// </summary>
        public static void CheckMergeColumns(DataTable table)
        {
            List<DataColumn> checkColumns = new List<DataColumn>();
            // テーブルカラムの名称が編集されているかチェック
            foreach (DataColumn col in table.Columns)
            {
                var transColumnName = AttributeKey.TranslateColumnsName(col.ColumnName);
                var formatColumnName = AttributeKey.FormatColumnsName(col.ColumnName);

                if (transColumnName == formatColumnName)
                {
                    checkColumns.Add(col);
                }
            }

            // 編集されているカラムを削除
            foreach (DataColumn col in checkColumns)
            {
                table.Columns.Remove(col);
            }
        }

        /// <summary>
        /// Removes rows already marked Deleted and rows whose MAKER or CATALOGNO is empty,
        /// collecting them first and removing after the scan. RowState is tested first so a deleted
        /// row's values are never read, and both key columns must exist or the indexer throws.
        /// </summary>
        public static void CheckMergeRows(DataTable table)
        {
            List<DataRow> checkRows = new List<DataRow>();
            // 取り込み対象外のレコードかチェック
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted ||
                    string.IsNullOrEmpty(row[PkColumnMaker].ToString()) ||
                    string.IsNullOrEmpty(row[PkColumnCatalogNo].ToString()))
                {
                    checkRows.Add(row);
                }
                else
                {
                    var isRegist = true;
                    foreach (DataColumn col in table.Columns)
                    {
                        if (col.ColumnName == PkSeqNumber || col.ColumnName == "PARENT")
                            continue;

                        if (string.IsNullOrEmpty(row[col.ColumnName].ToString()) == false)
                        {
                            // 一つでも値が存在しているなら
                            isRegist = false;
                            break;
                        }
                    }

                    // 値が存在する要素が一つもない場合はアップデート対象外
                    if (isRegist)
                    {
                        checkRows.Add(row);
                    }
                }
            }

            // 対象外のレコードを削除
            foreach (DataRow row in checkRows)
            {
                table.Rows.Remove(row);
            }
        }
        #endregion

        #region 静的パッケージメソッド
        /// <summary>
        /// Opens the connection before returning; the caller owns it and must dispose it, and with
        /// pooling off disposal closes the underlying connection.
        /// </summary>
        public static SQLiteConnection CreateConnection(string path)
        {
            var conn = new SQLiteConnection(string.Format("Data Source={0};version=3;Pooling=False;", path));
            conn.Open();
            return conn;
        }
        /// <summary>
        /// Names of all tables listed in SQLITE_MASTER, enumerated from an already filled DataTable
        /// so the result stays usable after the connection closes.
        /// </summary>
        public static IEnumerable<string> QueryAllTableNames(SQLiteConnection conn)
        {
            var table = new DataTable();

            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT tbl_name FROM SQLITE_MASTER WHERE type='table'";

                using (var adapter = new SQLiteDataAdapter(cmd))
                {
                    cmd.Connection = conn;
                    adapter.Fill(table);
                }
            }

            return table.AsEnumerable().Select(row => row.Field<string>("tbl_name"));
        }
        /// <summary>
        /// Reads the whole configured table with all its columns, the name passed through
        /// QuoteIdentifier.
        /// </summary>
        private DataTable QueryAllData(SQLiteConnection conn)
        {
            var sql = string.Format("SELECT * FROM {0}", QuoteIdentifier(_table));
            var table = new DataTable();

            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;

                using (var adapter = new SQLiteDataAdapter(cmd))
                {
                    cmd.Connection = conn;
                    adapter.Fill(table);
                }
            }

            return table;
        }

        /// <summary>
        /// Runs the statement once per row, binding the k-th parameter name to the row's k-th
        /// column value and counting each execution; an UPDATE matching no row still adds one.
        /// </summary>
        private static int ExecuteNonQuery(SQLiteConnection conn, string sql, IEnumerable<string> keys, DataRowCollection rows)
        {
            var total = 0;
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;

                foreach (DataRow row in rows)
                {
                    var iter = 0;
                    foreach (var key in keys)
                    {
                        cmd.Parameters.AddWithValue(key, row[iter]);
                        iter += 1;
                    }

                    cmd.ExecuteNonQuery();
                    total += 1;
                }
            }

            return total;
        }

        /// <summary>
        /// ExecuteScalar returns null when no row matches, which is how absence is detected; the
        /// table name is a bound parameter.
        /// </summary>
        private static bool IsExistsTable(SQLiteConnection conn, string table)
        {
            var result = false;

            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT 'X' FROM SQLITE_MASTER WHERE type='table' AND tbl_name = @table";
                cmd.Parameters.AddWithValue("@table", table);
                result = cmd.ExecuteScalar() != null;
            }

            return result;
        }

        /// <summary>
        /// Selecting the two key columns fails when either is missing, so any exception, logged as
        /// a warning, means false; an empty table still passes.
        /// </summary>
        private static bool CheckTableKeys(SQLiteConnection conn, string table)
        {
            var sql = string.Format("SELECT {0}, {1} FROM {2} LIMIT 1"
                                                , PkColumnMaker
                                                , PkColumnCatalogNo
                                                , QuoteIdentifier(table));
            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.ExecuteReader();
                }
            }
            catch (Exception e)
            {
                SystemManager.Instance.LOGGER.Warn("テーブルのキーチェック時のSQLエラー", e);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps in brackets and doubles any closing bracket, so a]b becomes [a]]b]; null becomes
        /// [].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Keeps everything from the first opening parenthesis and puts the new name in brackets in
        /// front. Example: CREATE TABLE Foo (A TEXT, B INT) with Bar gives CREATE TABLE [Bar] (A
        /// TEXT, B INT). Returns null when the text does not match.
        /// </summary>
        private static string ReplaceCreateSql(string templateSql, string replaceTable)
        {
            var match = regexCreateTableSql.Match(templateSql);
            if (!match.Success)
            {
                return null;
            }

            return string.Format(@"CREATE TABLE [{0}] {1}", replaceTable, match.Groups[2].Value);
        }

        /// <summary>
        /// Reads the reference table's stored CREATE statement and runs it under the new name,
        /// copying only the definition, not rows. False when the reference SQL is missing or does
        /// not match the pattern; errors from executing the new statement are not caught here.
        /// </summary>
        private static bool CreateTableByClone(SQLiteConnection conn, string targetTable, string refTable)
        {
            string refSql = null;
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT sql FROM SQLITE_MASTER WHERE type = 'table' AND tbl_name = @table";
                cmd.Parameters.AddWithValue("@table", refTable);
                var result = cmd.ExecuteScalar();
                refSql = result != null ? result.ToString() : null;
            }
            if (refSql == null)
            {
                return false;
            }

            var createSql = ReplaceCreateSql(refSql, targetTable);
            if (createSql == null)
            {
                return false;
            }

            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = createSql;
                cmd.ExecuteNonQuery();
            }

            return true;
        }

        /// <summary>
        /// Removes from table every column whose name sourceTable lacks; a null on either side does
        /// nothing.
        /// </summary>
        private static void RemoveLackingColumns(DataTable table, DataTable sourceTable)
        {
            if (table == null || sourceTable == null)
            {
                return;
            }

            var lacking = table.Columns.Cast<DataColumn>()
                                       .Where(col => !sourceTable.Columns.Contains(col.ColumnName))
                                       .ToList();
            foreach (var col in lacking)
            {
                table.Columns.Remove(col);
            }
        }

        /// <summary>
        /// Returns false with errmsg listing the merge columns the target does not have, or true
        /// with errmsg null when all exist.
        /// </summary>
        private static bool CheckColumns(DataTable targetTable, DataTable mergeTable, ref string errmsg)
        {
            var targetTableColumns = new HashSet<string>();
            foreach (DataColumn col in targetTable.Columns)
            {
                targetTableColumns.Add(col.ColumnName);
            }

            var lackingColumns = mergeTable.Columns.Cast<DataColumn>()
                                                   .Select(col => col.ColumnName)
                                                   .Where(cname => !targetTableColumns.Contains(cname));

            if (!lackingColumns.Any())
            {
                errmsg = null;
                return true;
            }

            errmsg = "インポートするDBに不足しているカラムがあります。\n"
                     + "新旧バージョンが逆、あるいは対象外のテーブルが存在する可能性があります。\n\n"
                     + "不足しているカラム : \n" + string.Join(",", lackingColumns);
            return false;
        }

        /// <summary>
        /// Appends an int SEQNUMBER column to setNumTable and numbers its rows consecutively from
        /// one above the largest integer SEQNUMBER in hasNumTable, or from 1 when none parses.
        /// Example: existing values 3, 7 and an unparseable one give 8, 9, 10 to three new rows.
        /// setNumTable must not already have the column, since adding a duplicate name throws.
        /// </summary>
        private void SetSequenceNumber(DataTable hasNumTable, DataTable setNumTable)
        {
            var currnetNumber = 0;
            var seqNumber = 0;
            var currentSet = new HashSet<int>();

            foreach (DataRow rows in hasNumTable.Rows)
            {
                if (int.TryParse(rows[PkSeqNumber].ToString(), out currnetNumber))
                {
                    currentSet.Add(currnetNumber);
                }
            }

            seqNumber = currentSet.Count > 0 ? currentSet.Max() + 1 : 1;

            setNumTable.Columns.Add(PkSeqNumber, typeof(int));
            foreach (DataRow rows in setNumTable.Rows)
            {
                rows[PkSeqNumber] = seqNumber;
                seqNumber++;
            }
        }

        /// <summary>
        /// 引数比較対象のテーブルと重複していないレコードを列挙したテーブルを返す
        /// </summary>
        /// <param name="checkTable"></param>
        /// <param name="compareTable"></param>
        private DataTable GetNoDuplicateDataTable(DataTable checkTable, DataTable compareTable)
        {
            // With no rows to compare against, the input table itself is returned, not a copy.
            if(compareTable.Rows.Count < 1)
                return checkTable;

            var newTable = checkTable.Clone();

            // A row is kept only if every compare row differs from it in at least one column both
            // tables share, SEQNUMBER ignored; isNotDup stays true when a compare row matched on
            // all of them. Example: compare row MAKER A, CATALOGNO X drops check row A, X with any
            // number and keeps A, Y.
            foreach (DataRow checkRow in checkTable.Rows)
            {
                var isNotDup = true;
                foreach (DataRow compareRow in compareTable.Rows)
                {
                    isNotDup = true;
                    foreach(DataColumn col in compareTable.Columns)
                    {
                        if(col.ColumnName == PkSeqNumber)
                        {
                            continue;
                        }
                        else
                        {
                            if (!checkTable.Columns.Contains(col.ColumnName))
                                continue;

                            // 比較元テーブルのカラム名が比較対象と一つでも一致していなかったら
                            if (compareRow[col.ColumnName].ToString() != checkRow[col.ColumnName].ToString())
                            {
                                isNotDup = false;
                                break;
                            }
                        }
                    }
                    if (isNotDup)
                        break;
                }
                if (isNotDup == false)
                {
                    var newRow = newTable.NewRow();
                    // Values are copied into a new row of the clone, so the returned table holds
                    // no rows of checkTable.
                    newRow.ItemArray = checkRow.ItemArray;
                    newTable.Rows.Add(newRow);
                }
            }
            return newTable;
        }
        #endregion
    }
}
