/*
 * Works out which registered project owns a drawing file and reads page data from that project's
 * database. Projects are the "ProjectList" keys read through UserIO, each mapping a project name
 * to its database file path; the project folder is that file's directory. GetProjectDWGFiles
 * rebuilds every page's DWG path from the project tree table. GetDWGOwnerProject matches a drawing
 * path against those lists, and GetPageNodeId, GetProjDBAndPageID and the Database/Document
 * overloads build on that match. Each call reads the settings and opens the database again, so
 * nothing is cached between calls.
 */
using System.Data;
using System.Linq;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.SQLite;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Common.Utility;

public static class ProjectUtility
{
    public static IEnumerable<string> GetProjectNames()
    {
        var userIO = new UserIO();
        // Each key is a project name. Its value, read by GetProjectDBPath, is the path of the
        // project's database file.
        return userIO.GetKeyList(@"ProjectList");
    }

    /// <summary>
    /// DWGファイルから、所有者のプロジェクト名を取得する
    /// </summary>
    /// <param name="dwgPath">DWGファイルパス</param>
    /// <returns>プロジェクト名。該当なしの場合はnull</returns>
    public static string? GetDWGOwnerProject(string? dwgPath)
    {
        if (string.IsNullOrEmpty(dwgPath))
        {
            return null;
        }

        // A cheap folder-containment test runs first, then the full DWG list is built and compared
        // by exact, case-sensitive string equality. For example, C:\P\A\F\1.dwg against a project
        // whose database is C:\P\A\a.db passes the folder test, and then must appear in that
        // project's list. The first matching project in key order wins.
        var projNames = GetProjectNames();
        foreach (var name in projNames)
        {
            var projFolder = GetProjectFolderPath(name);
            if (projFolder is null || dwgPath.Contains(projFolder) is false)
            {
                continue;
            }

            var projFiles = GetProjectDWGFiles(name);
            if (projFiles.Contains(dwgPath))
            {
                return name;
            }
        }

        return null;
    }

    /// <summary>
    /// DWGファイルから、所有者のプロジェクトデータベース上の該当ページのノードIDを取得する
    /// </summary>
    /// <param name="dwgPath">DWGファイルパス</param>
    /// <returns>ノードID。該当なしの場合は-1</returns>
    public static long GetPageNodeId(string? dwgPath)
    {
        // -1 when no registered project lists this file.
        var projName = GetDWGOwnerProject(dwgPath);
        if (string.IsNullOrEmpty(projName))
        {
            return -1;
        }

        var dbPath = GetProjectDBPath(projName);
        var folderPath = System.IO.Path.GetDirectoryName(dbPath);
        if (folderPath == null)
        {
            return -1;
        }

        // Drops the project folder and the separator after it, giving the form stored in SavePath.
        // For example, folder C:\P\A and file C:\P\A\F\1.dwg give F\1.dwg. This relies on dwgPath
        // beginning with the folder path.
        var relativePath = dwgPath[(folderPath.Length + 1)..];
        using var db = new DBConnection(dbPath, true);
        var sql =
            $@"SELECT {ProjectDBDef.CONF_StylePage.NodeId} FROM {ProjectDBDef.TableNames.CONF_StylePage} WHERE {ProjectDBDef.CONF_StylePage.SavePath} = '{StringUtils.EscapeSql(relativePath)}'";
        var dt = db.Execute(sql);
        // Takes the first matching row. A null table, no row, or a NodeId that cannot be read all
        // give -1.
        return dt?.AsEnumerable().FirstOrDefault()?.GetLong(ProjectDBDef.CONF_StylePage.NodeId, -1) ?? -1;
    }
    
    public static List<long> GetPageNodeIds(string dbPath)
    {
        using var db = new DBConnection(dbPath, true);
        // Selects node ids with Kind 2 that are not flagged by JogaiFlg. GetProjectDWGFiles treats
        // Kind 0 as the project node and Kind 1 as folders.
        var sql = $@"SELECT {ProjectDBDef.CONF_ProjectTree.NodeId} FROM {ProjectDBDef.TableNames.CONF_ProjectTree} WHERE {ProjectDBDef.CONF_ProjectTree.Kind} = 2 AND {ProjectDBDef.CONF_ProjectTree.JogaiFlg} = 0";
        var dt = db.Execute(sql);
        // A failed query gives an empty list rather than null.
        return dt == null ? new List<long>() : dt.AsEnumerable().Select(r => r.GetLong(ProjectDBDef.CONF_ProjectTree.NodeId)).ToList();
    }
    
    /// <summary>
    /// The overloads chain Document to Database to Filename to the string version, and each returns
    /// -1 on null.
    /// </summary>
    public static long GetPageNodeId(Itjp.Ijcad.DatabaseServices.Database? db)
    {
        if (db == null)
        {
            return -1;
        }

        return GetPageNodeId(db.Filename);
    }

