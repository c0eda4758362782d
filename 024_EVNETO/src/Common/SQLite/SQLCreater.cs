/*
 * Builds SQL text for the SQLite project and catalog databases as plain strings, which are then
 * run through DBConnection or DBConnectionAdapter. Values are written into the text directly: some
 * are escaped by doubling single quotes, some go through StringUtils.EscapeSql, and ids, id lists,
 * column names and table names are inserted as given. GetTableInfo together with TableInfoFields
 * lets the connection classes read column names, and ExistTableName lets them test whether a table
 * exists.
 */
using EVNETO.Common.Utility;
using System.Text;

namespace EVNETO.Common.SQLite
{
    public static class SQLCreater
    {
        /// <summary>属性の名称取得</summary>
        public static string AttributeName(long infoID, string category)
        {
            StringBuilder sqlList = new StringBuilder();
            sqlList.Append("SELECT " + InfoFields() + " FROM M_Attribute");
            // The subquery finds the BaseID of the row with this InfoID, so every row sharing that
            // BaseID and the given category is returned with the Info_1 to Info_50 columns.
            sqlList.Append(" WHERE BaseID = ( SELECT BaseID FROM M_Attribute WHERE InfoID = " + infoID + " )");
            // Quotes are doubled, so a'b becomes a''b, and a null category gives Category = ''.
            sqlList.Append(" AND Category = '" + category?.Replace("'", "''") + "';");

            return sqlList.ToString();
        }

        /// <summary>フォルダー一覧取得</summary>
        public static string FolderList()
        {
            // FolderList and PageList differ only in their Kind value; both keep only rows with
            // JogaiFlg 0 and sort by OrderNo.
            return "SELECT NodeId, NodeName, ParentNodeId FROM CONF_ProjectTree WHERE Kind = 1 AND JogaiFlg = 0 ORDER BY OrderNo;";
        }

        /// <summary>ページ一覧取得</summary>
        public static string PageList()
        {
            return "SELECT NodeId, NodeName, ParentNodeId FROM CONF_ProjectTree WHERE Kind = 2 AND JogaiFlg = 0 ORDER BY OrderNo;";
        }

        /// <summary>地名一覧取得</summary>
        public static string LocationList(long pageNo = -1)
        {
            // The default -1 adds no page filter, while 5 appends " AND PageNodeId=5". COALESCE
            // turns a null LocationNo from CONF_StylePage into '', which the WHERE then drops;
            // nulls from the other two tables drop out as well, since NULL = '' is not true. GROUP
            // BY leaves one row per location, with PageNodeId taken from one row of that group.
            return string.Format("SELECT LocationNo, PageNodeId FROM (SELECT COALESCE(LocationNo, '') as LocationNo, NodeId PageNodeId FROM CONF_StylePage UNION SELECT LocationNo, PageNodeId FROM DWG_Location UNION SELECT LocationNo, PageNodeId FROM DWG_PageSymbol) WHERE NOT LocationNo = ''{0} GROUP BY LocationNo ORDER BY LocationNo;", pageNo >= 0 ? " AND PageNodeId=" + pageNo : "");
        }

        /// <summary>接続先タグ／地番一覧取得</summary>
        public static string TerminalTagLocationList(string nodeIdList)
        {
            // nodeIdList is inserted verbatim inside IN (...), so callers pass ids joined by
            // commas, e.g. "3,5,8".
            return string.Format("SELECT LocationNo, Tag FROM DWG_PageSymbol WHERE IsTerminal = 1 AND PageNodeId IN ({0}) GROUP BY Tag, LocationNo ORDER BY Tag, LocationNo;", nodeIdList);
        }

        /// <summary>地名一覧取得(ページIDの絞り込みを入れる)</summary>
        public static string LocationList(string nodeIdList)
        {
            // The same id list filters all three sources, and grouping leaves each location once,
            // in sorted order.
            return string.Format("SELECT LocationNo FROM (SELECT COALESCE(LocationNo, '') as LocationNo FROM CONF_StylePage WHERE NodeId in ({0}) UNION SELECT LocationNo FROM DWG_Location WHERE PageNodeId in ({0}) UNION SELECT LocationNo FROM DWG_PageSymbol WHERE PageNodeId in ({0})) GROUP BY LocationNo ORDER BY LocationNo;", nodeIdList);
        }

