/*
 * Builds a page node holding title-block (zuwaku) attributes for a drawing path, starting from the
 * project's default page values. GetFileStatus decides where the values come from: a node already
 * in the given list whose drawing path matches, a drawing file that can be read from disk, or
 * neither. A matching node is copied, a readable file has its title-block attributes read in an
 * aborted transaction and mapped onto the node, and in the third case the defaults are returned
 * unchanged.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EVNETO.Command.Helper
{



    public class ZuwakuInfoReader
    {
        public static PageNode GetZuwakuAttribute(string filePath, BaseNode currentNode, IEnumerable<PageNode> nodes)
        {
            // A fresh node is returned on every path, so callers never get null; with a null
            // current node it carries no project defaults.
            PageNode node = new PageNode();
            if (currentNode == null)
                return node;

            // The defaults matter because the CannotOpenDWG case and any attribute missing from
            // the file leave these values in place.
            NodeCreator.CopyDefaultNode(currentNode.Id.GetParentProjectId().GetObject(), node, true);//既定値をコピーしておく

            PageNode target = null;
            // The current node is passed only so the project work database can be reopened after
            // the probe read.
            var fileStatus = GetFileStatus(filePath, nodes, currentNode, ref target);
            switch (fileStatus)
            {
                case FileStatus.Node:
                    GetOpenNodeZuwakuAttribute(target, ref node);
                    break;
                case FileStatus.CloseDWG:
                    GetCloseDwgZuwakuAttribute(filePath, ref node);
                    break;
                case FileStatus.CannotOpenDWG:
                    break;
            }

            return node;
        }

        /// <summary>
        /// ファイル状態を判断する
        /// </summary>
        private static FileStatus GetFileStatus(string filePath, IEnumerable<PageNode> nodes, BaseNode currentNode, ref PageNode target)
        {
            FileStatus status = FileStatus.Undefined;

            //図面が開いているか
            bool finded = false;
            foreach (var node in nodes)
            {
                // Plain string equality, so a path that differs only in case or separators is not
                // seen as open and falls through to the file read.
                if (node.GetDwgFullPath() == filePath)
                {
                    status = FileStatus.Node;
                    target = node;
                    finded = true;
                    break;
                }
            }

            if (!finded)
            {
                //図面が開いていないが、存在しているか
                try
                {
                    // The database is opened only to test that the file can be read; it is
                    // disposed right away and read again later.
                    using (Database database = new Database(false, true))
                    {
                        database.ReadDwgFile(filePath, FileShare.Read, true, "");
                        status = FileStatus.CloseDWG;
                    }
                }
                catch
                {
                    //日本語ファイル名問題
                    status = FileStatus.CannotOpenDWG;
                }
            }

            //current nodeのワークフォルダに切ったり
            var projId = currentNode.Id.GetParentProjectId();
            // This runs whether or not the file was found or readable, after the probe read, so
            // the work database of the current node's project is the open one when the caller
            // continues.
            SystemManager.Instance.ProjectTreeManager.OpenWorkDb(SystemManager.Instance.ProjectTreeManager.GetWorkDBPath(projId));

            return status;
        }

        private static void GetOpenNodeZuwakuAttribute(PageNode srcNode, ref PageNode node)
        {
            if (srcNode == null)
                return;

            // Replaces the default-filled node entirely, so project defaults are dropped in favour
            // of the open node's values.
            node = new PageNode(srcNode);
            // The page number is forced to 1 whatever the source node had.
            node.PageNumber = 1;
            node.Description = srcNode.Description;
        }


        /// <summary>
        /// DWGファイルから図枠属性セット
        /// </summary>
        private static void GetCloseDwgZuwakuAttribute(string filePath, ref PageNode node)
        {
            using (CadDatabase targetDb = new CadDatabase(false))
            {
                targetDb.ReadDwgFile(filePath, FileShare.Write, true, "");
                ZuwakuFactory factory = new ZuwakuFactory();
                List<TitleBlockInfo> ary = new List<TitleBlockInfo>();

                //外部参照がロードされた状態にしないと、ブロックを取れないので、Transaction
                using (Transaction tr = targetDb.StartTransaction())
                {
                    try
                    {
                        var zuwakuSymbols = factory.GetAllZuwaku(tr, targetDb.Database);
                        // Only the first title block found supplies the path; attributes are
                        // collected only when one exists.
                        var zuwakuSymbol = zuwakuSymbols?.FirstOrDefault();
                        if (zuwakuSymbol != null)
                        {
                            node.ZuwakuPath = zuwakuSymbol.Info.Path;
                            ary.AddRange(factory.GetZuwakuAttrAll(tr, targetDb));
                        }
                    }
                    finally
                    {
                        // Always aborted, so reading attributes never commits changes to the
                        // drawing.
                        tr.Abort();
                    }
                }

                //ページ属性取得
                if (ary.Count > 0)
                {
                    GetZuwakuData(ary, ref node);
                }
            }
        }


        /// <summary>
        /// 図枠から属性履歴を設定
        /// InfoListに保持。
        /// </summary>
        private static void GetZuwakuData(List<TitleBlockInfo> ary, ref PageNode node)
        {
            TitleBlockFactory factory = new TitleBlockFactory();

            try
            {
                //ページ属性
                int idx;
                foreach (TitleBlockInfo att in factory.GetPageAttrDefault())
                {
                    //ページ属性プロンプト名
                    var idx2 = factory.AryPageInfo.FindIndex(val => val[1].ToString() == att.Prompt);

                    //ページ属性プロンプト名からタグ名を探す
                    TitleBlockInfo tb = ary.Find(r => r.Tag == att.Tag);
                    if (tb != null)
                    {
                        switch (idx2)
                        {
                            case 0:
                                break;
                            case 3:
                                break;
                            // Text "50" parses to 50.0 and is stored; unparsable text leaves the
                            // default.
                            case 1:
                                double num;
                                if (double.TryParse(tb.TextString, out num))
                                {
                                    node.ScaleNumerator = num;
                                }
                                break;
                            case 2:
                                double den;
                                if (double.TryParse(tb.TextString, out den))
                                {
                                    node.ScaleDenominator = den;
                                }
                                break;
                            case 4:
                                node.Description = tb.TextString;
                                break;
                            case 5:
                                node.Location = tb.TextString;
                                break;
                            // Any other position, including -1, ends the whole method, so later
                            // attributes and the history are skipped.
                            default:
                                return;
                        }
                    }
                }

                //履歴
                idx = 0;
                // History entries are written to InfoList in the order the factory yields them,
                // starting at index 0.
                foreach (TitleBlockInfo att in factory.GetPageAttr(node.Info))
                {
                    //プロンプト名からタグ名を探す
                    TitleBlockInfo tb = ary.Find(r => r.Tag == att.Tag);
                    // The first history tag absent from the drawing stops the loop; entries
                    // already written stay.
                    if (tb == null)
                        return;

                    node.Info.InfoList[idx] = tb.TextString;
                    idx++;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the node keeps whatever was set before the
                // failure.
                SystemManager.Instance.LOGGER.Error(e);
            }
        }
        /// <summary>
        /// Undefined is only the starting value, since every path through GetFileStatus assigns one
        /// of the other three.
        /// </summary>
        private enum FileStatus
        {
            Undefined,
            Node,
            CloseDWG,
            CannotOpenDWG
        }
    }
}
