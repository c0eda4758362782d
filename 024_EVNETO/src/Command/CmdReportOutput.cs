/*
 * Implements the ReportOutput command. It collects the target page ids and shows FormOutput to get
 * the report settings. It then builds a ReportGenerator for the chosen category and generates
 * records filtered by page, location and tag. CSV and Excel output goes in one pass to a file
 * formatter and the file is opened. Drawing output splits the records into chunks, optionally
 * creating new pages, and writes each chunk as a table block through DwgReportFormatter. Tables
 * sharing a page are laid out side by side, a single unsplit table is dragged into place by the
 * user, and the results are recorded through DBTreeManager.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.EditorInput;
using EVNETO.Common;
using EVNETO.Common.SQLite;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.DBManager;
using EVNETO.GUI;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using EVNETO.Report;
using EVNETO.Report.Formatter;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;
using Message = EVNETO.Common.Interaction.Message;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command
{
    /// <summary>
    /// Command class whose OnCommand runs as a session command. Because of CommandFlags.Session, it
    /// can switch the active document while writing tables to several pages.
    /// </summary>
    public class CmdReportOutput : BaseCommand
    {
        /// <summary>
        /// Remembers the last base-point keyword chosen while dragging a report. Because it is
        /// static, the choice carries over to later runs of the command in the same process.
        /// </summary>
        private static string __dragOriginKeyword = string.Empty;

        #region Private Method

        /// <summary>
        /// One table chunk to be written: the records it holds, the document that receives it, and
        /// where to place it.
        /// </summary>
        private class ReportDataPerDocument
        {
            // 帳票に出力するレコード
            public List<object> Items { get; set; }
            /// <summary>帳票出力を指定した図面</summary>
            public Document Document { get; set; }
            /// <summary>帳票生成位置。nullの時は図枠の帳票欄に生成する</summary>
            public Point3d? Position { get; set; }
        }

        /// <summary>出力帳票情報を元にフォーマッタを生成</summary>
        /// <param name="info"></param>
        /// <returns>フォーマッタ</returns>
        private ReportFormatter CreateFormatter(OutputInfo info, ReportFormInfo repInfo)
        {
            // Stays null for any output type without a case below, including NewPage. Callers
            // therefore switch NewPage to CurrentPage before calling this.
            ReportFormatter formatter = null;

            // Each case builds the matching formatter and loads the form template from
            // info.FormPath. The CSV and Excel formatters also take the destination file path.
            switch (info.TypeOutput)
            {
                case SheetAttribute.Output.CurrentPage: // カレントページに出力
                    // Drawing output: the formatter writes the table into the current database
                    // inside the caller's transaction.
                    formatter = new DwgReportFormatter(info.TypeCategory, repInfo);
                    formatter.SetFormat(info.FormPath);
                    break;
                case SheetAttribute.Output.Csv: // CSVファイルに出力
                    formatter = new CsvReportFormatter(info.TypeCategory, repInfo, info.OutputPath);
                    formatter.SetFormat(info.FormPath);
                    break;
                case SheetAttribute.Output.Excel: // Excelファイルに出力
                    formatter = new ExcelReportFormatter(info.TypeCategory, repInfo, info.OutputPath);
                    formatter.SetFormat(info.FormPath);
                    break;
                default:
                    break;
            }

            return formatter;
        }

        /// <summary>帳票種別を元にジェネレータを生成</summary>
        /// <param name="category"></param>
        /// <returns>ジェネレータ</returns>
        private ReportGenerator CreateReportGenerator(SheetAttribute.Category category)
        {
            // Returns null for categories without a generator. OnCommand checks for this and
            // reports the selected report as unsupported.
            ReportGenerator generator = null;

            switch (category)
            {
                case SheetAttribute.Category.Buhin: // 部品リスト
                    generator = new PartsListReportGenerator();
                    break;
                case SheetAttribute.Category.BuhinShukei: // 部品集計表
                    generator = new PartsAggregateReportGenerator();
                    break;
                case SheetAttribute.Category.NetList: // ネットリスト
                    generator = new NetListReportGenerator();
                    break;
                case SheetAttribute.Category.Mokuji: // 目次
                    generator = new MokujiReportGenerator();
                    break;
                case SheetAttribute.Category.Tanshidai: // 端子台
                    generator = new TanshidaiReportGenerator();
                    break;
                case SheetAttribute.Category.DeviceList: // 付属装置リスト
                    generator = new DeviceListReportGenerator();
                    break;
                case SheetAttribute.Category.CableList: // ケーブルリスト
                    generator = new CableListReportGenerator();
                    break;
                default:
                    break;
            }

            return generator;
        }
        /// <summary>
        /// Lets the user drag a freshly created report block to its final place, with a choice of
        /// which corner of its frame follows the cursor. Returns true only when a point is picked.
        /// On cancel the block is erased and false is returned, so OnCommand skips recording the
        /// report.
        /// </summary>
        private bool MoveReportDwg(Document doc, ObjectId id)
        {
            bool result = false;

            // 基点取得
            Point3d baseP = Point3d.Origin;

            // 図枠情報取得
            Vector3d size = new Vector3d(0, 0, 0);
            // Stays 1.0 unless GetPageScaleInverse returns otherwise. It scales the base point and
            // corner offsets so they match the on-screen coordinates used while dragging.
            double drawingScale = 1.0;
            using (Transaction tr = doc.TransactionManager.StartTransaction())
            {
                try
                {
                    // Zooms to extents before the drag prompt so the whole page, including the new
                    // block, is visible.
                    EVNETO.Common.Utility.ViewUtility.ZoomExt(doc.Database);
                    drawingScale = EVNETO.Common.Utility.DwgInfoUtils.GetPageScaleInverse(tr);

                    Entity ent = tr.GetObject(id, OpenMode.ForRead) as Entity;
                    if (ent != null)
                    {
                        Extents3d extents = new Extents3d();
                        // For a block reference, the frame is the union of every polyline in the
                        // block definition, measured in definition coordinates.
                        if (ent is BlockReference)
                        {
                            BlockReference br = ent as BlockReference;
                            BlockTableRecord btr = tr.GetObject(br.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;

                            bool isFrameExists = false;
                            foreach (ObjectId entid in btr)
                            {
                                Entity entFrame = tr.GetObject(entid, OpenMode.ForRead) as Entity;
                                if (entFrame == null)
                                    continue;

                                Polyline pln = entFrame as Polyline;
                                if (pln != null)
                                {
                                    extents.AddExtents(pln.GeometricExtents);
                                    isFrameExists = true;
                                }
                            }
            
                            // The insertion point as a vector from the origin, used to move the
                            // definition-space frame corner into drawing space.
                            Vector3d bl_baseP = br.Position - Point3d.Origin;
                            if (!isFrameExists)
                            {
                                // With no polyline frame, the extents hold only the origin, so the
                                // base point becomes the block's insertion point and the size is
                                // zero.
                                extents.AddPoint(Point3d.Origin);
                            }
                            // Lower-left corner of the frame in drawing space. For example, a
                            // frame min of (0,0) and a block at (10,20) give (10,20).
                            baseP = extents.MinPoint + bl_baseP; 
                        }
                        else
                        {
                            // Any other entity uses its own geometric extents, whose lower-left
                            // corner is the base point.
                            extents = ent.GeometricExtents;
                            baseP = extents.MinPoint;
                        }
                        // Width and height of the frame. These feed the corner offsets below.
                        size = extents.MaxPoint - extents.MinPoint;
                    }
                }
                catch
                {
                    throw;
                }
            }

            // 基準点の選択肢
            var basePointSelectKeywords = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string,string>("LB","左下"),
                new KeyValuePair<string,string>("LT","左上"),
                new KeyValuePair<string,string>("RB","右下"),
                new KeyValuePair<string,string>("RT","右上")
            };
            // ポインタの類似頂点と基準点のベクトルのDictionary
            var basePointPointerVectors = new Dictionary<string, Vector3d>(StringComparer.OrdinalIgnoreCase)
            {
                {"LT", Vector3d.YAxis * Vector3d.YAxis.DotProduct(size)},
                {"RB", Vector3d.XAxis * Vector3d.XAxis.DotProduct(size)},
                {"RT", Vector3d.XAxis * Vector3d.XAxis.DotProduct(size) + Vector3d.YAxis * Vector3d.YAxis.DotProduct(size)}
            };

            // 返却用
            PromptStatus status = PromptStatus.None;

            // Captured by Dln and updated on every cursor move, so after the prompt loop it holds
            // the displacement of the last accepted position.
            Matrix3d matrix = Matrix3d.Identity;
            Point3d ptStart = baseP;
            SelectionSet ss;
            // Drag sampler. It reports no change while the cursor is still on the anchor point.
            // Otherwise it stores a displacement from the anchor ptStart to the cursor, both for
            // the preview and for the final TransformBy.
            SamplerStatus Dln(Point3d pt, ref Matrix3d mat)
            {
                if (pt == ptStart)
                {
                    return SamplerStatus.NoChange;
                }
                // Example: anchor (210,70) and cursor (300,100) give a displacement of (90,30).
                matrix = mat = Matrix3d.Displacement(pt - ptStart);
                return SamplerStatus.OK;
            }
            {
                List<KeyValuePair<string, string>> keywords = basePointSelectKeywords;

                Dictionary<string, Vector3d> dicVectors = basePointPointerVectors;

                ptStart = baseP;
                // The drag set holds only the report block itself.
                ss = SelectionSet.FromObjectIds(new ObjectId[] { id });
                string message = "\n配置先を指定";
                var po = new PromptDragOptions(ss, message, Dln);
                // Switched on only after keywords are added, so the prompt shows the keywords only
                // when there are any.
                po.AppendKeywordsToMessage = false;
                if (keywords.Any())
                {
                    string keywordsDrawText = string.Empty;
                    string keywordsInputText = string.Empty;
                    foreach (var item in keywords)
                    {
                        // Each keyword is shown as the Japanese label followed by the key in
                        // parentheses. The entries are joined with slashes for display.
                        string addKeywordsText = String.Format("{0}({1})", item.Value, item.Key);
                        if (keywordsDrawText.Any())
                            keywordsDrawText += "/";
                        keywordsDrawText += addKeywordsText;
                        if (keywordsInputText.Any())
                            keywordsInputText += " ";
                        keywordsInputText += item.Key;
                        // Registered under the key itself, plus its lowercase form as the local
                        // name.
                        po.Keywords.Add(item.Key, item.Key.ToLower(), addKeywordsText);
                    }
                    po.AppendKeywordsToMessage = true;

                    message += String.Format(" または \n基点変更[{0}]", keywordsDrawText);

                    // Falls back to the first keyword, LB, when nothing valid is remembered. LB
                    // has no dictionary entry, so this check also resets LB to LB on every run,
                    // which keeps the lower-left anchor.
                    if (String.IsNullOrEmpty(__dragOriginKeyword) || !dicVectors.ContainsKey(__dragOriginKeyword))
                    {
                        __dragOriginKeyword = keywords.First().Key;
                    }
                }

                // Scaled once, before the loop. The loop only adds the scaled corner offset, so
                // repeated keyword changes never rescale the base point.
                baseP = baseP * drawingScale;
                // Repeats the drag until a point is picked or the prompt is cancelled. A keyword
                // reply changes the anchor corner and prompts again with the new default. Any
                // other status also prompts again.
                while (true)
                {
                    ptStart = baseP;
                    Vector3d vector;
                    // A missing key, such as LB, leaves the anchor at the lower-left corner.
                    // Example: base (10,20), size (200,50), scale 1 and RT give an anchor of
                    // (210,70).
                    if (dicVectors.TryGetValue(__dragOriginKeyword, out vector))
                    {
                        ptStart += vector * drawingScale;
                    }

                    // The message is rebuilt on every pass so the default keyword shown in angle
                    // brackets follows the latest choice.
                    po.Message = message;
                    if (!String.IsNullOrEmpty(__dragOriginKeyword))
                    {
                        po.Message += "<" + __dragOriginKeyword + ">";
                    }
                    po.Message += ":";
                    po.Keywords.Default = __dragOriginKeyword;

                    // Drag prompt run with object snap suppressed. The sampler Dln keeps matrix in
                    // step with the cursor.
                    PromptResult r = UsePickOrPromptSelector.DragWithoutObjectSnap(doc.Editor, po);

                    status = r.Status;
                    //モード変更
                    if (status == PromptStatus.Cancel || status == PromptStatus.OK)
                    {
                        //このコマンド終了
                        break;
                    }
                    else if (status == PromptStatus.Keyword)
                    {
                        doc.Editor.WriteMessage(r.StringResult);
                        // The chosen keyword becomes the new anchor and is remembered in the
                        // static field for later runs.
                        __dragOriginKeyword = r.StringResult;
                    }
                }

                // Applies the outcome in its own transaction, after the prompt has finished.
                using (Transaction tr = doc.TransactionManager.StartTransaction())
                {
                    try
                    {
                        Entity ent = tr.GetObject(id, OpenMode.ForWrite) as Entity;
                        if (ent != null)
                        {
                            // OK moves the block by the last sampled displacement. Cancel erases
                            // the block, so an aborted placement leaves nothing in the drawing.
                            if (status == PromptStatus.OK)
                            {
                                ent.TransformBy(matrix);
                                result = true;
                            }
                            else
                            {
                                ent.Erase();
                            }
                        }
                        tr.Commit();
                    }
                    catch
                    {
                        throw;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// DWGファイルから帳票サイズの高さを取得
        /// </summary>
        /// <param name="dwgFilePath"></param>
        /// <returns>帳票の高さ</returns>
        private double GetRowSizeFromDWG(string dwgFilePath)
        {
            // The default extents give a height of 1 when model space has no polyline.
            Extents3d extents = new Extents3d(new Point3d(0, 0, 0), new Point3d(1, 1, 1));

            using (Database db = new Database(false, true))
            {
                // Reads the form drawing into a separate database that is not opened as a
                // document.
                db.ReadDwgFile(dwgFilePath, System.IO.FileShare.Read, true, null);

                ObjectId btrId = DwgInfoUtils.GetBlockTableRecordId(db, BlockTableRecord.ModelSpace, true);
                // -1 signals that model space could not be found.
                if (!btrId.IsValid)
                    return -1; //処理を抜ける

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTableRecord btr = tr.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord;
                    if (btr == null)
                        return -1;

                    //帳票枠のリサイズ
                    foreach (ObjectId entid in btr)
                    {
                        Entity ent = tr.GetObject(entid, OpenMode.ForRead) as Entity;

                        if (ent == null)
                            continue;

                        Polyline pln = ent as Polyline;
                        if (pln != null)
                        {
                            extents = pln.GeometricExtents;
                        }
                    }
                }
            }

            //帳票を置く高さのみ算出する
            //縦倍率は高さに適用する。横倍率はフォーマット幅に適用する方針。
            return extents.MaxPoint.Y - extents.MinPoint.Y;
        }

        /// <summary>
        /// 実行
        /// </summary>
        [CommandMethod("EVNETO", "ReportOutput", CommandFlags.Session)]
        public override void OnCommand()
        {
            DBMonitorDisabler monitorDisabler = null;

            try
            {
                // Init decides whether the command may run at all. Returning here leaves
                // monitorDisabler null, so the finally block has nothing to dispose.
                if (!Init())
                {
                    return;
                }

                // Kept alive for the whole command and disposed in finally, including on errors
                // and early returns.
                monitorDisabler = new DBMonitorDisabler();

                List<long> aryPageId = new List<long>();

                ProjectTreeManager manager = EVNETOApp.SystemManager.Instance.ProjectTreeManager;

                // 配線用のセパレータテーブルを追加
                if (manager.CurrentWorkDB != null)
                {
                    // Makes sure the cable table and the DWG_Separator table exist in the current
                    // work database before generating reports. DWG_Separator is created only when
                    // the existence query returns null.
                    Cable.CableRecord.CreateCableTable(manager.CurrentWorkDB);
                    if (manager.CurrentWorkDB.ExecuteScaler(SQLCreater.ExistTableName("DWG_Separator")) == null)
                    {
                        // DWG_Separator
                        manager.CurrentWorkDB.Execute(SQLCreater.CreateSeparator("DWG_Separator"));
                    }
                }

                // A static flag set elsewhere. When true, only the current page is used instead of
                // the pages selected in the project tree.
                if (GUI.UserCtrlSimple._isFromSimple)
                {
                    aryPageId.Add(manager.CurrentPage().Id.Id);
                }
                else
                {
                    foreach (NodeId selectedId in manager.GetSelectedPages(IsBatch, null))
                    {
                        aryPageId.Add(selectedId.Id);
                    }
                }
                // Both sources may yield no pages. The command then stops with an error before the
                // dialog opens.
                if (aryPageId.Count <= 0)
                {
                    Message.Error("1つ以上のページを選択して下さい。");
                    return;
                }

                //出力画面
                FormOutput frmOutput = new FormOutput(aryPageId, GUI.UserCtrlSimple._isFromSimple);
                // Reset as soon as FormOutput has received it, so the next run falls back to tree
                // selection unless the flag is set again.
                GUI.UserCtrlSimple._isFromSimple = false;
                if (frmOutput.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                //入力された条件を元に、出力を行う
                OutputInfo info = frmOutput.GetInfo();
                ReportFormInfo repinfo = frmOutput.GetReportInfo();

                // The generator is chosen from the category picked in the dialog. An unsupported
                // category stops the command here.
                ReportGenerator generator = CreateReportGenerator(info.TypeCategory);
                if (generator == null)
                {
                    Message.Error("選択された帳票には対応しておりません。");
                    return;
                }
                generator.IncludeOptions = info.IncludeOptions;

                // Filter conditions: the chosen page node ids, plus the location numbers and tags
                // entered in the dialog.
                Dictionary<ConditionColumn, IEnumerable<Object>> dicCondition = new Dictionary<ConditionColumn, IEnumerable<Object>>()
                {
                    {ConditionColumn.PageNodeId, aryPageId.Cast<object>()},
                    {ConditionColumn.LocationNo, info.Locations},
                    {ConditionColumn.Tag, info.Tags}
                };
                var ienumerable = generator.Generate(dicCondition);
                // Materialised as a list because the later steps pad it, take from it and remove
                // ranges from it.
                List<object> records = ienumerable.ToList();

                //帳票出力分割部分等は上部マージ
                if (info.TypeOutput == SheetAttribute.Output.Csv || info.TypeOutput == SheetAttribute.Output.Excel) // CSV・Excelファイルに出力
                {
                    ReportOutputCsvExcel(info, repinfo, records, generator, aryPageId);
                    return;
                }

                // 表の分割の必要性や出力先など(doc毎)
                List<ReportDataPerDocument> reportDatas = new List<ReportDataPerDocument>();
                // With a fixed row count, the records are padded with null rows up to the next
                // multiple of that count, so every table has the same number of rows. Example: 23
                // records with 10 rows per table gives 23 % 10 = 3, so 7 nulls are added for a
                // total of 30.
                if (info.TableDivideSetting.DivideTable && info.TableDivideSetting.RowNumFix && info.TableDivideSetting.FixedRowCount > 0)
                {
                    int tmpCount = records.Count % info.TableDivideSetting.FixedRowCount;
                    if (tmpCount > 0)
                    {
                        tmpCount = info.TableDivideSetting.FixedRowCount - tmpCount;
                    }
                    for (int i = 0; i < tmpCount; i++)
                    {
                        records.Add(null);
                    }
                    //同一ドキュメントの分割用処理
                    if (info.TypeOutput == SheetAttribute.Output.CurrentPage)
                    {
                        // For the current page without DivideToSame, the first chunk goes into the
                        // active drawing's frame report area (Position null). Any remaining chunks
                        // need new pages.
                        if (!info.TableDivideSetting.DivideToSame)
                        {
                            ReportDataPerDocument reportData = new ReportDataPerDocument()
                            {
                                Document = Application.DocumentManager.MdiActiveDocument,
                                Items = records.Take(info.TableDivideSetting.FixedRowCount).ToList(),
                                Position = null
                            };
                            reportDatas.Add(reportData);
                            // After padding, a non-empty list holds at least FixedRowCount items,
                            // so removing that many rows cannot go out of range.
                            if (records.Any())
                                records.RemoveRange(0, info.TableDivideSetting.FixedRowCount);

                            //残りが存在=新規ドキュメントが必要なので生成する。
                            //図枠帳票欄で帳票のサイズ等を参照するためだめです。
                            if (records.Any())
                            {
                                //帳票ドキュメントの場合はブロックの移動が発生してしまうためこの処理を飛ばす
                                if (EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage() == null)
                                {
                                    Message.Error("帳票が分割されるため、この図面に挿入することができません。\nページ図面をカレントにしてください。");
                                    return;
                                }

                                // The user must confirm creating new pages. Answering No ends the
                                // command before anything is written.
                                DialogResult message = Message.YesNo("行数が指定されているため新規ページを作成する必要があります。\n続行しますか?");

                                if (message == DialogResult.No)
                                {
                                    return;
                                }
                                // The remaining chunks are routed through the new-page branch of
                                // the loop below.
                                info.TypeOutput = SheetAttribute.Output.NewPage;
                            }
                        }
                    }
                }

                #region 分割処理
                // position, tableCount and the page counters persist across chunks. Each loop pass
                // removes at least one record, so the loop ends when the list is empty.
                Point3d? position = null;
                int tableCount = 0;
                int howManyCallPageNo = 0;
                NodeId appendPageNode = null;
                NodeId autoPageNode = null;
                {
                    while (records.Any())
                    {
                        #region 新規ドキュメント作成処理
                        // NewPage creates a page before a chunk is taken. It is skipped when
                        // DivideToSame is on and a page has already been made, so later chunks
                        // share that page.
                        if (info.TypeOutput == SheetAttribute.Output.NewPage)
                        {
                            bool bMakeNewDoc = true;
                            //DivideToSameがオンのとき1ページ目は新規ドキュメントを作らないため
                            if (info.TableDivideSetting.DivideToSame && howManyCallPageNo >= 1)
                            {
                                bMakeNewDoc = false;
                            }
                            //分割&固定行数でかつさらに1ページ内のテーブルの数を指定している場合
                            if (info.TableDivideSetting.DivideTable && info.TableDivideSetting.RowNumFix && info.TableDivideSetting.DivideToSame && info.TableDivideSetting.LimTableInPage && info.TableDivideSetting.NumLimTableInPage > 0 && tableCount > 0 && tableCount % info.TableDivideSetting.NumLimTableInPage == 0)
                            {
                                bMakeNewDoc = true;
                            }
                            if (bMakeNewDoc)
                            {
                                #region 新規ページ作成
                                long nodeId = frmOutput.NewPageParentId;
                                // The parent node under which new pages are created, looked up
                                // among the page nodes of the current work database.
                                NodeId nodeidParent = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNodeIdsFromCurrentWorkDB().FirstOrDefault(nd => nd.Id == nodeId);

                                // The first new page, or every page when sequential naming is off,
                                // goes through CreateNewPage. Later pages with sequential naming
                                // go through CreateAutoNewPage, which also receives the first
                                // page's tail.
                                if (appendPageNode == null || (appendPageNode != null && !info.TableDivideSetting.PageNameSeq))
                                {
                                    string sPageNameTail = string.Empty;
                                    // A name tail is produced only for fixed-row splitting, and
                                    // only when pages are not shared or the per-page table limit
                                    // is on, with PageNameSeq enabled.
                                    if (info.TableDivideSetting.DivideTable && info.TableDivideSetting.RowNumFix)
                                    {
                                        if (!info.TableDivideSetting.DivideToSame || info.TableDivideSetting.LimTableInPage)
                                        {
                                            if (info.TableDivideSetting.PageNameSeq)
                                            {
                                                // howManyCallPageNo counts the pages created so far,
                                                // so the tail index runs 0, 1, 2 and so on.
                                                sPageNameTail = this.GetTail(info.TableDivideSetting, howManyCallPageNo);
                                            }
                                        }
                                    }

                                    appendPageNode = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CreateNewPage(nodeidParent, sPageNameTail);
                                    if (appendPageNode == null)
                                    {
                                        // A failed page creation ends the command. Chunks
                                        // collected so far are not written.
                                        return;
                                    }
                                    ++howManyCallPageNo;
                                }
                                else
                                {
                                    string sPageNameTailStart = string.Empty;
                                    string sPageNameTail = string.Empty;
                                    if (info.TableDivideSetting.DivideTable && info.TableDivideSetting.RowNumFix)
                                    {
                                        if (!info.TableDivideSetting.DivideToSame || info.TableDivideSetting.LimTableInPage)
                                        {
                                            if (info.TableDivideSetting.PageNameSeq)
                                            {
                                                // The tail of the first page (index 0) is passed
                                                // together with the current tail.
                                                sPageNameTailStart = GetTail(info.TableDivideSetting, 0);
                                                sPageNameTail = this.GetTail(info.TableDivideSetting, howManyCallPageNo);
                                            }
                                        }
                                    }

                                    autoPageNode = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CreateAutoNewPage(nodeidParent, appendPageNode, sPageNameTailStart, sPageNameTail);
                                    if (autoPageNode == null)
                                    {
                                        return;
                                    }
                                    ++howManyCallPageNo;
                                }
                                #endregion
                            }
                        }
                        #endregion

                        // Stays -1 when the table is not divided, which puts all remaining records
                        // into one chunk.
                        int retu = -1;
                        //行に分割する場合だけ処理する
                        if (info.TableDivideSetting.DivideTable)
                        {
                            //行数の取得
                            double rowHeight = 5;
                            // The active document is read after any page creation above, so row
                            // metrics and placement come from whichever drawing is active at this
                            // point.
                            var doctmp = Application.DocumentManager.MdiActiveDocument;
                            var tmpdb = doctmp.Database;
                            bool showTop = false;
                            if (repinfo == null)
                            {
                                // Without form info, the row height and direction are read from
                                // the form drawing itself.
                                SheetAttribute.Direction rowDirection = SheetAttribute.Direction.Lower;
                                GetReportFormInfo(info.FormPath, out rowHeight, out rowDirection);
                                showTop = (rowDirection == SheetAttribute.Direction.Upper ? true : false);
                            }
                            else
                            {
                                // With form info, the row height is twice the largest text style
                                // height in the active drawing.
                                rowHeight = DwgInfoUtils.GetStringStyleMaxHeight(tmpdb) * 2; //テーブルの枠の外側つかう
                                showTop = (repinfo.Direction == SheetAttribute.Direction.Upper ? true : false);
                            }

                            double pageSize = 0;
                            // Computes the table's starting point from the page frame and returns
                            // the usable page height in pageSize, or 1000 when no frame is found.
                            position = CalculateReportPosition(tmpdb, rowHeight, showTop, out pageSize);

                            if (!position.HasValue && info.TableDivideSetting.DivideToSame)
                            {
                                // When no frame is found and tables share a page, a zero point
                                // keeps Position non-null. The side-by-side shift below needs a
                                // position value to work.
                                position = new Point3d();//0を入れればよしなに入ってくれるはず
                            }

                            double marginofTenpu = rowHeight * 2;
                            //何個入るか
                            retu = Math.Max(1, (int)((pageSize - marginofTenpu * 2) / rowHeight) - 1);
                            // A fixed row count overrides the computed fit.
                            if (info.TableDivideSetting.FixedRowCount > 0)
                            {
                                retu = info.TableDivideSetting.FixedRowCount;
                            }
                        }


                        var tmpRow = new List<object>();
                        // Takes everything when the remainder fits or no split is set. Otherwise
                        // it takes the first retu records and removes them from the pending list.
                        if (records.Count <= retu || retu == -1)//全然設定されてないとき
                        {
                            tmpRow.AddRange(records);
                            records.Clear();
                        }
                        else
                        {
                            tmpRow.AddRange(records.Take(retu));
                            records.RemoveRange(0, retu);
                        }
                        // Each chunk records the document that is active now, together with the
                        // position computed for this pass.
                        var reportData = new ReportDataPerDocument()
                        {
                            Document = Application.DocumentManager.MdiActiveDocument,
                            Items = tmpRow,
                            Position = position
                        };

                        reportDatas.Add(reportData);
                        tableCount += 1;
                    }
                }
                #endregion

                // When automatic page creation was used, a fresh generator is built before output,
                // with the same options as before.
                if (autoPageNode != null)
                {
                    generator = CreateReportGenerator(info.TypeCategory);
                    generator.IncludeOptions = info.IncludeOptions;
                }

                #region ドキュメント毎の出力
                // Running row number across chunks, so numbering continues from table to table.
                // Example: chunks of 10 start at 1, 11 and 21.
                int index = 1;
                // -1 until the first multi-chunk record is written. It then counts 0, 1, 2 and so
                // on as the chunk index within the report set.
                int prevIndex = -1;
                int prevSetId = 0;
                double? lastTenpuRightX = null;
                int tenpuIndex = 0;
                foreach (var reportData in reportDatas)
                {
                    // Activates the chunk's document before writing to it, because each chunk may
                    // belong to a different page.
                    Document doc = Application.DocumentManager.MdiActiveDocument = reportData.Document;
                    List<object> items = reportData.Items;
                    Point3d? reportPosition = reportData.Position;
                    Database db = doc.Database;
                    Editor editor = doc.Editor;

                    ReportFormatter formatter = null;

                    using (new UCSReseter(doc.Editor))
                    {
                        #region 確定した出力先の処理
                        // New pages now exist, so the output is switched to CurrentPage. This
                        // makes CreateFormatter return a DwgReportFormatter instead of null.
                        if (info.TypeOutput == SheetAttribute.Output.NewPage)
                        {
                            info.TypeOutput = SheetAttribute.Output.CurrentPage;
                        }
                        formatter = CreateFormatter(info, repinfo);

                        formatter.StartNumber = index;
                        index += items.Count();

                        using (Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            try
                            {
                                // Tables sharing a page are laid out left to right, each 5 units
                                // right of the previous table's frame. The shift is skipped for
                                // the first table of a page when a per-page limit applies.
                                // Example: with a limit of 3, tables at tenpuIndex 1 and 2 shift,
                                // and table 3 keeps the original x.
                                if (info.TableDivideSetting.DivideToSame && lastTenpuRightX.HasValue && reportPosition.HasValue)
                                {
                                    if (!info.TableDivideSetting.LimTableInPage || (info.TableDivideSetting.NumLimTableInPage > 0 && tenpuIndex > 0 && tenpuIndex % info.TableDivideSetting.NumLimTableInPage != 0))
                                    {
                                        double x = lastTenpuRightX.Value + 5;
                                        reportPosition = new Point3d(x, reportPosition.Value.Y, reportPosition.Value.Z);
                                    }
                                }

                                //帳票を新規出力する際に帳票設定内容を取得して出力処理を呼ぶ
                                formatter.GetCellValue = generator.ParseCellValue;

                                if (formatter.Output(tr, db, editor.CurrentUserCoordinateSystem, items, reportPosition))
                                {
                                    DwgReportFormatter dwgReportFormatter = formatter as DwgReportFormatter;
                                    if (dwgReportFormatter != null)
                                    {
                                        BlockReference br = tr.GetObject(dwgReportFormatter.CreateBlockRefId, OpenMode.ForRead) as BlockReference;

                                        // The right edge of the new table's frame becomes the
                                        // anchor for the next table on the same page.
                                        Extents3d frameExtents = GetFrameExtents(br);
                                        lastTenpuRightX = frameExtents.MaxPoint.X;
                                    }

                                    tr.Commit();
                                }
                                else
                                {
                                    // A failed output ends the whole command. Tables committed for
                                    // earlier chunks stay in their drawings.
                                    Message.Error("帳票の作成に失敗しました。");
                                    tr.Abort();
                                    return;
                                }
                            }
                            catch
                            {
                                tr.Abort();
                                throw;
                            }
                        }
                        #endregion
                    }
                    ++tenpuIndex;

                    #region DB移動処理
                    bool callUpdate = false;

                    // A split report is recorded as a set in the work database of the active
                    // drawing. The first chunk takes the next free set id, and each row stores the
                    // page node id, the block handle and the chunk index.
                    if (reportDatas.Count > 1)
                    {
                        prevIndex += 1;
                        
                        //帳票情報を書く
                        string workdbpath = FileUtility.SearchWorkDbPath(Application.DocumentManager.MdiActiveDocument.Name);

                        if (!String.IsNullOrEmpty(workdbpath))
                        {
                            using (DBConnection con = new DBConnection(workdbpath, true))
                            {
                                EVNETO.Report.Editor.ReportSetUtility repUtil = new EVNETO.Report.Editor.ReportSetUtility(con);
                                if (prevIndex == 0)
                                {
                                    prevSetId = repUtil.GetNumMax(con) + 1;
                                }
                                var numtmp = EVNETOApp.SystemManager.Instance.ProjectTreeManager.GetPageNode(doc);

                                var dwgreportcreate = formatter as DwgReportFormatter;
                                repUtil.AddNewRow(con, prevSetId, (int)numtmp.Id.Id, dwgreportcreate.CreateBlockRefId.Handle.ToString(), prevIndex);
                                
                            }
                            // Set only when a work database path was found, so chunks without one
                            // are not passed to OnReportCreated.
                            callUpdate = true;
                        }
                    }
                    else
                    {
                        var dwgreportcreate = formatter as DwgReportFormatter;
                        // A single divided table keeps its computed position. Only an undivided
                        // single table is dragged by the user, and cancelling that drag erases it
                        // and skips recording.
                        if (info.TableDivideSetting.DivideTable)
                        {
                            callUpdate = true;
                        }
                        else
                        {
                            using (new UCSReseter(doc.Editor))
                            {
                                callUpdate = MoveReportDwg(doc, dwgreportcreate.CreateBlockRefId);
                            }
                        }
                    }
                    #endregion


                    if (callUpdate)
                    {
                        //帳票DBに帳票の情報を書いて終わります。
                        DBTreeManager.Instance.OnReportCreated(formatter, info, aryPageId, prevSetId, prevIndex);

                        // 納品システムで使われるので標準で行うことに
                        if (!String.IsNullOrEmpty(ProjectUtility.GetDWGOwnerProject(doc)))
                        {
                            // The drawing is saved only when it belongs to a project.
                            DwgInfoUtils.SaveWithoutUpdateWindow(doc.Database);
                        }
                    }
                }

                #endregion

            }
            catch (System.Exception ex)
            {
                // Any exception is logged as fatal and shown with its message, so the command ends
                // without rethrowing.
                EVNETOApp.SystemManager.Instance.LOGGER.Fatal("帳票出力", ex);
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "帳票出力", ex.Message);
            }
            finally
            {
                // Null when Init failed or an exception occurred before the disabler was created.
                monitorDisabler?.Dispose();

                //画面を最前面に出さないようにする
                this.Exit();
            }
        }
        /// <summary>
        /// Returns the union of the extents of all curves produced by exploding the table block,
        /// which is its drawn frame. It falls back to the block's own extents when the explode
        /// yields no curves.
        /// </summary>
        private Extents3d GetFrameExtents(BlockReference tbl)
        {
            DBObjectCollection exploadDBObjectList = new DBObjectCollection();
            // Explode fills a collection of new objects without adding them to the database. Each
            // one is disposed after its extents are read.
            tbl.Explode(exploadDBObjectList);
            Extents3d? retFrameExtents = null;
            foreach (DBObject obj in exploadDBObjectList)
            {
                Curve curve = obj as Curve;
                if (curve != null)
                {
                    Extents3d extents = curve.GeometricExtents;
                    
                    // Grows the running union by merging the extents gathered so far into this
                    // curve's extents.
                    if (retFrameExtents.HasValue)
                        extents.AddExtents(retFrameExtents.Value);
                    retFrameExtents = extents;
                }
                obj.Dispose();
            }
            if (!retFrameExtents.HasValue)
                return tbl.GeometricExtents;
            return retFrameExtents.Value;
        }
        /// <summary>
        /// Reads the row height and row direction from a report form drawing. The defaults of 5 and
        /// Lower remain when the form has no model space.
        /// </summary>
        private void GetReportFormInfo(string reportFormatPath, out double rowHeight, out SheetAttribute.Direction direction)
        {
            rowHeight = 5;
            direction = SheetAttribute.Direction.Lower;
            using (DWGFileEditor editor = new DWGFileEditor(reportFormatPath))
            {
                editor.Open(false);
                Database db = editor.Db;

                //向きはこっちから取る
                ReportFormInfo repInfo = DwgDictionaryUtils.LoadReportFormDictionary(db);
                if(repInfo != null)
                {
                    direction = repInfo.Direction;
                }

                // Default extents whose height equals the default row height, so a form without
                // polylines still yields 5.
                Extents3d extents = new Extents3d(new Point3d(0, 0, 0), new Point3d(1, rowHeight, 1));

                ObjectId btrId = DwgInfoUtils.GetBlockTableRecordId(db, BlockTableRecord.ModelSpace, true);
                if (!btrId.IsValid)
                    return; //処理を抜ける

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    BlockTableRecord btr = tr.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord;
                    if (btr == null)
                        return;

                    //帳票枠のリサイズ
                    foreach (ObjectId entid in btr)
                    {
                        Entity ent = tr.GetObject(entid, OpenMode.ForRead) as Entity;

                        if (ent == null)
                            continue;

                        Polyline pln = ent as Polyline;
                        // As in GetRowSizeFromDWG, the last polyline found decides the height.
                        if (pln != null)
                        {
                            extents = pln.GeometricExtents;
                        }
                    }
                }
                rowHeight = extents.MaxPoint.Y - extents.MinPoint.Y;
            }
            //いまのところ横には移動しない。
        }

        
        /// <summary>
        /// Locates the page frame and returns the top-left or bottom-left starting point for a
        /// table, with pageSize set to the paper height minus the top and bottom margins. Returns
        /// null with pageSize 1000 when there is no database or no loadable frame.
        /// </summary>
        private Point3d? CalculateReportPosition(Database db, double rowHeight, bool bottomToTop, out double pageSize)
        {
            pageSize = 1000;

            if (db == null)
                return null;


            //帳票枠のブロックの位置
            string zuwakuClassName = typeof(PageObject.ZuwakuSymbol).Name;

            ObjectId btrId = DwgInfoUtils.GetBlockTableRecordId(db, null, false);

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord btr = tr.GetObject(btrId, OpenMode.ForRead) as BlockTableRecord;

                ObjectId zuwakuId = ObjectId.Null;
                // The frame is the first entity carrying XData under the ZuwakuSymbol class name.
                foreach (ObjectId entid in btr)
                {
                    if (XDataUtility.HasXData(tr.GetObject(entid, OpenMode.ForRead, false, true) as Entity, zuwakuClassName))
                    {
                        zuwakuId = entid;
                        break;
                    }
                }

                var frame = new PageObject.ZuwakuSymbol(zuwakuId);

                // An entity id that was never found, or a frame whose data fails to load, means
                // the position cannot be computed.
                if (!zuwakuId.IsValid || !frame.AppLoad(tr,db))
                {
                    return null;
                }

                var info = frame.Info;

                pageSize = info.PaperHeight - info.MarginBottom - info.MarginTop;

                // Example: paper height 297 with 10 margins gives pageSize 277. With rowHeight 5
                // the margin is 10, so the table starts at (10,20) when filling bottom-up or at
                // (10,267) when filling top-down.
                double marginOfTenpu = rowHeight * 2;
                double p_height =0;
                if (bottomToTop)
                {
                    p_height = info.MarginBottom + marginOfTenpu;
                }
                else
                {
                    p_height = pageSize - marginOfTenpu;
                }

                return new Point3d( marginOfTenpu, p_height, 0);
            }
        }
        /// <summary>
        /// 出力する帳票のページ名末尾に付ける文字列または数値を返却する。
        /// </summary>
        /// <param name="tableDivide">分割表のドキュメントにアタッチされたやつ</param>
        /// <param name="increment">今何ページ目か</param>
        /// <returns></returns>
        private string GetTail(TableDivideSettingInfo tableDivide, int increment)
        {
            string result = string.Empty;
            // Returns null instead of an empty tail when the setting is missing or sequential
            // naming is off.
            if (tableDivide == null || !tableDivide.PageNameSeq)
                return null;
            if (tableDivide.NumberSeq)
            {
                int tmpnum = tableDivide.StartNum + increment;
                // Example: StartNum 1, increment 2 and NumDigit 3 give "003".
                result = tmpnum.ToString().PadLeft(tableDivide.NumDigit, '0');
            }
            else
            {
                string start = tableDivide.StartAlphabet;
                if (start.Equals(string.Empty))
                    return null;
                bool isUpper = false;
                // Only the first character is checked, to decide whether the generated letters are
                // upper or lower case.
                foreach (char c in start)
                {
                    //大文字ならtrue
                    isUpper = Char.IsUpper(c);
                    break;
                }
                // Converts the start letters to their WireNoUtils value, adds the page index, and
                // converts the result back to letters in the chosen case.
                result = WireNoUtils.ConvertAlphabet(WireNoUtils.ConvertAlphabet(start) + increment, isUpper);
            }
            return result;
        }

        /// <summary>
        /// 帳票出力(CSV,Excelファイル)
        /// </summary>
        /// <param name="info"></param>
        private void ReportOutputCsvExcel(OutputInfo info, ReportFormInfo repinfo, List<object> records, ReportGenerator generator, List<long> aryPageId)
        {
            // Returns without output for drawing targets or any missing or empty input, such as no
            // records or no pages.
            if (info == null || info.TypeOutput == SheetAttribute.Output.NewPage || info.TypeOutput == SheetAttribute.Output.CurrentPage
                || repinfo == null  || records == null || records.Any() == false || generator == null || aryPageId == null || aryPageId.Any() == false)
                return;

            int index = 1;
            int prevIndex = -1;
            int prevSetId = 0;

            // 帳票ドキュメントの取得
            var doc = Application.DocumentManager.MdiActiveDocument;

            List<object> tmpresults = records;
            // File formatters get no drawing position.
            Point3d? position = null;

            Database db = doc.Database;
            Editor editor = doc.Editor;

            ReportFormatter formatter = null;
            using (new UCSReseter(doc.Editor))
            {
                if (info.TypeOutput == SheetAttribute.Output.NewPage)
                {
                    info.TypeOutput = SheetAttribute.Output.CurrentPage;
                }
                formatter = CreateFormatter(info, repinfo);

                formatter.StartNumber = index;
                index += tmpresults.Count();

                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    try
                    {
                        //帳票を新規出力する際に帳票設定内容を取得して出力処理を呼ぶ
                        formatter.GetCellValue = generator.ParseCellValue;

                        // Writes all records in one pass. Failure shows an error and aborts the
                        // transaction.
                        if (formatter.Output(tr, db, editor.CurrentUserCoordinateSystem, tmpresults, position))
                        {
                            DwgReportFormatter dwgReportFormatter = formatter as DwgReportFormatter;
                            if (dwgReportFormatter != null)
                            {
                                BlockReference br = tr.GetObject(dwgReportFormatter.CreateBlockRefId, OpenMode.ForRead) as BlockReference;

                            }

                            tr.Commit();
                        }
                        else
                        {
                            Message.Error("帳票の作成に失敗しました。");
                            tr.Abort();
                            return;
                        }
                    }
                    catch
                    {
                        tr.Abort();
                        throw;
                    }
                }
            }

            // The written file is opened through the shell with its associated application.
            if (File.Exists(info.OutputPath))
            {
                System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo();
                psi.FileName = info.OutputPath;
                psi.UseShellExecute = true;
                System.Diagnostics.Process.Start(psi);
            }

            // 納品システムで使われるので標準で行うことに
            DBTreeManager.Instance.OnReportCreated(formatter, info, aryPageId, prevSetId, prevIndex);

            // 納品システムで使われるので標準で行うことに
            if (!String.IsNullOrEmpty(ProjectUtility.GetDWGOwnerProject(doc)))
            {
                DwgInfoUtils.SaveWithoutUpdateWindow(doc.Database);
            }
        }

        #endregion
    }
}