        /// <summary>基準一覧取得</summary>
        public static string StandardList()
        {
            return "SELECT StandardName FROM M_StandardList;";
        }

        /// <summary>図面種類一覧取得</summary>
        public static string DrawingKindList()
        {
            return "SELECT KindID, DrawingKind FROM M_DrawingKindList;";
        }

        /// <summary>ワタリ参照一覧取得</summary>
        public static string WatariXref()
        {
            StringBuilder sqlList = new StringBuilder();
            sqlList.Append("SELECT D.SignalCode, P.PageNo, D.IsDeparture, D.PageNodeID, D.X, D.Y");
            sqlList.Append(" FROM CONF_StylePage as P, DWG_WatariSymbol as D");
            sqlList.Append(" WHERE P.NodeID = D.PageNodeID AND D.SignalCode is not null");
            // Sorting by signal code places the entries of one code next to each other.
            sqlList.Append(" ORDER BY D.SignalCode");

            return sqlList.ToString();
        }

        /// <summary>ワタリ参照一覧取得(信号コード指定)</summary>
        public static string SignalCode(string code)
        {
            StringBuilder sqlList = new StringBuilder();
            sqlList.Append("SELECT D.IsDeparture, P.PageNo, D.Description, D.Handle, D.PageNodeID, D.X, D.Y");
            sqlList.Append(" FROM CONF_StylePage as P, DWG_WatariSymbol as D");
            sqlList.Append(" WHERE D.SignalCode = '" + StringUtils.EscapeSql(code) + "' AND P.NodeID = D.PageNodeID");
            // Rows with larger IsDeparture values come first, and ties are sorted by page number.
            sqlList.Append(" ORDER BY D.IsDeparture DESC, P.PageNo");

            return sqlList.ToString();
        }

        /// <summary>機器参照一覧取得</summary>
        public static string TagNo(string code)
        {
            StringBuilder sqlList = new StringBuilder();
            sqlList.Append("SELECT");
            sqlList.Append(" D.SymbolGroupType, P.PageNo, D.LocationNo, D.Maker, D.CatalogNo,");
            sqlList.Append(" D.Handle, D.PageNodeID, D.IsParent, D.Contact, D.X, D.Y, D.Attributes");
            sqlList.Append(" FROM CONF_StylePage as P, DWG_PageSymbol as D");
            sqlList.Append(" WHERE D.Tag = '" + StringUtils.EscapeSql(code) + "' AND P.NodeID = D.PageNodeID");
            // Every row shares the requested Tag, so in effect the order follows PageNo.
            sqlList.Append(" ORDER BY D.Tag DESC, P.PageNo");

            return sqlList.ToString();
        }

        /// <summary>カタログファミリ一覧取得</summary>
        public static string CatalogFamilyList(string standard)
        {
            return string.Format("SELECT Family, FamilyName FROM M_FamilyList WHERE Standard = '{0}' ORDER BY Family;", StringUtils.EscapeSql(standard));
        }

        /// <summary>シンボル取得</summary>
        public static string Symbol(string key)
        {
            StringBuilder sqlList = new StringBuilder();
            // key is a column name inserted as given; it is both the fifth selected column and the
            // subject of the "not null" filter, so only symbols with a value in that column are
            // returned.
            sqlList.Append("SELECT Tag, Prompt, Layer, Style, " + key);
            sqlList.Append(" FROM M_Symbol");
            sqlList.Append(" WHERE " + key + " not null");
            sqlList.Append(" ORDER BY SortOrder;");

            return sqlList.ToString();
        }

        /// <summary>配線種別一覧取得</summary>
        public static string WireStyleList()
        {
            return "SELECT WireName, Color, Kind, Width, Desc FROM M_WireStyleList ORDER BY WireName;";
        }

        /// <summary>配線種別取得</summary>
        public static string WireStyleList(string wireName)
        {
            return string.Format("SELECT Color, Kind, Width, Desc FROM M_WireStyleList WHERE WireName = '{0}';", StringUtils.EscapeSql(wireName));
        }