    public static long GetPageNodeId(Itjp.Ijcad.ApplicationServices.Document? doc)
    {
        if (doc == null)
        {
            return -1;
        }

        return GetPageNodeId(doc.Database);
    }

    /// <summary>
    /// DWGファイルから、所有者のプロジェクト名を取得する
    /// </summary>
    /// <param name="db">DatabaseServices.Database</param>
    /// <returns>プロジェクト名。該当なしの場合はnull</returns>
    public static string? GetDWGOwnerProject(this Itjp.Ijcad.DatabaseServices.Database? db)
    {
        if (db == null)
        {
            return null;
        }

        return GetDWGOwnerProject(db.Filename);
    }

    /// <summary>
    /// DWGファイルから、所有者のプロジェクト名を取得する
    /// </summary>
    /// <param name="doc">ApplicationServices.Document</param>
    /// <returns>プロジェクト名。該当なしの場合はnull</returns>
    public static string? GetDWGOwnerProject(Itjp.Ijcad.ApplicationServices.Document? doc)
    {
        if (doc == null)
        {
            return null;
        }

        return GetDWGOwnerProject(doc.Database);
    }
    
    /// <summary>
    /// プロジェクト名からプロジェクトで使われてるデータベース名を取得する
    /// </summary>
    /// <param name="projName">プロジェクト名</param>
    /// <returns></returns>
    public static string? GetProjectDBPath(string? projName)
    {
        string? ret = null;
        var projNames = GetProjectNames();
        // The name is matched case-insensitively, but the value is then read using projName as
        // given. The result is null when the name is unregistered, the value is empty, or the file
        // does not exist on disk.
        if (projNames.Any(x => string.Compare(x, projName, true) == 0))
        {
            var userIO = new UserIO();
            ret = userIO.GetValue("ProjectList", projName, "");
            if (string.IsNullOrEmpty(ret) || File.Exists(ret) is false)
            {
                ret = null;
            }
        }
        return ret;
    }
    
    /// <summary>
    /// パスからプロジェクト名を取得する
    /// </summary>
    /// <param name="dbPath">データベースファイル名</param>
    /// <returns></returns>
    public static string? GetProjectNameFromDBPath(string? dbPath)
    {
        if (string.IsNullOrEmpty(dbPath) || File.Exists(dbPath) is false)
        {
            return null;
        }

        var userIO = new UserIO();
        var projNames = GetProjectNames();
        foreach (var name in projNames)
        {
            var projFolder = GetProjectFolderPath(name);
            // The folder test narrows the candidates. The registered database path is then
            // compared with dbPath ignoring case, so only an exact path match returns a name.
            if (projFolder is not null && dbPath.Contains(projFolder))
            {
                var projFile = userIO.GetValue("ProjectList", name, "");
                if (string.Compare(projFile, dbPath, true) == 0)
                {
                    return name;
                }
            }
        }

        return null;
    }

    public static Dictionary<string, string> GetProjects()
    {
        var userIO = new UserIO();
        // Maps each name to its registered database path without checking the file exists; a
        // missing value gives "". ToDictionary throws if the same name is listed twice.
        return userIO.GetKeyList(@"ProjectList")
                     .ToDictionary(x => x, x => userIO.GetValue(@"ProjectList", x, ""));
    }

    /// <summary>
    /// プロジェクト名からプロジェクトフォルダパスを取得する
    /// </summary>
    /// <param name="projName"></param>
    /// <returns></returns>
    public static string? GetProjectFolderPath(string? projName)
    {
        string? path = GetProjectDBPath(projName);
        if (path is null)
        {
            return null;
        }

        // The project folder is simply the directory holding the database file, so it is null
        // whenever GetProjectDBPath is null.
        return System.IO.Path.GetDirectoryName(path);
    }

