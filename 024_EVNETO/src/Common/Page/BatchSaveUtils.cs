/*
 * Saves open drawings whose file paths are in a requested set, using only documents already open
 * in the editor's document manager. Callers can pass project node ids or raw paths, or let the
 * current project's work database supply the page paths; the node-id and project routes resolve
 * these to full paths and then call the path-based overload, which does the saving. That overload
 * keeps open documents that exist on disk and are in the set, saves each match, and leaves the
 * active document until the end. The return value is the number of documents saved.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;

namespace EVNETO.Common.Page
{
    /// <summary>
    /// 一括保存のユーティリティを提供します。
    /// </summary>
    public class BatchSaveUtils
    {
        /// <summary>
        /// ページを一括保存します。
        /// </summary>
        /// <param name="nodeIds">対象ノードID一覧</param>
        /// <returns>保存した件数</returns>
        public static int SavePages(IEnumerable<NodeId> nodeIds)
        {
            // パラメータチェック
            if (nodeIds == null || !nodeIds.Any())
            {
                SystemManager.Instance.LOGGER.WarnFormat(
                    "対象NodeId一覧が空、処理不要 : paths={0}",
                    nodeIds);
                return 0;
            }

            // The query is lazy and runs only when the path overload enumerates it; ids whose
            // object is not a PageNode are dropped, so a list with no pages reaches that overload
            // empty and returns 0.
            var saveNameList = nodeIds
                .Select(id => id.GetObject())
                .OfType<PageNode>()
                .Select(pageNode => pageNode.GetDwgFullPath());

            return SavePages(saveNameList);
        }

        /// <summary>
        /// ページを一括保存します。
        /// </summary>
        /// <param name="paths">対象パス一覧</param>
        /// <returns>保存した件数</returns>
        public static int SavePages(IEnumerable<string> paths)
        {
            // パラメータチェック
            if (paths == null || !paths.Any())
            {
                SystemManager.Instance.LOGGER.WarnFormat(
                    "対象ファイル一覧が空、処理不要 : paths={0}",
                    paths);
                return 0;
            }

            // Duplicates collapse here, and membership uses the default string comparer, so a path
            // must equal Document.Name exactly, including case, to be saved.
            var pathSet = new HashSet<string>(paths);
            var documentManager = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager;
            var activeDoc = documentManager.MdiActiveDocument;
            // With no active document activePath is null, so no open document is held back.
            var activePath = activeDoc?.Name;
            var saveCount = 0;
            Document lastDoc = null;

            // Only open documents are visited; a requested path whose drawing is not open is never
            // saved and adds nothing to the count.
            foreach (Document doc in documentManager)
            {
                // 存在しないファイル or 対象外ファイルを除外
                if (!File.Exists(doc.Name))
                {
                    SystemManager.Instance.LOGGER.WarnFormat(
                        "存在しないファイル、処理スキップ : {0}",
                        doc.Name);
                    continue;
                }
                if (!pathSet.Contains(doc.Name))
                {
                    SystemManager.Instance.LOGGER.DebugFormat(
                        "対象外のファイル、処理スキップ : {0}",
                        doc.Name);
                    continue;
                }

                // カレント図面の保存は最後まで保留
                if (activePath == doc.Name)
                {
                    lastDoc = doc;
                    continue;
                }

                SystemManager.Instance.LOGGER.InfoFormat("DWG図面保存 [{0}]", doc.Name);
                DwgInfoUtils.SaveWithoutUpdateWindow(doc.Database);
                saveCount++;
            }

            // Example: three open drawings, two of them requested and one of those active, give
            // one save inside the loop, then this save, and a return value of 2.
            if (lastDoc != null)
            {
                SystemManager.Instance.LOGGER.InfoFormat("カレントDWG図面保存 [{0}]", lastDoc.Name);
                DwgInfoUtils.SaveWithoutUpdateWindow(lastDoc.Database);
                saveCount++;
            }
            return saveCount;
        }

        /// <summary>
        /// 現プロジェクト ※ｗ編集用 に対応する 開いている図面を一括保存します。
        /// </summary>
        public static int SaveOpenedPagesInCurrentProject()
        {
            var workDB = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            var pageSavePathDic = WorkDbTool.GetAllPagePaths(workDB);
            if (!pageSavePathDic.Any())
            {
                return 0;
            }

            var project = WorkDbTool.GetProjectNode(workDB);
            // Each stored save path is resolved against the project node to a full path so that it
            // can match Document.Name.
            var pageFullPaths = pageSavePathDic.Select(entry => entry.Value).Select(savePath => project.GetFileFullPath(savePath));
            return SavePages(pageFullPaths);
        }
    }
}