        /// <summary>情報IDフィールド名</summary>
        public static string InfoFields(int count = 50)
        {
            string fields = "";
            int i;
            // Example: count 3 gives "Info_1, Info_2, Info_3 ", because the loop writes every name
            // but the last with a trailing comma and the last is added after the loop. Any count
            // below 2 gives only "Info_1 ".
            for (i = 1; i < count; i++)
            {
                fields += "Info_" + i + ", ";
            }
            fields += "Info_" + i + " ";

            return fields;
        }

        /// <summary>テーブル情報のフィールド</summary>
        public enum TableInfoFields
        {
            cid,
            name,
            type,
            notnull,
            dflt_value,
            pk
        }

        /// <summary>テーブル名一覧取得</summary>
        public static string GetTableNameList()
        {
            return "SELECT tbl_name FROM SQLITE_MASTER WHERE type='table';";
        }

        /// <summary>フィールド一覧取得</summary>
        public static string GetTableInfo(string tblName)
        {
            // Returns one row per column of the table; a null name gives TABLE_INFO('').
            return "PRAGMA TABLE_INFO('" + tblName?.Replace("'", "''") + "')";
        }

        /// <summary>指定テーブルの属性一覧を取得する</summary>
        public static string GetAttributeList(string filter)
        {
            // filter is used in LIKE, so % and _ in it act as wildcards.
            return "SELECT * FROM M_AttributeList WHERE type='table' AND tbl_name LIKE '" + filter?.Replace("'", "''") + "';";
        }

        /// <summary>指定テーブルの存在確認</summary>
        public static string ExistTableName(string target)
        {
            return "SELECT tbl_name FROM SQLITE_MASTER WHERE type='table' AND tbl_name = '" + target?.Replace("'", "''") + "';";
        }

        /// <summary>カタログデータSQLite作成</summary>
        public static string CreateCatalog(string tableName)
        {
            // tableName is placed in square brackets as given, and SEQNUMBER is the primary key.
            return "CREATE TABLE [" + tableName + "] (" + "SEQNUMBER INTEGER NOT NULL," + "Category TEXT," + "MAKER TEXT NOT NULL," + "CATALOGNO TEXT NOT NULL," + "FAMILY TEXT," + "CONTACT TEXT," + "MODEL TEXT," + "COUNTA INTEGER," + "COUNTB INTEGER," + "PINLIST TEXT," + "MODEL2 TEXT," + "COUNTA2 INTEGER," + "COUNTB2 INTEGER," + "PINLIST2 TEXT," + "HEIGHT REAL," + "DEPTH REAL," + "HOLEX REAL," + "HOLEY REAL," + "HOLER REAL," + "HOLEW REAL," + "WIRENUMBER TEXT," + "CABLECOLOR TEXT," + "SIGNALNAME TEXT," + "SPEC TEXT," + "SPEC1 TEXT," + "SPEC2 TEXT," + "SPEC3 TEXT," + "SPEC4 TEXT," + "SPEC5 TEXT," + "userDef1 TEXT," + "userDef2 TEXT," + "userDef3 TEXT," + "userDef4 TEXT," + "userDef5 TEXT," + "userDef6 TEXT," + "userDef7 TEXT," + "userDef8 TEXT," + "userDef9 TEXT," + "userDef10 TEXT," + "PRIMARY KEY(SEQNUMBER)" + ");";
        }

        /// <summary>セパレータテーブルSQLite作成</summary>
        public static string CreateSeparator(string tableName)
        {
            // The table is always named DWG_Separator, and its key pairs Handle with PageNodeId,
            // so the same handle can appear once on each page.
            return "CREATE TABLE DWG_Separator (  " + "Handle         TEXT        NOT NULL,  " + "PageNodeId     INTEGER     NOT NULL,  " + "BasePointX     REAL,  " + "BasePointY     REAL,  " + "SecondPointX   REAL,  " + "SecondPointY   REAL,  PRIMARY KEY (Handle, PageNodeId))";
        }
    }
}