    /// <summary>
    /// プロジェクトの下にあるDWGファイルパスのリストを取得
    /// </summary>
    /// <param name="projName"></param>
    /// <returns></returns>
    public static List<string> GetProjectDWGFiles(string? projName)
    {
        var ret = new List<string>();
        string? dbPath = GetProjectDBPath(projName);
        if (dbPath is null || File.Exists(dbPath) is false)
        {
            return ret;
        }

        DataTable dt;
        var sql =
            $@"SELECT {ProjectDBDef.CONF_ProjectTree.NodeId}, {ProjectDBDef.CONF_ProjectTree.NodeName}, {ProjectDBDef.CONF_ProjectTree.Kind}, {ProjectDBDef.CONF_ProjectTree.ParentNodeId} FROM {ProjectDBDef.TableNames.CONF_ProjectTree} Where {ProjectDBDef.CONF_ProjectTree.JogaiFlg} = 0 ORDER BY {ProjectDBDef.CONF_ProjectTree.OrderNo}";

        // The connection is closed before the rows are processed; only the DataTable is used
        // afterwards.
        using (var db = new DBConnection(dbPath, true))
        {
            dt = db.Execute(sql);
        }

        if (dt == null)
        {
            return ret;
        }

        var rows = dt.AsEnumerable().ToList();

        // プロジェクトノードは不要のため、kindが0のものを除く
        rows.RemoveAll(r => r.GetLong(ProjectDBDef.CONF_ProjectTree.Kind) == 0);

        // フォルダ階層の絶対パスを取得するための専用リスト
        // kindが1のものを取得
        var folders = rows.Where(r => r.GetLong(ProjectDBDef.CONF_ProjectTree.Kind) == 1).ToList();

        // フォルダはDWGではないので除く
        rows.RemoveAll(r => folders.Contains(r));

        // Computed once and prefixed to every page path below.
        var projFolderPath = GetProjectFolderPath(projName);
        foreach (var row in rows)
        {
            var pathArray = new List<string>();

            // ファイル名はノード名＋".dwg"
            pathArray.Add($@"{row.GetString(ProjectDBDef.CONF_ProjectTree.NodeName)}.dwg");
            // Walks up through folder rows, inserting each name at the front. For example, page
            // "1" with parent folder 5 "F", whose parent 3 is the removed project node, gives
            // [projectFolder, "F", "1.dwg"], which becomes C:\P\A\F\1.dwg.
            long parentId = row.GetLong(ProjectDBDef.CONF_ProjectTree.ParentNodeId);
            while (true)
            {
                // 親が見つからなくなったらブレーク
                var parentFolder = folders.FirstOrDefault(r => r.GetLong(ProjectDBDef.CONF_ProjectTree.NodeId) == parentId);
                // The walk stops at the first parent id that is not among the folder rows; for a
                // top-level page this is the project node.
                if (parentFolder == null)
                {
                    break;
                }

                // フォルダ名と親ノードIDを先頭に挿入を繰り返して配列に格納
                pathArray.Insert(0, parentFolder.GetString(ProjectDBDef.CONF_ProjectTree.NodeName));
                parentId = parentFolder.GetLong(ProjectDBDef.CONF_ProjectTree.ParentNodeId);
            }

            // プロジェクトフォルダパスを追加
            pathArray.Insert(0, projFolderPath);

            // プロジェクトのDWGのパスとして格納
            ret.Add(System.IO.Path.Combine(pathArray.ToArray()));
        }

        // Paths are in OrderNo order; the list is empty when the database is missing or the query
        // fails.
        return ret;
    }

