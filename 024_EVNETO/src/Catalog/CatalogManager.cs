/*
 * Manages a SQLite catalog database in which each group is a main table plus companion tables
 * whose names add the "_Options" and "_Assembly" suffixes. Tables with the "_Shape" suffix are
 * only read and folded in while older schemas are migrated. Instance methods open connections on
 * DBFilePath to list, add, copy, rename and drop groups, each inside a transaction that is rolled
 * back when any statement throws. The constructor may run RegenerateTables once, driven by a
 * SystemManager flag, to migrate older layouts in place. Static helpers build the CREATE and
 * SELECT statements, translate column names to sheet header texts and back through one shared
 * dictionary, and move rows between in-memory DataTables and SQLite or Excel files, merging
 * imports row by row while reporting progress through the shared SetProgressStatus callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;
using EVNETO.Common.Excel;
using EVNETO.Common.Utility;
using Excel = Microsoft.Office.Interop.Excel;

namespace EVNETO.Catalog
{
    /// <summary>
    /// Instance state is only the database path; every operation opens and disposes its own
    /// connection, so no connection is held between calls.
    /// </summary>
    internal class CatalogManager
    {
        /// <summary>
        /// Stays empty when the path given to the constructor does not point to an existing file,
        /// and every later connection in this class is then opened on that empty value.
        /// </summary>
        public string DBFilePath { get; private set; } = string.Empty;

        /// <summary>
        /// A group's option table name is the group name plus this suffix, for example "Panel"
        /// becomes "Panel_Options"; GetGroupList hides any table ending in it, so a group whose own
        /// name ends this way is not listed.
        /// </summary>
        public const string OptionTableNameSuffix = "_Options";
        public const string AssemblyTableNameSuffix = "_Assembly";
        /// <summary>
        /// No method here creates a table with this suffix; it is used to keep legacy shape tables
        /// out of the group list and to find them for merging during migration.
        /// </summary>
        public const string ShapeTableNameSuffix = "_Shape";

        /// <summary>
        /// Member names double as column names through ToString, and the declaration order is the
        /// column order of SQLSelectAssembly and CopyAssemblySQL. Name, ItemNumber and IsOption
        /// together form the primary key created by CreateAssemblySQL.
        /// </summary>
        public enum CatalogAssemblyFields
        {
            Name,
            ItemNumber,
            IsOption,
            Count,
            Comment,
        }

        /// <summary>
        /// Every member is selected by SQLSelectCatalog and CopyCatalogSQL in declaration order, so
        /// a new member needs a matching column in CreateCatalogSQL and in existing databases, or
        /// those SELECT and INSERT statements fail on the unknown column.
        /// </summary>
        public enum CatalogFields
        {
            SEQNUMBER,
            Category,
            MAKER,
            CATALOGNO,
            FAMILY,
            CONTACT,
            MODEL,
            COUNTA,
            COUNTB,
            PINLIST,
            MODEL2,
            COUNTA2,
            COUNTB2,
            PINLIST2,
            HEIGHT,
            HOLEX,
            HOLEY,
            HOLER,
            HOLEW,
            SPEC,
            SPEC1,
            SPEC2,
            SPEC3,
            SPEC4,
            SPEC5,
            userDef1,
            userDef2,
            userDef3,
            userDef4,
            userDef5,
            userDef6,
            userDef7,
            userDef8,
            userDef9,
            userDef10,
            WIRENUMBER,
            CABLECOLOR,
            SIGNALNAME,
            DEPTH,
            W,
            H,
            D,
            E,
            Front,
            Right,
            Left,
            Top,
            Obsolete,
            Circuit,
        }

        /// <summary>
        /// Same role as CatalogFields for the option table. Required matches the REQUIRED column of
        /// CreateOptionCatalogSQL because SQLite column names are case-insensitive; Circuit comes
        /// before Obsolete here, the reverse of CatalogFields.
        /// </summary>
        public enum CatalogOptionFields
        {
            SEQNUMBER,
            Required,
            Category,
            MAKER,
            CATALOGNO,
            HEIGHT,
            HOLEX,
            HOLEY,
            HOLER,
            HOLEW,
            SPEC,
            userDef1,
            userDef2,
            userDef3,
            userDef4,
            userDef5,
            userDef6,
            userDef7,
            userDef8,
            userDef9,
            userDef10,
            WIRENUMBER,
            CABLECOLOR,
            SIGNALNAME,
            DEPTH,
            W,
            H,
            D,
            E,
            Front,
            Right,
            Left,
            Top,
            Circuit,
            Obsolete,
        }

        /// <summary>
        /// Maps column names from all three field enums to the header texts written to and read
        /// from Excel sheets. Names shared by several enums, such as SEQNUMBER or MAKER, appear
        /// once, since a repeated key in this initializer would throw when the type is first used.
        /// Both lookups scan the pairs with a case-insensitive compare, so the dictionary's own key
        /// hashing is not used.
        /// </summary>
        private static Dictionary<string, string> ColumnHeaderTextDict = new Dictionary<string, string>()
        {
            { CatalogFields.SEQNUMBER.ToString() , "番号" },
            { CatalogFields.Category.ToString() , "種別" },
            { CatalogFields.MAKER.ToString() , "製造元" },
            { CatalogFields.CATALOGNO.ToString() , "型番" },
            { CatalogFields.FAMILY.ToString() , "文字記号" },
            { CatalogFields.CONTACT.ToString() , "接点情報" },
            { CatalogFields.MODEL.ToString() , "型式" },
            { CatalogFields.COUNTA.ToString() , "A接点数上限" },
            { CatalogFields.COUNTB.ToString() , "B接点数上限" },
            { CatalogFields.PINLIST.ToString() , "端子リスト" },
            { CatalogFields.MODEL2.ToString() , "型式2" },
            { CatalogFields.COUNTA2.ToString() , "A接点数上限2" },
            { CatalogFields.COUNTB2.ToString() , "B接点数上限2" },
            { CatalogFields.PINLIST2.ToString() , "端子リスト2" },
            { CatalogFields.HEIGHT.ToString() , "レール/ダクト幅" },
            { CatalogFields.HOLEX.ToString() , "取付穴X" },
            { CatalogFields.HOLEY.ToString() , "取付穴Y" },
            { CatalogFields.HOLER.ToString() , "取付穴直径" },
            { CatalogFields.HOLEW.ToString() , "取付穴間隔" },
            { CatalogFields.SPEC.ToString() , "定格" },
            { CatalogFields.SPEC1.ToString() , "定格1" },
            { CatalogFields.SPEC2.ToString() , "定格2" },
            { CatalogFields.SPEC3.ToString() , "定格3" },
            { CatalogFields.SPEC4.ToString() , "定格4" },
            { CatalogFields.SPEC5.ToString() , "定格5" },
            { CatalogFields.userDef1.ToString() , "ユーザ定義1" },
            { CatalogFields.userDef2.ToString() , "ユーザ定義2" },
            { CatalogFields.userDef3.ToString() , "ユーザ定義3" },
            { CatalogFields.userDef4.ToString() , "ユーザ定義4" },
            { CatalogFields.userDef5.ToString() , "ユーザ定義5" },
            { CatalogFields.userDef6.ToString() , "ユーザ定義6" },
            { CatalogFields.userDef7.ToString() , "ユーザ定義7" },
            { CatalogFields.userDef8.ToString() , "ユーザ定義8" },
            { CatalogFields.userDef9.ToString() , "ユーザ定義9" },
            { CatalogFields.userDef10.ToString() , "ユーザ定義10" },
            { CatalogFields.WIRENUMBER.ToString() , "芯数" },
            { CatalogFields.CABLECOLOR.ToString() , "線色" },
            { CatalogFields.SIGNALNAME.ToString() , "信号名" },
            { CatalogFields.DEPTH.ToString() , "レール/ダクト厚み" },
            { CatalogOptionFields.Required.ToString(), "必需品" },
            { CatalogFields.W.ToString(), "幅" },
            { CatalogFields.H.ToString(), "高さ" },
            { CatalogFields.D.ToString(), "奥行き" },
            { CatalogFields.E.ToString(), "埋込寸法" },
            { CatalogFields.Front.ToString(), "正面図" },
            { CatalogFields.Right.ToString(), "右側面図" },
            { CatalogFields.Left.ToString(), "左側面図" },
            { CatalogFields.Top.ToString(), "上面図" },
            { CatalogFields.Circuit.ToString(), "回路図" },
            { CatalogFields.Obsolete.ToString(), "廃番" },
            { CatalogAssemblyFields.Name.ToString(), "アセンブリ名" },
            { CatalogAssemblyFields.ItemNumber.ToString(), "アイテム番号" },
            { CatalogAssemblyFields.IsOption.ToString(), "付属品" },
            { CatalogAssemblyFields.Comment.ToString(), "コメント" },
            { CatalogAssemblyFields.Count.ToString(), "数量" },
        };

        /// <summary>
        /// Linear, case-insensitive scan of the keys; for example "maker" yields the MAKER header.
        /// A name with no entry is returned unchanged, so Excel export then shows the raw column
        /// name.
        /// </summary>
        public static string ToHeaderText(string columnName)
        {
            foreach (var pair in ColumnHeaderTextDict)
            {
                if (string.Compare(pair.Key, columnName, true) == 0)
                {
                    return pair.Value;
                }
            }

            return columnName;
        }

        /// <summary>
        /// Reverse of ToHeaderText, matching header texts case-insensitively. LoadTablesFromExcel
        /// treats an unchanged return value as an unknown header, so a sheet header that holds the
        /// raw column name, such as "MAKER", is dropped rather than imported.
        /// </summary>
        public static string ToColumnName(string headerText)
        {
            foreach (var pair in ColumnHeaderTextDict)
            {
                if (string.Compare(pair.Value, headerText, true) == 0)
                {
                    return pair.Key;
                }
            }

            return headerText;
        }

        /// <summary>
        /// Executed before any table rename in this class; it sets the SQLite legacy_alter_table
        /// setting for that connection before the ALTER TABLE RENAME statements run.
        /// </summary>
        private const string TurnOnLegacyAlterTable = "PRAGMA legacy_alter_table = ON;";

        /// <summary>
        /// Sets the path only for an existing file, then runs the schema migration when the shared
        /// SystemManager flag asks for it.
        /// </summary>
        public CatalogManager(string dbPath)
        {
            // ファイルが存在する場合のみ有効にする
            if (File.Exists(dbPath))
            {
                this.DBFilePath = dbPath;
            }
            if (SystemManager.Instance.IsRegenerateTables)
            {
                // The flag is cleared before the migration runs, so a later CatalogManager does
                // not repeat it, even when this run throws.
                SystemManager.Instance.IsRegenerateTables = false;
                this.RegenerateTables();
            }
        }

        /// <summary>
        /// Opens a short-lived adapter, lists the groups and disposes the adapter before returning.
        /// </summary>
        public List<string> GetGroupList()
        {
            using (DBConnectionAdapter adapter = new DBConnectionAdapter(this.DBFilePath))
            {
                return GetGroupList(adapter);
            }
        }

        private List<string> GetGroupList(DBConnectionAdapter adapter)
        {
            // Reads the first column of each returned row as a table name.
            DataTable result = adapter.Execute(SQLCreater.GetTableNameList());
            return GetGroupList(result);
        }

        private List<string> GetGroupList(DataTable result)
        {
            List<string> list = new List<string>();
            // Collects every table name, then drops option, shape and assembly tables, so for
            // tables "Tools", "Tools_Options" and "Tools_Assembly" only "Tools" remains. Tables
            // named with the "Old_" prefix are kept here; RegenerateTables separates them itself.
            list.AddRange(result.AsEnumerable().Select(r => r.Field<string>(0)));

            // 型番管理テーブル以外を除外
            list.RemoveAll(grp => this.IsOptionTableName(grp) || this.IsShapeTableName(grp) || this.IsAssemblyTableName(grp));

            return list;
        }

        /// <summary>
        /// Null or empty names are not option tables; the suffix match is case-sensitive.
        /// </summary>
        private bool IsOptionTableName(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }

            return tableName.EndsWith(OptionTableNameSuffix);
        }

        /// <summary>
        /// Same test as IsOptionTableName, for the shape suffix.
        /// </summary>
        private bool IsShapeTableName(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }

            return tableName.EndsWith(ShapeTableNameSuffix);
        }

        /// <summary>
        /// Same test as IsOptionTableName, for the assembly suffix.
        /// </summary>
        private bool IsAssemblyTableName(string tableName)
        {
            if (string.IsNullOrEmpty(tableName))
            {
                return false;
            }

            return tableName.EndsWith(AssemblyTableNameSuffix);
        }

        /// <summary>
        /// Creates the main, option and assembly tables in one transaction. Every CREATE uses IF
        /// NOT EXISTS, so an existing group is left untouched and true is still returned; any
        /// exception rolls back and yields false.
        /// </summary>
        public bool AddGroup(string name)
        {
            bool result = false;
            using (DBConnection connection = new DBConnection(this.DBFilePath, true))
            {
                try
                {
                    connection.BeginTransaction();
                    // Order inside the transaction does not matter for the schema, but all three
                    // must succeed for the commit to run.
                    connection.Execute(CreateCatalogSQL(name));
                    connection.Execute(CreateOptionCatalogSQL(name));
                    connection.Execute(CreateAssemblySQL(name));
                    connection.CommitTransaction();
                    result = true;
                    return result;
                }
                catch (Exception ex)
                {
                    connection.RollbackTransaction();
                    result = false;
                    return result;
                }
            }
        }

        /// <summary>
        /// Copies a group's rows into a new name in one transaction. The option and assembly tables
        /// are copied only when the source option table exists; otherwise the destination gets just
        /// the main table. Any failure, such as a SEQNUMBER key collision when the destination
        /// already holds rows, rolls everything back and returns false.
        /// </summary>
        public bool CopyGroup(string nameFrom, string nameTo)
        {
            bool result = false;
            using (DBConnection connection = new DBConnection(this.DBFilePath, true))
            {
                try
                {
                    connection.BeginTransaction();
                    // IF NOT EXISTS keeps an existing destination table and its rows, and the copy
                    // below then inserts into it.
                    connection.Execute(CreateCatalogSQL(nameTo));
                    connection.Execute(CopyCatalogSQL(nameFrom, nameTo));
                    {
                        // The existence query returns at least one row when the source option
                        // table exists.
                        var dt = connection.Execute(SQLCreater.ExistTableName(ToOptionTableName(nameFrom)));
                        if ((dt != null) && (dt.Rows.Count > 0))
                        {
                            // A leftover destination option table is dropped first, so the copied
                            // rows are not mixed with or blocked by rows already stored under the
                            // same SEQNUMBER.
                            dt = connection.Execute(SQLCreater.ExistTableName(ToOptionTableName(nameTo)));
                            if ((dt != null) && (dt.Rows.Count > 0))
                            {
                                connection.Execute("DROP TABLE [" + ToOptionTableName(nameTo) + "]");
                            }
                            connection.Execute(CreateOptionCatalogSQL(nameTo));
                            connection.Execute(CopyOptionSQL(nameFrom, nameTo));
                            // Assembly rows are copied under the new group name only within this
                            // branch, alongside the option table.
                            connection.Execute(CreateAssemblySQL(nameTo));
                            connection.Execute(CopyAssemblySQL(nameFrom, nameTo));
                        }
                    }
                    connection.CommitTransaction();
                    result = true;
                    return result;
                }
                catch (Exception ex)
                {
                    connection.RollbackTransaction();
                    result = false;
                    return result;
                }
            }
        }

        /// <summary>
        /// Renames a group's tables in one transaction after switching on the legacy ALTER TABLE
        /// behaviour for this connection. The option and assembly tables are renamed together, and
        /// only when the source option table exists; a destination option table already present is
        /// dropped first so the rename does not fail on the name. Any exception rolls back and
        /// returns false.
        /// </summary>
        public bool RenameGroup(string nameFrom, string nameTo)
        {
            bool result = false;
            using (DBConnection connection = new DBConnection(this.DBFilePath, true))
            {
                try
                {
                    connection.BeginTransaction();
                    connection.Execute(TurnOnLegacyAlterTable);
                    connection.Execute(RenameTableSQL(nameFrom, nameTo));
                    {
                        var dt = connection.Execute(SQLCreater.ExistTableName(ToOptionTableName(nameFrom)));
                        if ((dt != null) && (dt.Rows.Count > 0))
                        {
                            dt = connection.Execute(SQLCreater.ExistTableName(ToOptionTableName(nameTo)));
                            if ((dt != null) && (dt.Rows.Count > 0))
                            {
                                connection.Execute("DROP TABLE [" + ToOptionTableName(nameTo) + "]");
                            }
                            connection.Execute(RenameTableSQL(ToOptionTableName(nameFrom), ToOptionTableName(nameTo)));
                            connection.Execute(RenameTableSQL(ToAssemblyTableName(nameFrom), ToAssemblyTableName(nameTo)));
                        }
                    }
                    connection.CommitTransaction();
                    result = true;
                    return result;
                }
                catch (Exception ex)
                {
                    connection.RollbackTransaction();
                    result = false;
                    return result;
                }
            }
        }

        /// <summary>
        /// Drops the main, option and assembly tables in one transaction, so a failure on any one
        /// of them, for example a table that does not exist, rolls back all three and returns
        /// false. Only after a commit is the database vacuumed.
        /// </summary>
        public bool RemoveGroup(string name)
        {
            bool result = false;
            using (DBConnection connection = new DBConnection(this.DBFilePath, true))
            {
                try
                {
                    connection.BeginTransaction();
                    connection.Execute("DROP TABLE [" + name + "]");
                    connection.Execute("DROP TABLE [" + ToOptionTableName(name) + "]");
                    connection.Execute("DROP TABLE [" + ToAssemblyTableName(name) + "]");
                    connection.CommitTransaction();
                    result = true;
                }
                catch (Exception ex)
                {
                    connection.RollbackTransaction();
                    result = false;
                }
            }

            // VACUUM runs after the using block has disposed the transaction connection, because
            // SQLite does not allow VACUUM inside an open transaction.
            if (result)
            {
                // データベースを圧縮する
                this.Vacuum();
            }

            return result;
        }

        /// <summary>
        /// Uses its own adapter so that it runs on a fresh connection with no transaction open.
        /// </summary>
        private void Vacuum()
        {
            // データベースを圧縮する
            using (DBConnectionAdapter adapter = new DBConnectionAdapter(this.DBFilePath))
            {
                adapter.ExecuteNonQuery("VACUUM;");
            }
        }

        /// <summary>
        /// Migrates every group to the current schema on a single connection without a transaction,
        /// so each statement takes effect as it runs. For each group it first restores a leftover
        /// "Old_" backup and drops stale "Old_" tables, then adds the Circuit column where missing.
        /// Groups whose main table already has the Front column only get their assembly and option
        /// tables ensured; older groups are rebuilt by renaming to "Old_", recreating, copying with
        /// shape data joined in, and turning option parent links into assembly rows.
        /// </summary>
        public void RegenerateTables()
        {
            // Ensures a file backup is made at most once per call, just before the first legacy
            // group is rebuilt; it stays false when CreateBackupFile returns false, so the next
            // legacy group tries again.
            bool backupFlag = false;

            using (DBConnection connection = new DBConnection(this.DBFilePath, true))
            {
                connection.Execute(TurnOnLegacyAlterTable);

                // すべてのテーブル名リストを検索
                var allTable = connection.Execute(SQLCreater.GetTableNameList());
                // A snapshot of the table names taken before any change; it is updated only when a
                // backup is restored, so tables created later in the loop are not in it.
                List<string> tblAllNames = allTable.AsEnumerable().Select(r => r.Field<string>(0)).ToList();

                // 管理テーブル名リストを検索
                var groupTable = this.GetGroupList(allTable);
                // "Old_" tables left by an interrupted migration are taken out of the group list
                // so they are never migrated as groups; shape and option backups never appear here
                // because GetGroupList already removed names with those suffixes.
                var backUpGroups = groupTable.Where(g => g.StartsWith("Old_")).ToList();
                groupTable.RemoveAll(g => backUpGroups.Contains(g));
                backUpGroups.Sort();
                backUpGroups.Reverse();

                foreach (string group in groupTable)
                {
                    // Only the backup named Old_ followed by exactly this group name is chosen.
                    // Restoring it over the
                    // current table recovers a group whose earlier migration stopped after the
                    // rename below but before the old table was dropped.
                    string backupGroup = backUpGroups.Where(g => g == $"Old_{group}").ToList().FirstOrDefault();
                    // The current table is dropped so the backup can take its name. The backup's
                    // old name is removed from the snapshot so the cleanup loop below does not try
                    // to drop a table that no longer exists under that name.
                    if (!string.IsNullOrEmpty(backupGroup))
                    {
                        connection.Execute(this.DropTableSQL(group));
                        connection.Execute(this.RenameTableSQL(backupGroup, group));
                        tblAllNames.Remove(backupGroup);
                    }

                    // この管理テーブルに関連する古いテーブルをいったん削除
                    foreach (string tName in tblAllNames)
                    {
                        string oldName = $"Old_{group}";
                        // For group "X" this matches "Old_X", "Old_X_Options", "Old_X_Shape" and
                        // "Old_X_Options_Shape", whichever are present in the snapshot.
                        if (tName == oldName || tName == oldName + OptionTableNameSuffix || tName == oldName + ShapeTableNameSuffix
                            || tName == oldName + OptionTableNameSuffix + ShapeTableNameSuffix)
                        {
                            connection.Execute(this.DropTableSQL(tName));
                        }
                    }

                    // 管理テーブルのスキーマを調査する
                    if (!connection.ExistTableColumn(group, CatalogFields.Circuit.ToString()))
                    {
                        // The column is added before the field list is read on the next line, so a
                        // legacy rebuild also copies Circuit into the new table.
                        connection.ExecuteScaler($"ALTER TABLE [{group}] ADD COLUMN " + CatalogFields.Circuit.ToString() + " TEXT");
                    }
                    // Column names of the current main table, used both to detect the newer layout
                    // and as the copy list for a legacy rebuild.
                    var fields = connection.Execute(SQLCreater.GetTableInfo(group)).AsEnumerable().Select(r => r.Field<string>(SQLCreater.TableInfoFields.name.ToString())).ToList();

                    // 付属品管理テーブルのスキーマを調査する
                    string optionsTblName = ToOptionTableName(group);
                    // Decided from the snapshot, so it reflects the tables that existed before
                    // this call.
                    bool existOptionsTbl = tblAllNames.Contains(optionsTblName);
                    if (existOptionsTbl)
                    {
                        if (!connection.ExistTableColumn(optionsTblName, CatalogFields.Circuit.ToString()))
                        {
                            connection.ExecuteScaler($"ALTER TABLE [{optionsTblName}] ADD COLUMN " + CatalogFields.Circuit.ToString() + " TEXT");
                        }
                    }

                    // 管理テーブルのマルチヘッダを調査する（管理テーブルに正面図タグマルチヘッダがあれば新型式とみなす。aka H・X・Y）
                    if (fields.AsEnumerable().Any(f => f == CatalogFields.Front.ToString()))
                    {
                        // アセンブリ管理テーブルのスキーマを調査する
                        string assemTblName = ToAssemblyTableName(group);
                        // An existing assembly table is kept unless it still has a SEQNUMBER
                        // column; in that case it is dropped and recreated empty, and its rows are
                        // discarded. A missing assembly table is simply created.
                        if (tblAllNames.Contains(assemTblName))
                        {
                            // シーケンス番号フィールド変更の再定義チェック
                            var assemFields = connection.Execute(SQLCreater.GetTableInfo(assemTblName)).AsEnumerable().Select(r => r.Field<string>(SQLCreater.TableInfoFields.name.ToString())).ToList();
                            if (assemFields.Any(r => r == CatalogFields.SEQNUMBER.ToString()))
                            {
                                connection.Execute(this.DropTableSQL(assemTblName));
                                connection.Execute(CreateAssemblySQL(group));
                            }
                        }
                        else
                        {
                            // アセンブリ管理テーブルを定義
                            connection.Execute(CreateAssemblySQL(group));
                        }

                        // 付属品管理テーブルのスキーマを調査する
                        if (!existOptionsTbl)
                        {
                            // Only newer-layout groups lacking an option table reach this; their
                            // option table starts empty.
                            connection.Execute(CreateOptionCatalogSQL(group));
                        }
                    }
                    else
                    {
                        // ここから型式管理テーブルのスキーマ変更
                        if (!backupFlag)
                        {
                            // The backup is made before the first destructive rename of a legacy
                            // group; the "(V1)" argument is passed through to FileUtility
                            // unchanged.
                            backupFlag = FileUtility.CreateBackupFile(this.DBFilePath, true, "(V1)");
                        }

                        // ここからシェイプ管理テーブル
                        string shapeTblName = group + ShapeTableNameSuffix;
                        // Backup names use the same "Old_" prefix that the restore and cleanup
                        // steps above search for on the next run.
                        string oldGroup = $"Old_{group}";
                        string oldGroupShape = $"Old_{shapeTblName}";

                        // 型式管理テーブルの再定義
                        connection.Execute(this.RenameTableSQL(group, oldGroup));
                        // The recreated table has the full current schema; if the process stops
                        // between the rename and the drop of the old table, the next run restores
                        // "Old_" over it.
                        connection.Execute(CreateCatalogSQL(group));
                        // The copy list is the old main table's columns plus any shape-table
                        // columns that are CatalogFields names not already listed. For example,
                        // old columns SEQNUMBER, MAKER, CATALOGNO and shape columns SEQNUMBER, W,
                        // Front give SEQNUMBER, MAKER, CATALOGNO, W, Front.
                        List<string> selFields = new List<string>();
                        selFields.AddRange(fields);
                        if (tblAllNames.Contains(shapeTblName))
                        {
                            var shapeFields = connection.Execute(SQLCreater.GetTableInfo(shapeTblName)).AsEnumerable().Select(r => r.Field<string>(SQLCreater.TableInfoFields.name.ToString()))
                                .Where(f => Enum.IsDefined(typeof(CatalogFields), f) && !selFields.Contains(f)).ToList();
                            selFields.AddRange(shapeFields);
                        }
                        // Obsolete is left out of the copy, so every migrated row takes the
                        // column's DEFAULT 0.
                        selFields.Remove(CatalogFields.Obsolete.ToString());
                        // Built before SEQNUMBER is qualified below, so the INSERT column list
                        // keeps the plain names.
                        string strAllFields = string.Join(",", selFields);
                        // SEQNUMBER exists both in the old table and in the joined shape table, so
                        // on the SELECT side it is qualified with the old table name to keep it
                        // unambiguous. The INSERT column list keeps the plain name. For example,
                        // "SEQNUMBER,MAKER" becomes "[Old_X].SEQNUMBER,MAKER" in the SELECT.
                        for (int i = 0; i < selFields.Count; i++)
                        {
                            if (selFields[i] == CatalogFields.SEQNUMBER.ToString())
                            {
                                selFields[i] = $"[{oldGroup}]." + CatalogFields.SEQNUMBER;
                            }
                        }
                        string strAllFieldsOld = string.Join(",", selFields);
                        string sqlStr = $"INSERT INTO [{group}]({strAllFields}) SELECT {strAllFieldsOld} FROM [{oldGroup}]";
                        // Same snapshot check as above, kept for the rename, join and drop steps
                        // that follow.
                        bool existShapeTbl = tblAllNames.Contains(shapeTblName);
                        if (existShapeTbl)
                        {
                            // シェイプ管理テーブルを再定義してINSERT文追加
                            connection.Execute(this.RenameTableSQL(shapeTblName, oldGroupShape));
                            // A LEFT JOIN keeps catalog rows that have no shape row; their shape
                            // columns are inserted as NULL.
                            sqlStr += " LEFT JOIN [" + oldGroupShape + "] ON [" + oldGroup + "]." + CatalogFields.SEQNUMBER + " = [" + oldGroupShape + "]." + CatalogFields.SEQNUMBER;
                        }
                        connection.Execute(sqlStr);
                        // The old tables are dropped only after the INSERT has run, so a failed
                        // copy leaves the "Old_" tables for the next run to restore.
                        connection.Execute(this.DropTableSQL(oldGroup));
                        if (existShapeTbl)
                        {
                            connection.Execute(this.DropTableSQL(oldGroupShape));
                        }

                        // 付属品管理テーブルのスキーマ変更
                        string optionsShapeTblName = optionsTblName + ShapeTableNameSuffix;
                        // For group "X" this is "X_Options_Shape".
                        bool existOptionsShapeTbl = tblAllNames.Contains(optionsShapeTblName);
                        DataTable resultTableOpt = null;
                        if (existOptionsTbl)
                        {
                            // Option backups follow the same "Old_" naming as the main table and
                            // match the cleanup patterns above.
                            string oldGroupOpt = $"Old_{optionsTblName}";
                            string oldGroupOptShape = $"Old_{optionsShapeTblName}";

                            // 付属品管理テーブルの再定義
                            connection.Execute(this.RenameTableSQL(optionsTblName, oldGroupOpt));
                            connection.Execute(CreateOptionCatalogSQL(group));
                            // Unlike the main table, the option copy list comes from
                            // CatalogOptionFields rather than from the old table's columns, so the
                            // old option table joined with its shape table must supply each of
                            // these columns.
                            var optOld = Misc.EnumToStrings(typeof(CatalogOptionFields)).ToList();
                            // Obsolete is skipped so the new option rows take DEFAULT 0.
                            optOld.Remove(CatalogOptionFields.Obsolete.ToString());
                            var allOpt = string.Join(",", optOld);
                            for (int i = 0; i < optOld.Count; i++)
                            {
                                if (optOld[i] == CatalogOptionFields.SEQNUMBER.ToString())
                                {
                                    optOld[i] = $"[{oldGroupOpt}]." + CatalogFields.SEQNUMBER;
                                }
                            }
                            var allOptOld = string.Join(",", optOld);
                            string sqlOptStr = $"INSERT INTO [{optionsTblName}]({allOpt}) SELECT {allOptOld} FROM [{oldGroupOpt}]";
                            if (existOptionsShapeTbl)
                            {
                                // シェイプ管理テーブルを再定義してINSERT文追加
                                connection.Execute(this.RenameTableSQL(optionsShapeTblName, oldGroupOptShape));
                                // Left join on SEQNUMBER, so option rows without shape data are
                                // still copied.
                                sqlOptStr += " LEFT JOIN [" + oldGroupOptShape + "] ON [" + oldGroupOpt + "]." + CatalogFields.SEQNUMBER + " = [" + oldGroupOptShape + "]." + CatalogFields.SEQNUMBER;
                            }
                            connection.Execute(sqlOptStr);

                            // PARENT holds the SEQNUMBER of the main catalog row an option
                            // belonged to; it is read before the old table is dropped because the
                            // new option table has no such column, and it is turned into assembly
                            // rows below.
                            resultTableOpt = connection.Execute($"SELECT PARENT,{CatalogFields.SEQNUMBER} FROM [{oldGroupOpt}]");

                            connection.Execute(this.DropTableSQL(oldGroupOpt));
                            if (existOptionsShapeTbl)
                            {
                                connection.Execute(this.DropTableSQL(oldGroupOptShape));
                            }
                        }
                        else
                        {
                            // A legacy group without an option table gets an empty one.
                            connection.Execute(CreateOptionCatalogSQL(group));
                        }
                        // IF NOT EXISTS leaves an assembly table that is already present in place.
                        connection.Execute(CreateAssemblySQL(group));

                        if (resultTableOpt != null)
                        {
                            List<string> asmNames = new List<string>();

                            // Each distinct PARENT becomes one assembly named by the parent's
                            // CATALOGNO. For PARENT 5 with CATALOGNO "ABC" and options 11 and 12,
                            // the rows are ("ABC", 5, 0, 1), ("ABC", 11, 1, 1) and ("ABC", 12, 1,
                            // 1) as Name, ItemNumber, IsOption and Count.
                            foreach (var rows in resultTableOpt.AsEnumerable().GroupBy(r => r.Field<long>("PARENT")))
                            {
                                // Reads from the rebuilt main table, which already holds the
                                // migrated rows.
                                string sqlCat = SQLSelectCatalog(group) + $" WHERE {CatalogFields.SEQNUMBER} = {rows.Key}";
                                var dataTableCat = connection.Execute(sqlCat);
                                // When the parent row is not found, that PARENT group is skipped
                                // and its option links are not carried over.
                                if (dataTableCat.Rows.Count != 0)
                                {
                                    DataRow dr = dataTableCat.AsEnumerable().First();
                                    string asmName = dr.Field<string>(CatalogFields.CATALOGNO.ToString());

                                    // A name already used by an earlier parent gets "_1" appended,
                                    // so two parents both named "ABC" give "ABC" and "ABC_1".
                                    int depCount = 0;
                                    var asmNameCal = asmName;
                                    if (asmNames.Contains(asmNameCal))
                                    {
                                        depCount++;
                                        asmNameCal = asmName + "_" + depCount;
                                    }
                                    asmNames.Add(asmNameCal);
                                    // A null catalog number becomes an empty name, and single
                                    // quotes are doubled for the SQL string literal.
                                    string asmNameSql = (asmNameCal ?? string.Empty).Replace("'", "''");

                                    string sqlAsm = "INSERT INTO [" + ToAssemblyTableName(group) + "]"
                                        + " (" + CatalogAssemblyFields.Name
                                        + ", " + CatalogAssemblyFields.ItemNumber
                                        + ", " + CatalogAssemblyFields.IsOption
                                        + ", " + CatalogAssemblyFields.Count
                                        + ")"
                                        + " VALUES ";

                                    // The parent itself is stored as a non-option item with count
                                    // 1.
                                    string sqlAsmStr = sqlAsm + $"('{asmNameSql}', {rows.Key}, {0}, {1})";
                                    connection.Execute(sqlAsmStr);

                                    foreach (var detailRow in rows)
                                    {
                                        // Each option row keeps its own SEQNUMBER as the item
                                        // number and is stored with IsOption 1 and count 1.
                                        long seq = detailRow.Field<long>(CatalogFields.SEQNUMBER.ToString());
                                        string sqlAsmInt = sqlAsm + $"('{asmNameSql}', {seq}, {1}, {1})";
                                        connection.Execute(sqlAsmInt);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The column list is every CatalogFields member, so both tables must have all of those
        /// columns.
        /// </summary>
        private string CopyCatalogSQL(string srcTable, string dstTable)
        {
            var fields = Misc.EnumToStrings(typeof(CatalogFields)).ToArray();
            return this.CopyTableSQL(fields, srcTable, dstTable);
        }

        /// <summary>
        /// Takes group names and applies the option suffix to both source and destination.
        /// </summary>
        private string CopyOptionSQL(string srcGroup, string dstGroup)
        {
            var fields = Misc.EnumToStrings(typeof(CatalogOptionFields)).ToArray();
            return this.CopyTableSQL(fields, ToOptionTableName(srcGroup), ToOptionTableName(dstGroup));
        }

        /// <summary>
        /// Takes group names and applies the assembly suffix to both source and destination.
        /// </summary>
        private string CopyAssemblySQL(string srcGroup, string dstGroup)
        {
            var fields = Misc.EnumToStrings(typeof(CatalogAssemblyFields)).ToArray();
            return this.CopyTableSQL(fields, ToAssemblyTableName(srcGroup), ToAssemblyTableName(dstGroup));
        }

        /// <summary>
        /// Uses the same list on both sides, so columns map by name and not by table position.
        /// </summary>
        private string CopyTableSQL(IEnumerable<string> fields, string srcGroup, string dstGruop)
        {
            return $"INSERT INTO [{dstGruop}]({string.Join(",", fields)}) SELECT {string.Join(",", fields)} FROM [{srcGroup}];";
        }

        /// <summary>
        /// Names are wrapped in square brackets so that spaces or symbols in a group name still
        /// form one identifier.
        /// </summary>
        private string RenameTableSQL(string nameFrom, string nameTo)
        {
            return $"ALTER TABLE [{nameFrom}] RENAME TO [{nameTo}]";
        }

        /// <summary>
        /// Bracketed like RenameTableSQL; there is no IF EXISTS, so a missing table makes the
        /// statement throw.
        /// </summary>
        private string DropTableSQL(string name)
        {
            return "DROP TABLE [" + name + "]";
        }

        /// <summary>
        /// IF NOT EXISTS makes a repeated call harmless. SEQNUMBER is the primary key and is filled
        /// by the caller, MAKER and CATALOGNO are NOT NULL, and Obsolete defaults to 0. The shape
        /// column names come from ProjectDBDef.CatalogShape and must spell the same as the matching
        /// CatalogFields members for the SELECT and copy lists to find them.
        /// </summary>
        private static string CreateCatalogSQL(string tableName)
        {
            string sql = $@"CREATE TABLE IF NOT EXISTS '{tableName}' ({CatalogFields.SEQNUMBER} INTEGER NOT NULL,"
                + "Category TEXT,MAKER TEXT NOT NULL,CATALOGNO TEXT NOT NULL,"
                + "FAMILY TEXT,CONTACT TEXT,MODEL TEXT,COUNTA INTEGER,COUNTB INTEGER,PINLIST TEXT,"
                + "MODEL2 TEXT,COUNTA2 INTEGER,COUNTB2 INTEGER,PINLIST2 TEXT,"
                + "HEIGHT REAL,DEPTH REAL,HOLEX REAL,HOLEY REAL,HOLER REAL,HOLEW REAL,"
                + "WIRENUMBER TEXT,CABLECOLOR TEXT,SIGNALNAME TEXT,"
                + "SPEC TEXT,SPEC1 TEXT,SPEC2 TEXT,SPEC3 TEXT,SPEC4 TEXT,SPEC5 TEXT,"
                + "userDef1 TEXT,userDef2 TEXT,userDef3 TEXT,userDef4 TEXT,userDef5 TEXT,userDef6 TEXT,userDef7 TEXT,userDef8 TEXT,userDef9 TEXT,userDef10 TEXT,"
                + $"{ProjectDBDef.CatalogShape.W} REAL, " // 幅
                + $"{ProjectDBDef.CatalogShape.H} REAL, " // 高さ
                + $"{ProjectDBDef.CatalogShape.D} REAL, " // 奥行き
                + $"{ProjectDBDef.CatalogShape.E} REAL, " // 取付寸法
                + $"{ProjectDBDef.CatalogShape.Front} TEXT, " // 正面図
                + $"{ProjectDBDef.CatalogShape.Right} TEXT, " // 右側面図
                + $"{ProjectDBDef.CatalogShape.Left} TEXT, " // 左側面図
                + $"{ProjectDBDef.CatalogShape.Top} TEXT, " // 上面図
                + $"{CatalogFields.Obsolete} BIT DEFAULT 0, " // 廃番
                + $"{ProjectDBDef.CatalogShape.Circuit} TEXT," // 回路図
                + $"PRIMARY KEY({CatalogFields.SEQNUMBER}));";
            return sql;
        }

        /// <summary>
        /// Same layout rules as CreateOptionCatalogSQL's main-table counterpart, keyed by the
        /// option row's own SEQNUMBER; it has no link column to a parent row.
        /// </summary>
        private static string CreateOptionCatalogSQL(string group)
        {
            string sql = $@"CREATE TABLE IF NOT EXISTS '{ToOptionTableName(group)}' ({CatalogOptionFields.SEQNUMBER} INTEGER NOT NULL,"
                + $"REQUIRED BIT,{CatalogOptionFields.Category} TEXT,{CatalogOptionFields.MAKER} TEXT NOT NULL,"
                + $"{CatalogOptionFields.CATALOGNO} TEXT NOT NULL,"
                + $"{CatalogOptionFields.HEIGHT} REAL,{CatalogOptionFields.DEPTH} REAL,{CatalogOptionFields.HOLEX} REAL,{CatalogOptionFields.HOLEY} REAL,{CatalogOptionFields.HOLER} REAL,{CatalogOptionFields.HOLEW} REAL,"
                + $"{CatalogOptionFields.WIRENUMBER} TEXT,{CatalogOptionFields.CABLECOLOR} TEXT,{CatalogOptionFields.SIGNALNAME} TEXT,"
                + $"{CatalogOptionFields.SPEC} TEXT,"
                + $"{CatalogOptionFields.userDef1} TEXT,{CatalogOptionFields.userDef2} TEXT,{CatalogOptionFields.userDef3} TEXT,{CatalogOptionFields.userDef4} TEXT,{CatalogOptionFields.userDef5} TEXT,{CatalogOptionFields.userDef6} TEXT,{CatalogOptionFields.userDef7} TEXT,{CatalogOptionFields.userDef8} TEXT,{CatalogOptionFields.userDef9} TEXT,{CatalogOptionFields.userDef10} TEXT,"
                + $"{ProjectDBDef.CatalogShape.W} REAL, " // 幅
                + $"{ProjectDBDef.CatalogShape.H} REAL, " // 高さ
                + $"{ProjectDBDef.CatalogShape.D} REAL, " // 奥行き
                + $"{ProjectDBDef.CatalogShape.E} REAL, " // 取付寸法
                + $"{ProjectDBDef.CatalogShape.Front} TEXT, " // 正面図
                + $"{ProjectDBDef.CatalogShape.Right} TEXT, " // 右側面図
                + $"{ProjectDBDef.CatalogShape.Left} TEXT, " // 左側面図
                + $"{ProjectDBDef.CatalogShape.Top} TEXT, " // 上面図
                + $"{CatalogOptionFields.Obsolete} BIT  DEFAULT 0, " // 廃番
                + $"{CatalogOptionFields.Circuit} TEXT, " // 回路図
                + $"PRIMARY KEY({CatalogOptionFields.SEQNUMBER}));";
            return sql;
        }

        /// <summary>
        /// The composite key allows one item number to appear in an assembly once as a main part
        /// and once as an option, but not twice with the same IsOption value.
        /// </summary>
        private static string CreateAssemblySQL(string group)
        {
            string sql = $"CREATE TABLE IF NOT EXISTS '{ToAssemblyTableName(group)}'"
                + $"({CatalogAssemblyFields.Name} TEXT,{CatalogAssemblyFields.ItemNumber} INTEGER,{CatalogAssemblyFields.IsOption} BIT,{CatalogAssemblyFields.Count} INTEGER,{CatalogAssemblyFields.Comment} TEXT, "
                + $"PRIMARY KEY({CatalogAssemblyFields.Name},{CatalogAssemblyFields.ItemNumber},{CatalogAssemblyFields.IsOption}))";
            return sql;
        }

        /// <summary>
        /// Lists columns in CatalogFields order; ExportToSQLite uses the result as the schema of
        /// the table it fills.
        /// </summary>
        public static string SQLSelectCatalog(string groupName)
        {
            var fields = Misc.EnumToStrings(typeof(CatalogFields)).ToArray();
            return $"SELECT {string.Join(",", fields)} FROM [{groupName}]";
        }

        /// <summary>
        /// Same as SQLSelectCatalog, for the option table of the group.
        /// </summary>
        public static string SQLSelectOption(string groupName)
        {
            var fields = Misc.EnumToStrings(typeof(CatalogOptionFields)).ToArray();
            return $"SELECT {string.Join(",", fields)} FROM [{ToOptionTableName(groupName)}]";
        }

        /// <summary>
        /// Same as SQLSelectCatalog, for the assembly table of the group.
        /// </summary>
        public static string SQLSelectAssembly(string groupName)
        {
            var fields = Misc.EnumToStrings(typeof(CatalogAssemblyFields)).ToArray();
            return $"SELECT {string.Join(",", fields)} FROM [{ToAssemblyTableName(groupName)}]";
        }

        /// <summary>
        /// Only appends the suffix; it does not check that the table exists.
        /// </summary>
        public static string ToOptionTableName(string group)
        {
            return group + OptionTableNameSuffix;
        }

        public static string ToAssemblyTableName(string group)
        {
            return group + AssemblyTableNameSuffix;
        }

        /// <summary>
        /// Writes one group into a new SQLite file, replacing any file already at the path. Each of
        /// the three tables is read back empty to get a DataTable with its schema, the caller's
        /// rows are copied in, and an adapter update inserts them within one transaction. It
        /// returns true after the commit; exceptions propagate to the caller.
        /// </summary>
        public static bool ExportToSQLite(string filePath, string group, DataTable main, DataTable option, DataTable assem)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            // DBファイルを作成
            DBConnection.CreateFile(filePath);

            using (DBConnection connection = new DBConnection(filePath, true))
            using (DBConnectionAdapter adapter = new DBConnectionAdapter(connection))
            {
                connection.BeginTransaction();

                adapter.Execute(CreateCatalogSQL(group));
                adapter.Execute(CreateOptionCatalogSQL(group));
                adapter.Execute(CreateAssemblySQL(group));

                // The freshly created table is empty, so this returns only the schema for the rows
                // copied in next.
                var mainDataTable = adapter.Execute(CatalogManager.SQLSelectCatalog(group));
                // ImportRow matches columns by name; source columns with no match are ignored.
                foreach (var row in main.Rows)
                {
                    mainDataTable.ImportRow((DataRow)row);
                }
                // ImportRow keeps each source row's state, so every row is marked Added here so
                // that Update issues an INSERT for all of them.
                foreach(var row in mainDataTable.AsEnumerable())
                {
                    row.SetAdded();
                }
                adapter.Update(mainDataTable);

                var optionDataTable = adapter.Execute(CatalogManager.SQLSelectOption(group));
                foreach (var row in option.Rows)
                {
                    optionDataTable.ImportRow((DataRow)row);
                }
                foreach (var row in optionDataTable.AsEnumerable())
                {
                    row.SetAdded();
                }
                adapter.Update(optionDataTable);

                var assemDataTable = adapter.Execute(CatalogManager.SQLSelectAssembly(group));
                foreach (var row in assem.Rows)
                {
                    assemDataTable.ImportRow((DataRow)row);
                }
                foreach (var row in assemDataTable.AsEnumerable())
                {
                    row.SetAdded();
                }
                adapter.Update(assemDataTable);

                // All three tables are committed together.
                connection.CommitTransaction();
            }

            return true;
        }

        /// <summary>
        /// Writes one group to a new Excel workbook, replacing any file at the path, with one sheet
        /// each for the assembly, option and main rows. The sheet name suffixes "(アセンブリ)" and
        /// "(付属品)" are the texts ImportFromExcel looks for to route sheets back to the right table.
        /// Returns true after saving; exceptions propagate.
        /// </summary>
        public static bool ExportToExcel(string filePath, string group, DataTable main, DataTable option, DataTable assem)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            // Builds a two-dimensional block for one sheet: row 0 holds the header texts, and each
            // data row is shifted down by one. A table with 3 rows and 5 columns gives a 4 by 5
            // array.
            System.Func<DataTable, object[,]> convertFunc = (tbl) =>
            {
                object[,] dataList = new object[tbl.Rows.Count + 1, tbl.Columns.Count];
                for (int c = 0; c < tbl.Columns.Count; c++)
                {
                    // Unknown column names pass through ToHeaderText unchanged.
                    dataList[0, c] = ToHeaderText(tbl.Columns[c].ColumnName);
                }

                for (int r = 0; r < tbl.Rows.Count; r++)
                {
                    var data = tbl.Rows[r].ItemArray;
                    for (int c = 0; c < data.Length; c++)
                    {
                        dataList[r + 1, c] = data[c];
                    }
                }

                return dataList;
            };

            // Creates the COM object for the class id, cast to Excel.Application; the nested using
            // blocks dispose the workbook before the application wrapper.
            using (var excel = new ComWrapper<Excel.Application>((Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")))))
            using (var book = ExcelUtility.CreateDocument(excel.ComObject))
            {
                // The main sheet takes the plain group name, the other two add a suffix.
                using (var sheetAssem = ExcelUtility.CreateSheet(book, group + "(アセンブリ)"))
                {
                    var data = convertFunc(assem);
                    ExcelUtility.SetValues(sheetAssem, "A1", data);
                }

                using (var sheetOption = ExcelUtility.CreateSheet(book, group + "(付属品)"))
                {
                    var data = convertFunc(option);
                    ExcelUtility.SetValues(sheetOption, "A1", data);
                }

                using (var sheet = ExcelUtility.CreateSheet(book, group))
                {
                    var data = convertFunc(main);
                    ExcelUtility.SetValues(sheet, "A1", data);
                }

                // Saves to the given path without showing dialogs.
                ExcelUtility.SaveAsWithoutDialogs(excel, book, filePath);
            }

            return true;
        }

        /// <summary>
        /// Reads every worksheet of a workbook into a DataSet, one DataTable per usable sheet,
        /// named after the sheet. Only columns whose header text maps to a known column name are
        /// kept; the first row is the header and all later rows become data rows.
        /// </summary>
        public static DataSet LoadTablesFromExcel(string filePath)
        {
            DataSet dataset = new DataSet();

            using (var excel = new ComWrapper<Excel.Application>((Excel.Application)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")))))
            using (var book = ExcelUtility.OpenDocument(excel.ComObject, filePath))
            using (var sheets = new ComWrapper<Excel.Sheets>(book.ComObject.Sheets))
            {
                // Sheets are indexed from 1 through Count.
                for (int i = 1; i < sheets.ComObject.Count + 1; i++)
                {
                    var sheet = new ComWrapper<Excel.Worksheet>((Excel.Worksheet)sheets.ComObject[i]);

                    var minRow = 1;
                    var maxRow = ExcelUtility.GetMaxRowAndCol(sheet).Item1;
                    var minCol = 1;
                    var maxCol = ExcelUtility.GetMaxRowAndCol(sheet).Item2;

                    // A sheet with at most one used row or at most one used column is skipped, so
                    // a sheet holding only a header row is not loaded.
                    if (maxRow <= minRow || maxCol <= minCol)
                    {
                        continue;
                    }

                    // The value of a multi-cell range is a 1-based object array, which is why the
                    // loops below start at 1.
                    var values = ExcelUtility.GetRange(sheet, "A1", maxRow, maxCol).ComObject.Value as object[,];
                    var dim2 = values.GetLength(1);

                    Dictionary<int, string> headerDict = new Dictionary<int, string>();
                    for (int c = 1; c <= dim2; c++)
                    {
                        string header = string.Empty;
                        var data = values[1, c];
                        if (data != null)
                        {
                            header = data.ToString();
                        }

                        // A header is kept only when the lookup changed it, that is when it was a
                        // known header text; empty cells give an empty name and are dropped.
                        string converted = ToColumnName(header);
                        if (converted != header)
                        {
                            headerDict[c] = converted;
                        }
                    }

                    // 1件も有効なカラムが無ければスキップ
                    if (!headerDict.Any())
                    {
                        continue;
                    }

                    // The sheet name becomes the table name so ImportFromExcel can route the table
                    // by its suffix text.
                    var dt = new DataTable(sheet.ComObject.Name);
                    foreach (var pair in headerDict)
                    {
                        // Two sheet columns whose headers map to the same name make this Add throw
                        // a duplicate-name exception.
                        dt.Columns.Add(pair.Value);
                    }

                    // Blank rows inside the used range are added too; Import later skips rows that
                    // have a null MAKER or CATALOGNO or no values at all.
                    for (int r = 2; r <= values.GetLength(0); r++)
                    {
                        var row = dt.NewRow();
                        foreach (var pair in headerDict)
                        {
                            row[pair.Value] = values[r, pair.Key];
                        }

                        dt.Rows.Add(row);
                    }

                    dataset.Tables.Add(dt);
                }
            }

            return dataset;
        }

        /// <summary>
        /// Receives a percentage from 0 to 100; returning false stops the running import.
        /// </summary>
        public delegate bool SetProgressStatusDelegate(int pos);
        /// <summary>
        /// Shared by all imports in the process, so it must be set or cleared by the caller around
        /// each import.
        /// </summary>
        public static SetProgressStatusDelegate SetProgressStatus = null;

        /// <summary>
        /// Merges source rows into a main or option table. Columns are matched by name ignoring
        /// case, each value is converted to the destination column type, and rows with a null MAKER
        /// or CATALOGNO, a failed conversion or no values are skipped. Rows identical to an
        /// existing row are ignored; a non-zero SEQNUMBER that already exists replaces that row,
        /// and any other row is appended under a new sequence number. Returns false only when the
        /// progress callback cancels.
        /// </summary>
        public static bool Import(DataTable dstTable, DataTable srcTable)
        {
            // Lists a table's column names; the intersection of both lists, compared ignoring
            // case, decides which columns are imported.
            System.Func<DataTable, List<string>> convertFunc = (tbl) =>
            {
                List<string> list = new List<string>();
                foreach (DataColumn col in tbl.Columns)
                {
                    list.Add(col.ColumnName);
                }

                return list;
            };

            // インポートに対応するカラム
            List<string> validColumns = convertFunc(dstTable).Intersect(convertFunc(srcTable), StringComparer.OrdinalIgnoreCase).ToList();

            // 手動インクリメント列のために通し番号を取得
            long newSeq;
            const CatalogFields seqNumCol = CatalogFields.SEQNUMBER;
            string seqColumn = seqNumCol.ToString();
            {
                // New rows are numbered from one past the current maximum: an empty table starts
                // at 1, and a table whose highest SEQNUMBER is 41 gives the first new row 42.
                newSeq = 0;
                if (dstTable.Rows.Count > 0)
                {
                    newSeq = dstTable.AsEnumerable().Max(r => r.Field<long>(seqColumn));
                }

                newSeq++;
            }

            // Reports 0 once before the loop starts.
            SetProgressStatus?.Invoke(0);
            var srcTableRowCount = srcTable.Rows.Count;
            foreach (DataRow srcRow in srcTable.AsEnumerable())
            {
                // 反映の成否
                int index = srcTable.Rows.IndexOf(srcRow);
                if (SetProgressStatus != null)
                {
                    // The percentage is rounded up; with 200 rows, row 0 reports 0, row 1 reports
                    // 1 and row 199 reports 100. Returning false here leaves the rows already
                    // merged in the table.
                    if (!SetProgressStatus(Convert.ToInt32(Math.Ceiling((double)index / srcTableRowCount * 100d))))
                    {
                        return false; // 中止
                    }
                }

                // A new detached row starts with the destination's column defaults; it is attached
                // only if it is added below.
                DataRow dstRow = dstTable.NewRow();
                bool hasError = false;
                bool hasValue = false;
                foreach (string column in validColumns)
                {
                    DataColumn dstColumn = dstTable.Columns[column];
                    object data = srcRow[column];

                    // A missing MAKER or CATALOGNO rejects the whole row; other missing values
                    // simply stay unset. The check runs only when those columns are among the
                    // matched ones.
                    if (data == null || data == DBNull.Value)
                    {
                        if (string.Compare(column, CatalogFields.MAKER.ToString(), true) == 0 
                            || string.Compare(column, CatalogFields.CATALOGNO.ToString(), true) == 0)
                        {
                            hasError = true;
                            break;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    try
                    {
                        // Conversion uses Convert.ChangeType, so a text "12.5" becomes a double,
                        // while text such as "abc" for a numeric column throws and rejects the
                        // row.
                        dstRow[column] = Convert.ChangeType(data, dstColumn.DataType);
                        hasValue = true;
                        continue;
                    }
                    catch (Exception ex)
                    {
                    }

                    hasError = true;
                    break;
                }

                if (hasError == true)
                {
                    continue;
                }

                // A row in which every matched value was null is skipped rather than added as an
                // empty record.
                if (hasValue == false)
                {
                    continue;
                }

                // The comparison below checks every column value, so a row identical to an
                // existing one is skipped.
                var newRow = dstRow;

                // 新規行でない
                if (dstTable.AsEnumerable().Any(r => DataRowComparer.Default.Equals(newRow, r)))
                {
                    continue;
                }

                // 通し番号
                long seq = ((newRow[seqColumn] == DBNull.Value) ? 0 : newRow.Field<long>(seqColumn));

                // 追加か更新かを決める
                DataRow existingRow = null;
                // A missing or zero sequence number always means a new row; only a non-zero value
                // is looked up among existing rows.
                if (seq != 0)
                {
                    existingRow = dstTable.AsEnumerable().FirstOrDefault(r => r.Field<long>(seqColumn) == seq);
                }

                bool isExist = (existingRow != null);
                if (!isExist)
                {
                    // 追加の場合のみ、通し番号の登録
                    newRow[seqColumn] = newSeq++;
                    // A source sequence number not found in the table is replaced here; source
                    // SEQNUMBER 7 with a maximum of 41 is stored as 42.
                    dstTable.Rows.Add(newRow);
                }
                else
                {
                    // 更新
                    existingRow.ItemArray = newRow.ItemArray;
                }
            }

            // Reached after all rows; skipped rows do not make the result false.
            return true;
        }

        /// <summary>
        /// Merges assembly rows using the key of Name, ItemNumber and IsOption instead of a
        /// sequence number. Column names must match exactly, nulls are left unset without rejecting
        /// the row, and a failed type conversion skips the row. Identical rows are ignored, a row
        /// with an existing key replaces that row's values, and any other row is appended as it is.
        /// Returns false only when the progress callback cancels.
        /// </summary>
        public static bool ImportAssembly(DataTable dstTable, DataTable srcTable)
        {
            System.Func<DataTable, List<string>> convertFunc = (tbl) =>
            {
                List<string> list = new List<string>();
                foreach (DataColumn col in tbl.Columns)
                {
                    list.Add(col.ColumnName);
                }

                return list;
            };

            // インポートに対応するカラム
            List<string> validColumns = convertFunc(dstTable).Intersect(convertFunc(srcTable)).ToList();

            // Progress is reported the same way as in Import.
            SetProgressStatus?.Invoke(0);
            var srcTableRowCount = srcTable.Rows.Count;
            foreach (DataRow srcRow in srcTable.AsEnumerable())
            {
                // 反映の成否
                int index = srcTable.Rows.IndexOf(srcRow);
                if (SetProgressStatus != null)
                {
                    if (!SetProgressStatus(Convert.ToInt32(Math.Ceiling((double)index / srcTableRowCount * 100d))))
                    {
                        return false; // 中止
                    }
                }

                // There is no check for an all-null row here, so such a row is added unless it
                // equals an existing one.
                DataRow dstRow = dstTable.NewRow();
                bool hasError = false;
                foreach (string column in validColumns)
                {
                    DataColumn dstColumn = dstTable.Columns[column];
                    object data = srcRow[column];

                    if (data == null || data == DBNull.Value)
                    {
                        continue;
                    }

                    try
                    {
                        dstRow[column] = Convert.ChangeType(data, dstColumn.DataType);
                        continue;
                    }
                    catch (Exception ex)
                    {
                    }

                    hasError = true;
                    break;
                }

                if (hasError == true)
                {
                    continue;
                }

                var newRow = dstRow;

                // 新規行でない
                if (dstTable.AsEnumerable().Any(r => DataRowComparer.Default.Equals(newRow, r)))
                {
                    continue;
                }

                // アセンブリのキー
                long seq = ((newRow[CatalogAssemblyFields.ItemNumber.ToString()] == DBNull.Value) ? 0 : newRow.Field<long>(CatalogAssemblyFields.ItemNumber.ToString()));
                // A missing ItemNumber counts as 0, a missing Name as empty and a missing IsOption
                // as false when the key is built.
                string name = (newRow[CatalogAssemblyFields.Name.ToString()] == DBNull.Value) ? string.Empty : newRow.Field<string>(CatalogAssemblyFields.Name.ToString());
                bool isOpt = (newRow[CatalogAssemblyFields.IsOption.ToString()] != DBNull.Value) && newRow.Field<bool>(CatalogAssemblyFields.IsOption.ToString());

                // 追加か更新かを決める
                DataRow existingRow = null;
                // Finds the first row whose three key parts all match; the composite primary key
                // of the assembly table allows at most one such row in the database.
                existingRow = dstTable.AsEnumerable().FirstOrDefault(r =>
                {
                    if (r.Field<long>(CatalogAssemblyFields.ItemNumber.ToString()) == seq)
                    {
                        if (r.Field<string>(CatalogAssemblyFields.Name.ToString()) == name)
                        {
                            return (r.Field<bool>(CatalogAssemblyFields.IsOption.ToString()) == isOpt);
                        }
                    }

                    return false;
                });

                // A match replaces every column of the existing row with the new row's values.
                bool isExist = (existingRow != null);
                if (!isExist)
                {
                    dstTable.Rows.Add(newRow);
                }
                else
                {
                    // 更新
                    existingRow.ItemArray = newRow.ItemArray;
                }
            }

            // Reached after all rows; skipped rows do not make the result false.
            return true;
        }

        /// <summary>
        /// Loads a workbook and merges each sheet into one of the three tables by sheet name. A
        /// name containing "(付属品)" goes to the option table, one containing "(アセンブリ)" to the
        /// assembly table, and any other sheet to the main table. It returns false when no sheet
        /// could be loaded or when an import is cancelled; rows merged before a cancel stay in the
        /// tables.
        /// </summary>
        public static bool ImportFromExcel(string excelPath, DataTable mainTable, DataTable optionTable, DataTable assem)
        {
            var set = LoadTablesFromExcel(excelPath);
            if (set.Tables.Count == 0)
            {
                return false;
            }

            foreach (DataTable table in set.Tables)
            {
                // The option check comes first, so a sheet name containing both suffix texts is
                // treated as options.
                if (table.TableName.Contains("(付属品)"))
                {
                    try
                    {
                        // Loading is suspended for notifications and constraint checks during the
                        // merge; EndLoadData in the finally block runs even on cancel or exception
                        // and enforces the constraints again.
                        optionTable.BeginLoadData();
                        if (!Import(optionTable, table))
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        optionTable.EndLoadData();
                    }
                    continue;
                }

                if (table.TableName.Contains("(アセンブリ)"))
                {
                    try
                    {
                        assem.BeginLoadData();
                        if (!ImportAssembly(assem, table))
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        assem.EndLoadData();
                    }
                    continue;
                }

                // Sheets without either suffix text, including ones with unrelated names, are
                // merged into the main table.
                try
                {
                    mainTable.BeginLoadData();
                    if (!Import(mainTable, table))
                    {
                        return false;
                    }
                }
                finally
                {
                    mainTable.EndLoadData();
                }
            }

            return true;
        }

        /// <summary>
        /// Reads every table of a SQLite file into memory, closes the connection, then merges each
        /// table into the option, assembly or main DataTable by its name suffix. Unlike
        /// ImportFromExcel, a file with no tables returns true; false means an import was
        /// cancelled.
        /// </summary>
        public static bool ImportFromSQLite(string filePath, DataTable mainTable, DataTable optionTable, DataTable assem)
        {
            DataSet set = new DataSet();
            using (DBConnection connection = new DBConnection(filePath, true))
            {
                var tableNames = connection.Execute(SQLCreater.GetTableNameList()).AsEnumerable().Select(r => r.Field<string>(0)).ToList();
                foreach (string name in tableNames)
                {
                    // Tables are read whole, without a column list, so the matched columns are
                    // decided later by Import.
                    DataTable dt = connection.Execute($@"SELECT * FROM [{name}]");
                    dt.TableName = name;
                    set.Tables.Add(dt);
                }
            }

            foreach (DataTable table in set.Tables)
            {
                // Suffix tests here are the same case-sensitive EndsWith checks used by
                // GetGroupList.
                if (table.TableName.EndsWith(CatalogManager.OptionTableNameSuffix))
                {
                    try
                    {
                        optionTable.BeginLoadData();
                        if (!Import(optionTable, table))
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        optionTable.EndLoadData();
                    }
                    continue;
                }

                if (table.TableName.EndsWith(CatalogManager.AssemblyTableNameSuffix))
                {
                    try
                    {
                        assem.BeginLoadData();
                        if (!ImportAssembly(assem, table))
                        {
                            return false;
                        }
                    }
                    finally
                    {
                        assem.EndLoadData();
                    }
                    continue;
                }

                // Every table without the option or assembly suffix, including a second group's
                // main table or a "_Shape" table, is merged into mainTable.
                try
                {
                    mainTable.BeginLoadData();
                    if (!Import(mainTable, table))
                    {
                        return false;
                    }
                }
                finally
                {
                    mainTable.EndLoadData();
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the stored count of one item in one assembly, or 0 when the assembly name is
        /// empty, the group has no assembly table or no row matches. A caller's connection is used
        /// as given and left open; otherwise a connection on SystemManager.Instance.CatalogDBPath,
        /// not DBFilePath, is opened and disposed here.
        /// </summary>
        public static int GetCount(string group, string assm, bool isOption, long seqNum, DBConnection conn = null)
        {
            // Returns before any connection is opened.
            if (string.IsNullOrEmpty(assm))
            {
                return 0;
            }

            var connection = conn;
            bool needClose = false;
            if (connection == null)
            {
                // Only a connection opened here is marked for disposal, so a caller-supplied
                // connection is never closed by this method.
                connection = new DBConnection(SystemManager.Instance.CatalogDBPath, true);
                needClose = true;
            }

            try
            {
                // The assembly table name is built from the group name plus the suffix, the same
                // rule as ToAssemblyTableName.
                var tblInfo = connection.Execute(SQLCreater.ExistTableName(group + AssemblyTableNameSuffix));
                if ((tblInfo != null) && (tblInfo.Rows.Count > 0))
                {
                    // Single quotes in the assembly name are doubled so it stays one SQL string
                    // literal.
                    string assmSql = assm.Replace("'", "''");
                    var sql = $"SELECT {CatalogAssemblyFields.Count} FROM [{group}{AssemblyTableNameSuffix}] " 
                        + $"WHERE {CatalogAssemblyFields.Name} = '{assmSql}'"
                        + $" AND {CatalogAssemblyFields.IsOption} = {(isOption ? 1 : 0)} AND {CatalogAssemblyFields.ItemNumber} = {seqNum}";
                    var dt = connection.Execute(sql);
                    if ((dt == null) || (dt.Rows.Count == 0))
                    {
                        return 0;
                    }
                    else
                    {
                        // The key of Name, ItemNumber and IsOption allows at most one matching
                        // row; the stored integer is read as long and narrowed to int, and a value
                        // outside the int range throws.
                        return Convert.ToInt32(dt.AsEnumerable().First().Field<long>(CatalogAssemblyFields.Count.ToString()));
                    }
                }

                return 0;
            }
            finally
            {
                // Runs on every return path, including the early returns of 0.
                if (needClose)
                {
                    connection.Dispose();
                }
            }
        }
    }
}
