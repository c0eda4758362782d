/*
 * Builds the lists of attributes a user can pick for each kind of generated sheet (parts list,
 * parts summary, connection list, terminal block table, table of contents, device list, cable
 * list). The constructor reads symbol prompts and tags from the manager database once.
 * SetAttributes then fills a three-column table of group, key and display name from fixed rows and
 * the shared helper methods. Categories reuse the same helpers, so a change in one helper changes
 * several lists. For the table of contents it also reads project-specific attribute names from the
 * master database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.SQLite;

namespace EVNETO.ProjectObject;

public class SheetAttribute
{
    public enum Category
    {
        Buhin,
        BuhinShukei,
        NetList,
        Tanshidai,
        Mokuji,
        DeviceList,
        CableList
    }

    public enum Direction
    {
        Upper,
        Lower
    }

    public enum Output
    {
        NewPage,
        CurrentPage,
        Excel,
        Csv
    }

    /// <summary>
    /// Maps each display name to its category; CategoryToString searches it in reverse, so every
    /// category should appear here exactly once.
    /// </summary>
    public static Dictionary<string, Category> OutputLists = new()
    {
        { "部品表(器具番号＋ロケーション)", Category.Buhin },
        { "部品集計表(メーカー＋型番)", Category.BuhinShukei },
        { "接続リスト", Category.NetList },
        { "端子台表", Category.Tanshidai },
        { "目次", Category.Mokuji },
        { "機器リスト", Category.DeviceList },
        { "ケーブルリスト", Category.CableList }
    };

    /// <summary>
    /// Loaded once in the constructor and reused by every SetAttributes call; rows with an empty
    /// Prompt are left out, and the rest keep the database SortOrder.
    /// </summary>
    private readonly DataTable _symbolTable;

    public SheetAttribute()
    {
        using (var connection = new DBConnection(SystemManager.Instance.ManagerDBPath, true))
        {
            _symbolTable = connection.Execute("SELECT Prompt, Tag FROM M_Symbol WHERE NOT Prompt = '' ORDER BY SortOrder;");
        }
    }

    /// <summary>
    /// Does a linear scan of OutputLists and returns the first display name mapped to the category,
    /// or null if none is mapped.
    /// </summary>
    public static string CategoryToString(Category category)
    {
        foreach (var pair in OutputLists)
            if (pair.Value == category)
                return pair.Key;
        return null;
    }

    /// <summary>
    ///     出力種別ごとに選択可能な属性一覧を作成します
    /// </summary>
    public DataTable SetAttributes(object cmbValue, object baseID)
    {
        // Only a boxed Category value converts here; anything else, such as a display name string
        // or null, gives no value and the caller gets the empty three-column table.
        var category = cmbValue as Category?;
        var table = new DataTable();
        table.Columns.Add(new DataColumn("種別", typeof(string)));
        table.Columns.Add(new DataColumn("属性", typeof(string)));
        table.Columns.Add(new DataColumn("属性名", typeof(string)));

        if (!category.HasValue)
            return table;

        switch (category.Value)
        {
            case Category.Buhin:
            case Category.BuhinShukei:
                table.Rows.Add("共通", "NO", "No");
                table.Rows.Add("共通", "COUNT", "数");
                AddSymbolRows(table);
                break;

            case Category.NetList:
                table.Rows.Add("共通", "NO", "No");
                AddSymbolRows(table);
                AddFromToRows(table);
                AddTerminalRows(table);
                AddWireRows(table, string.Empty, string.Empty);
                break;

            case Category.Tanshidai:
                table.Rows.Add("共通", "NO", "No");
                AddSymbolRows(table);
                AddTerminalRows(table);
                // For "From" this passes "_FROM" and "(From)", giving keys such as SENBAN_FROM
                // named 線番(From); "To" gives the matching _TO rows.
                foreach (var side in new[] { "From", "To" })
                    AddWireRows(table, "_" + side.ToUpper(), string.Format("({0})", side));
                break;

            case Category.Mokuji:
                table.Rows.Add("共通", "NO", "No");
                table.Rows.Add("プロジェクト", "IJPROJ_NAME", "プロジェクト名称");
                table.Rows.Add("プロジェクト", "IJPROJ_STANDARD", "グループ");
                table.Rows.Add("プロジェクト", "IJPROJ_DESC", "プロジェクト説明");
                table.Rows.Add("フォルダ", "IJFLD_NAME", "フォルダ名");
                table.Rows.Add("フォルダ", "IJFLD_DESC", "フォルダ説明");
                table.Rows.Add("ページ", "IJPAGE_NAME", "ページ名");
                table.Rows.Add("ページ", "IJPAGE_SCALE1", "尺度分子");
                table.Rows.Add("ページ", "IJPAGE_SCALE2", "尺度分母");
                table.Rows.Add("ページ", "IJPAGE_NO", "ページ番号");
                table.Rows.Add("ページ", "IJPAGE_DESC", "ページ説明");
                table.Rows.Add("ページ", "IJPAGE_LOCATION", "ロケーション");
                // Without a base ID the list stops at the fixed page rows; otherwise baseID must
                // hold a boxed long, because unboxing any other type throws InvalidCastException.
                if (baseID == null)
                    return table;
                AddProjectAttributeRows(table, (long)baseID);
                break;

            case Category.DeviceList:
                table.Rows.Add("共通", "NO", "No");
                table.Rows.Add("外形", "DeviceType", "種別");
                table.Rows.Add("外形", "TAG", "器具番号");
                table.Rows.Add("外形", "SizeW", "幅");
                table.Rows.Add("外形", "SizeH", "高さ");
                table.Rows.Add("外形", "SizeD", "奥行");
                table.Rows.Add("外形", "SizeT", "厚さ");
                table.Rows.Add("機器", "LOCATION", "ロケーション");
                table.Rows.Add("機器", "MAKER", "製造元");
                table.Rows.Add("機器", "CATALOGNO", "型番");
                table.Rows.Add("機器", "CatalogSeqNumber", "カタログ番号");
                break;

            case Category.CableList:
                table.Rows.Add("共通", "NO", "No");
                table.Rows.Add("ケーブル", "TAG", "器具番号");
                table.Rows.Add("ケーブル", "LOCATION", "ロケーション");
                table.Rows.Add("ケーブル", "MAKER", "製造元");
                table.Rows.Add("ケーブル", "CATALOGNO", "型番");
                table.Rows.Add("ケーブル", "CatalogSeqNumber", "カタログ番号");
                table.Rows.Add("ケーブル", "WIRENUMBER", "芯数");
                table.Rows.Add("ケーブル", "TERMINALBLOCKNO", "端子台番号");
                table.Rows.Add("ケーブル", "CABLELENGTH", "ケーブル長さ");
                // Adds userDef01 to userDef05, because the "00" format pads the number to two
                // digits.
                for (int i = 1; i <= 5; i++)
                {
                    string number = i.ToString("00");
                    table.Rows.Add("ケーブル", "userDef" + number, "ユーザ定義" + number);
                }
                table.Rows.Add("線番", "SENBAN", "線番");
                table.Rows.Add("線番", "WIREDEFCOLOR", "被覆色");
                AddFromToRows(table);
                break;
        }

        return table;
    }

    /// <summary>
    /// Copies the cached symbol rows in order, and adds a CatalogSeqNumber row directly after any
    /// tag equal to CATALOGNO, ignoring case.
    /// </summary>
    private void AddSymbolRows(DataTable table)
    {
        foreach (DataRow row in _symbolTable.Rows)
        {
            string tag = row["Tag"].ToString();
            table.Rows.Add("シンボル", tag, row["Prompt"].ToString());
            if ("CATALOGNO".Equals(tag, StringComparison.OrdinalIgnoreCase))
                table.Rows.Add("シンボル", "CatalogSeqNumber", "カタログ番号");
        }
    }

    private static void AddFromToRows(DataTable table)
    {
        table.Rows.Add("シンボル", "From_TAG", "器具番号(From)");
        table.Rows.Add("シンボル", "From_TERMINAL", "端子番号(From)");
        table.Rows.Add("シンボル", "To_TAG", "器具番号(To)");
        table.Rows.Add("シンボル", "To_TERMINAL", "端子番号(To)");
    }

    private static void AddTerminalRows(DataTable table)
    {
        table.Rows.Add("端子", "TERMINAL", "端子番号");
        table.Rows.Add("端子", "DESC", "端子説明");
        table.Rows.Add("端子", "ADDR", "端子アドレス");
    }

    /// <summary>
    /// Both suffixes are appended unchanged, so empty strings give the plain SENBAN/線番 style rows
    /// used by the connection list.
    /// </summary>
    private static void AddWireRows(DataTable table, string keySuffix, string nameSuffix)
    {
        table.Rows.Add("線番", "SENBAN" + keySuffix, "線番" + nameSuffix);
        table.Rows.Add("線番", "WIREDEFNAME" + keySuffix, "ワイヤー種別名称" + nameSuffix);
        table.Rows.Add("線番", "WIREDEFCOLOR" + keySuffix, "被覆色" + nameSuffix);
        table.Rows.Add("線番", "WIREDEFKIND" + keySuffix, "線種" + nameSuffix);
        table.Rows.Add("線番", "WIREDEFWIDTH" + keySuffix, "線の太さ" + nameSuffix);
        table.Rows.Add("線番", "WIREDEFDESC" + keySuffix, "説明" + nameSuffix);
    }

    /// <summary>
    /// Reads the Tag row and the Prompt row for one base ID, then pairs their Info_n columns into
    /// key and display-name rows.
    /// </summary>
    private static void AddProjectAttributeRows(DataTable table, long baseID)
    {
        DataTable attributes;
        using (var connection = new DBConnection(SystemManager.Instance.MasterDBPath, true))
        {
            string sql = string.Format(
                "SELECT Category, {0} FROM M_Attribute WHERE BaseID = {1} AND (Category = 'Tag' OR Category = 'Prompt');",
                SQLCreater.InfoFields(50), baseID);
            attributes = connection.Execute(sql);
        }

        // With no matching rows nothing is added; otherwise the code reads both row 0 and row 1.
        if (attributes.Rows.Count == 0)
            return;

        // Stops at the first empty Info column; for example, if Info_1 to Info_3 are filled and
        // Info_4 is empty, three rows are added.
        for (int i = 1; i <= 50; i++)
        {
            string column = "Info_" + i;
            object value = attributes.Rows[0][column];
            if (value == null || string.IsNullOrEmpty(value.ToString()))
                break;

            // The query does not fix the row order, so the Category of row 0 decides which row
            // gives the key: if row 0 is the Tag row its value is the key and row 1 gives the
            // name, otherwise the roles swap.
            if ("Tag" == attributes.Rows[0]["Category"].ToString())
                table.Rows.Add("属性", value.ToString(), attributes.Rows[1][column].ToString());
            else
                table.Rows.Add("属性", attributes.Rows[1][column].ToString(), value.ToString());
        }
    }
}