    /// <summary>
    /// DWGファイルのパスからプロジェクト名、PID、DB名を返す
    /// </summary>
    /// <param name="dwgPath">dwgファイルパス</param>
    /// <param name="pageNodeId">out 引数 PID</param>
    /// <param name="dbPath">DB名</param>
    /// <returns>成功:true 失敗:false </returns>
    public static bool GetProjDBAndPageID(string? dwgPath, out long pageNodeId, out string? dbPath)
    {
        // Assigned first so the out parameters have a value on every return path.
        pageNodeId = -1;
        dbPath = null;

        // 対象の図面がプロジェクトの中の図面かを判定
        pageNodeId = GetPageNodeId(dwgPath);
        // The owner project is resolved again here to get its database path. A missing page id or
        // database path makes the method return false.
        var projName = GetDWGOwnerProject(dwgPath);
        dbPath = GetProjectDBPath(projName);
        
        // プロジェクトに含まれているかを判定
        if (pageNodeId < 0 || string.IsNullOrEmpty(dbPath))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// DWGファイルのパスからプロジェクト名、PID、DB名を返す
    /// </summary>
    /// <param name="db">Databaseを定義したもの</param>
    /// <param name="pageNodeId">out 引数 PID</param>
    /// <param name="dbPath">out 引数 DB名</param>
    /// <returns>プロジェクトファイルかどうか 成功:true 失敗:false</returns>
    public static bool GetProjDBAndPageID(Itjp.Ijcad.DatabaseServices.Database? db, out long pageNodeId,
        out string? dbPath)
    {
        // Out parameters must be set before the early null return.
        pageNodeId = -1;
        dbPath = null;
        
        if (db == null)
        {
            return false;
        }
        
        return GetProjDBAndPageID(db.Filename, out pageNodeId, out dbPath);
    }

    /// <summary>
    /// DWGファイルのパスからプロジェクト名、PID、DB名を返す
    /// </summary>
    /// <param name="doc">DocmentManager上で展開されているもの</param>
    /// <param name="pageNodeId">out 引数 PID</param>
    /// <param name="dbPath">out 引数 DB名</param>
    /// <returns>プロジェクトファイルかどうか 成功:true 失敗:false</returns>
    public static bool GetProjDBAndPageID(Itjp.Ijcad.ApplicationServices.Document? doc, out long pageNodeId,
        out string? dbPath)
    {
        pageNodeId = -1;
        dbPath = null;
        
        if (doc == null)
        {
            return false;
        }
        
        // Delegates through the Database overload to the path version.
        return GetProjDBAndPageID(doc.Database, out pageNodeId, out dbPath);
    }

    /// <summary>
    /// ページの尺度情報を返す
    /// </summary>
    /// <param name="dbPath">DB名</param>
    /// <param name="pageNodeId">PID</param>
    /// <param name="numerator">尺度分子</param>
    /// <param name="denominator">尺度分母</param>
    /// <returns>成功:true 失敗:false</returns>
    public static bool GetPageScale(string? dbPath, long pageNodeId,
        out double numerator, out double denominator)
    {
        // The 1:1 defaults stay in the out values when the query fails or no row matches.
        numerator = 1;
        denominator = 1;
        
        // pageNodeId is a number and is inserted into the SQL text directly; no quoting is needed.
        using var db = new DBConnection(dbPath, true);
        var sql =
            $"SELECT {ProjectDBDef.CONF_StylePage.Scale1}, {ProjectDBDef.CONF_StylePage.Scale2} FROM {ProjectDBDef.TableNames.CONF_StylePage} WHERE {ProjectDBDef.CONF_StylePage.NodeId} = {pageNodeId}";
        var dt = db.Execute(sql);
        if (dt == null)
        {
            // ERROR LOG
            SystemManager.Instance.LOGGER.Error($@"DBから尺度の取得に失敗");
            return false;
        }

        var row = dt.AsEnumerable().FirstOrDefault();
        if (row == null)
        {
            // ERROR LOG
            SystemManager.Instance.LOGGER.Error($@"DBから尺度の取得に失敗");
            return false;
        }

        // DefaultValue は　1。もしDBの取得を上手くいかなかった場合の縮尺は 1:1 にする。
        numerator = row.GetDouble(ProjectDBDef.CONF_StylePage.Scale1, 1);
        // A missing value reads as 1. For example, Scale1 empty and Scale2 100 gives 1:100.
        denominator =  row.GetDouble(ProjectDBDef.CONF_StylePage.Scale2, 1);

        // 分母と分子が0でないかのチェック
        if (numerator.IsEqualReal(0) || denominator.IsEqualReal(0))
        {
            // ERROR LOG
            SystemManager.Instance.LOGGER.Error($@"DBから取得した尺度の分子もしくは分母が0である");
            // The zero value remains in the out parameter when false is returned here.
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// IJEプロジェクトで開かれているDWGのDocumentリストを返す
    /// </summary>
    /// <param name="projName">プロジェクト名</param>
    /// <returns>DWGのDocumentのリスト</returns>
    public static IEnumerable<Itjp.Ijcad.ApplicationServices.Document?> GetOpeningPages(string? projName)
    {
        // Each open document's Filename is compared exactly with the rebuilt paths. Because the
        // method yields, the list is built only when enumeration starts.
        var projectFiles = GetProjectDWGFiles(projName);
        foreach (var doc in Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager)
        {
            if (projectFiles.Contains(doc.Database.Filename))
            {
                yield return doc;
            }
        }
    }

    public static string GetPagePath(string? projName, long pageNodeId)
    {
        // An empty string is returned when the project has no database or no row matches the page.
        var projPath = string.Empty;

        string? dbPath = GetProjectDBPath(projName);
        if (string.IsNullOrEmpty(dbPath))
        {
            return projPath;
        }

        using (var db = new DBConnection(dbPath, true))
        {
            // DBのStylePageテーブルから、ページノードのレコードを取得
            var sql =
                $"SELECT {ProjectDBDef.CONF_StylePage.SavePath} FROM {ProjectDBDef.TableNames.CONF_StylePage} WHERE {ProjectDBDef.CONF_StylePage.NodeId} = {pageNodeId}";
            var dt = db.Execute(sql);
            if (dt == null || dt.Rows.Count == 0)
            {
                return projPath;
            }
            
            // SavePath is relative to the project folder and is joined to it below to form an
            // absolute path.
            projPath = dt.AsEnumerable().First().GetString(ProjectDBDef.CONF_StylePage.SavePath);
        }
        
        // 絶対パスを返す
        return System.IO.Path.Combine(GetProjectFolderPath(projName), projPath);
    }
}
