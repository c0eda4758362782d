/*
 * Builds lists of wire numbers already in use and offers shared helpers to the wire-number
 * commands. These helpers show the input dialogs, let the user pick wires or wire-number symbols
 * in the editor, and insert a new wire-number block on a segment. Each used-number lookup starts
 * from the rows stored in the work database. For every page that is currently open as a drawing,
 * those rows are replaced by what that drawing's model space actually holds. Initialize must run
 * before any selection method, because they use the doc and ed fields it sets. The selection
 * methods leave their result in selectedSegment, pickPoint and isSelectImplied, and callers read
 * those fields after the call.
 */
using System;
using EVNETO.PageObject;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.SQLite;
using EVNETO.ProjectObject;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.GUI;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    /// <summary>
    /// 線番関連のCmdの基底クラス
    /// </summary>
    public abstract class CmdSenbanBase : EVNETO.Common.Page.PageCommand
    {

        /// <summary>
        /// These stay null until Initialize runs. GetSelectedSegment, SelectSegmentOrSenban and
        /// SelectMultiSegmentOrSenban dereference ed and doc without checking them.
        /// </summary>
        protected Document doc;
        protected Database db;
        protected Editor ed;

        /// <summary>
        /// GetSelectedSegment and SelectSegmentOrSenban both reset this to null on entry. It is set
        /// only when the picked object resolves to a wire segment through
        /// PageObjectFactory.GetWireElement.
        /// </summary>
        protected EVNETO.PageObject.Segment selectedSegment;       // 選択した配線（選択していない時はnull）
        /// <summary>
        /// This is set from the clicked point only on interactive picks. On a pre-selected segment
        /// it is replaced by the segment's midpoint. Neither selection method clears it on entry,
        /// so a pre-selected wire-number symbol leaves the value from an earlier call in place.
        /// </summary>
        protected Point3d pickPoint;                            // クリックポイント（キャンセルも含む）
        /// <summary>
        /// True only when the command started with exactly one object already selected.
        /// </summary>
        protected bool isSelectImplied;                         // 選択済みオブジェクトか否か        

        /// <summary>
        /// 後処理
        /// </summary>
        protected virtual void OnExit()
        {
            // Derived commands can override this to add their own cleanup. An override that does
            // not call the base version skips Exit.
            Exit();
        }

        /// <summary>
        /// Command開始時に行う前処理
        /// </summary>
        protected bool Initialize()
        {
            // Binds the command to whichever drawing is active at this moment. The method always
            // returns true; a null active document is not checked and would throw on the next
            // line.
            doc = Application.DocumentManager.MdiActiveDocument;

            db = doc.Database;

            ed = doc.Editor;

            return true;
        }

        /// <summary>
        /// データベースから、回路で使用されている線番の一覧を返す（昇順リスト）
        /// </summary>
        /// <returns></returns>
        public static List<int> GetUsedLineNumbers(DBConnection dbConnection = null)
        {
            // When no connection is passed, the project's current work database is used. Numbers
            // are first collected from every stored row. Then each page open as a drawing has its
            // rows replaced by the symbols read from that drawing. For example, if page 5 stores
            // {1,2} but its open drawing holds {2,3}, page 5 contributes {2,3}.
            DBConnection conn = dbConnection;
            if (conn == null)
            {
                conn = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            }
            List<SenbanOfPage> useds = new List<SenbanOfPage>();

            // DBから線番の番号を取得し、データベース上の情報を古くする
            SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolからNumber、PageNodeIdの値を取得開始");
            // Only the numeric part and the owning page are read here, so prefix, suffix and base
            // play no part in this comparison.
            var query = "SELECT Number, PageNodeId FROM DWG_SenbanSymbol";

            // テーブル省略時はnullを返す
            var results = conn.Execute($"{query}");
            SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolからNumber、PageNodeIdの値を取得完了");

            SystemManager.Instance.LOGGER.Info("DBの情報をList<SenbanOfPage>に変換開始");
            if (results != null)
            {
                useds.AddRange(
                    results.AsEnumerable().Select(r => new SenbanOfPage
                    {
                        Senban = Convert.ToInt32(r.Field<long>("Number")),
                        PageNodeId = r.Field<long>("PageNodeId"),
                    })
                    );
            }

            SystemManager.Instance.LOGGER.Info("DBの情報をList<SenbanOfPage>に変換完了");

            SystemManager.Instance.LOGGER.Info("ページ、プロジェクトの取得開始");

            // page_paths maps each page node id to a stored path. The project node turns that path
            // into a full file path, which is then matched against open documents.
            var page_paths = WorkDbTool.GetAllPagePaths(conn);
            var project = WorkDbTool.GetProjectNode(conn);

            SystemManager.Instance.LOGGER.Info("ページ、プロジェクトの取得完了");

            // 開いているドキュメント一覧を取得
            var docs = Application.DocumentManager.OfType<Document>().ToList();
            SystemManager.Instance.LOGGER.Info("DBの線番情報の内容を修正開始");
            foreach (KeyValuePair<long, string> entry in page_paths)
            {
                var pageId = entry.Key;
                var page_path = entry.Value;
                var fullPath = project.GetFileFullPath(page_path);
                // 同じパス(フルパスで比較)を持つドキュメントがあるか確認
                var doc = docs.FirstOrDefault(d => string.Compare(d.Name, fullPath, true) == 0);

                // Pages that are not open keep the rows loaded from DWG_SenbanSymbol unchanged.
                if (doc != (Document)null)
                {
                    // ドキュメント上から読む
                    var db = doc.Database;
                    SystemManager.Instance.LOGGER.Info("ブロックテーブルレコードの中から線番のブロック読み込み開始");
                    using (var tran = db.TransactionManager.StartTransaction())
                    {
                        // 同じページのものは削除(ページのデータベースの情報はblockから取り直す)
                        useds.RemoveAll(s => s.PageNodeId == pageId);

                        var blockTbl = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                        // 出力シンボルリストを作成
                        foreach (ObjectId objId in
                            tran.GetObject(
                                    blockTbl[BlockTableRecord.ModelSpace], OpenMode.ForRead)
                                    as BlockTableRecord)
                        {
                            // Only block references are considered. Each one is added only if
                            // WireNoSymbol.AppLoad reports success, so blocks that do not load as
                            // a wire number are skipped.
                            if (EVNETO.Common.Utility.DwgInfoUtils.IsObjectClass(objId, typeof(BlockReference)))
                            {
                                EVNETO.PageObject.WireNoSymbol senban = new EVNETO.PageObject.WireNoSymbol(objId);
                                if (senban.AppLoad(tran, db))
                                {
                                    useds.Add(new SenbanOfPage
                                    {
                                        Senban = senban.Number,
                                        PageNodeId = pageId
                                    });
                                }
                            }
                            else
                            {
                                SystemManager.Instance.LOGGER.Info("ブロックテーブルレコードの中から線番のブロック読み込み完了");
                            }
                        }
                    }
                    SystemManager.Instance.LOGGER.Info("ブロックテーブルレコードの中から線番のブロック読み込み完了");
                }
            }
            SystemManager.Instance.LOGGER.Info("DBの線番情報の内容を修正完了");

            // 線番の数字の部分だけを取り出してユニークな昇順リストにして返す
            return useds.Select(s => s.Senban).Distinct().OrderBy(n => n).ToList();
        }

        /// <summary>
        /// basex selects the notation: 0 is octal, 1 decimal, 2 upper-case hexadecimal, and 3
        /// letters via WireNoUtils.ConvertAlphabet. For example, (0, 8) gives "10" and (2, 255)
        /// gives "FF". Any other basex yields an empty string, so the number disappears from the
        /// display text.
        /// </summary>
        public static string ConvertNumberToDisplay(long basex, long number)
        {
            switch (basex)
            {
                case 0: // 8進
                    return Convert.ToString(number, 8);
                case 1: // 10進
                    return number.ToString();
                case 2: // 16進
                    return Convert.ToString(number, 16).ToUpper();
                case 3: // アルファベット
                    return EVNETO.Command.Helper.WireNoUtils.ConvertAlphabet(number, true);
                default:
                    return "";
            }
        }
        /// <summary>
        /// データベースから、回路で使用されている線番の一覧を返す（昇順リスト）の文字列の方
        /// </summary>
        /// <returns></returns>
        public static List<string> GetUsedLineNumbersString(DBConnection dbConnection = null)
        {
            // This follows the same flow as GetUsedLineNumbers, but each entry is the full display
            // text, so the same number with a different prefix, suffix or base counts as a
            // different entry.
            DBConnection conn = dbConnection;
            if (conn == null)
            {
                conn = SystemManager.Instance.ProjectTreeManager.CurrentWorkDB;
            }
            List<SenbanStringOfPage> useds = new List<SenbanStringOfPage>();

            // DBから線番の番号を取得し、データベース上の情報を古くする
            SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolからNumber、PageNodeIdの値を取得開始");
            var query = "SELECT Number, Prefix, Suffix, Base, PageNodeId FROM DWG_SenbanSymbol";

            // テーブル省略時はnullを返す
            var results = conn.Execute($"{query}");
            SystemManager.Instance.LOGGER.Info("DWG_SenbanSymbolからNumber、PageNodeIdの値を取得完了");

            SystemManager.Instance.LOGGER.Info("DBの情報をList<SenbanOfPage>に変換開始");
            if (results != null)
            {
                useds.AddRange(
                    results.AsEnumerable().Select(r => new SenbanStringOfPage
                    {
                        Senban = r.Field<string>("Prefix") + ConvertNumberToDisplay(r.Field<long>("Base"), r.Field<long>("Number")) + r.Field<string>("Suffix"),                        
                        PageNodeId = r.Field<long>("PageNodeId"),
                    })
                    );
            }

            SystemManager.Instance.LOGGER.Info("DBの情報をList<SenbanOfPage>に変換完了");

            SystemManager.Instance.LOGGER.Info("ページ、プロジェクトの取得開始");

            // The open-drawing override below works as in GetUsedLineNumbers: a page's stored rows
            // are removed before its model space is scanned.
            var page_paths = WorkDbTool.GetAllPagePaths(conn);
            var project = WorkDbTool.GetProjectNode(conn);

            SystemManager.Instance.LOGGER.Info("ページ、プロジェクトの取得完了");

            // 開いているドキュメント一覧を取得
            var docs = Application.DocumentManager.OfType<Document>().ToList();
            SystemManager.Instance.LOGGER.Info("DBの線番情報の内容を修正開始");
            foreach (KeyValuePair<long, string> entry in page_paths)
            {
                var pageId = entry.Key;
                var page_path = entry.Value;
                var fullPath = project.GetFileFullPath(page_path);
                // 同じパス(フルパスで比較)を持つドキュメントがあるか確認
                var doc = docs.FirstOrDefault(d => string.Compare(d.Name, fullPath, true) == 0);

                if (doc != (Document)null)
                {
                    // ドキュメント上から読む
                    var db = doc.Database;
                    SystemManager.Instance.LOGGER.Info("ブロックテーブルレコードの中から線番のブロック読み込み開始");
                    using (var tran = db.TransactionManager.StartTransaction())
                    {
                        // 同じページのものは削除(ページのデータベースの情報はblockから取り直す)
                        useds.RemoveAll(s => s.PageNodeId == pageId);

                        var blockTbl = tran.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

                        // 出力シンボルリストを作成
                        foreach (ObjectId objId in
                            tran.GetObject(
                                    blockTbl[BlockTableRecord.ModelSpace], OpenMode.ForRead)
                                    as BlockTableRecord)
                        {
                            if (EVNETO.Common.Utility.DwgInfoUtils.IsObjectClass(objId, typeof(BlockReference)))
                            {
                                EVNETO.PageObject.WireNoSymbol senban = new EVNETO.PageObject.WireNoSymbol(objId);
                                if (senban.AppLoad(tran, db))
                                {
                                    useds.Add(new SenbanStringOfPage
                                    {
                                        Senban = senban.Prefix + ConvertNumberToDisplay(senban.Countup , senban.Number) + senban.Suffix ,
                                        PageNodeId = pageId
                                    });
                                }
                            }
                            else
                            {
                                SystemManager.Instance.LOGGER.Info("ブロックテーブルレコードの中から線番のブロック読み込み完了");
                            }
                        }
                    }
                    SystemManager.Instance.LOGGER.Info("ブロックテーブルレコードの中から線番のブロック読み込み完了");
                }
            }
            SystemManager.Instance.LOGGER.Info("DBの線番情報の内容を修正完了");

            // 線番の文字列を取り出してユニークな昇順リストにして返す
            return useds.Select(s => s.Senban).Distinct().OrderBy(n => n).ToList();
        }

        /// <summary>
        /// 線番形式を画面で入力 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="pageInfo"></param>
        /// <param name="mode"></param>
        /// <param name="orgNumber"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        protected EVNETO.GUI.FormSenban.SenbanFormInfo FromSenbanShow(EVNETO.GUI.FormSenban.SenbanFormInfo info, ProjectObject.PageNode pageInfo, EVNETO.GUI.FormSenban.ExecMode mode , int? orgNumber , bool isUpdate = false)
        {
            // 重複番号チェックのために採番済みのリストを作る
            SystemManager.Instance.LOGGER.Info("フォーム出力開始");

            // Both the numeric and the display-text lists of numbers in use are handed to the
            // form, so it can compare the entry against them before accepting it. Both lists
            // re-read the database and every open drawing on each call.
            List<int> usedSenban = GetUsedLineNumbers();
            // The text height is captured before the dialog opens so it can be put back if the
            // dialog returns a zero height.
            double tempHeight = info.Style.TextHeight;

            FormSenban senbanForm = new FormSenban(info, pageInfo, mode,isUpdate);
            senbanForm.UsedSenban.AddRange(usedSenban);
            List<string> usedSenbanString = GetUsedLineNumbersString();
            senbanForm.UsedSenbanString.AddRange(usedSenbanString);

            // This is passed to the form unchanged and may be null.
            senbanForm.OriginalSenban = orgNumber;

            // Any result other than OK, including closing the window, makes the method return
            // null, so callers must check for null before using the result.
            if (senbanForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                SystemManager.Instance.LOGGER.Info("フォーム出力完了");
                return null;
            }
            
            SystemManager.Instance.LOGGER.Info("フォーム出力完了");
            // A height within 0.0001 of zero counts as zero. For example, a returned 0.00005 is
            // replaced by the 2.5 that was captured earlier.
            if(EVNETO.Common.Utility.MathUtility.IsEqualReal(0, senbanForm.Info.Style.TextHeight, 0.0001))
            {
                senbanForm.Info.Style.TextHeight = tempHeight;
            }
            return senbanForm.Info;
        }

        /// <summary>
        /// ワイヤ種別を画面で入力 
        /// </summary>
        /// <param name="wireNo"></param>
        /// <returns></returns>
        protected EVNETO.GUI.FormSenban.SenbanFormInfo FormWireDefinitionShow(EVNETO.PageObject.WireNoSymbol wireNo)
        {
            // Shows the wire-type dialog for an existing symbol and returns null unless the user
            // confirms with OK.
            FormWireDefinition wirexDefinitionForm = new FormWireDefinition(wireNo);

            SystemManager.Instance.LOGGER.Info("ワイヤー種別フォーム表示開始");

            if (wirexDefinitionForm.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                SystemManager.Instance.LOGGER.Info("ワイヤー種別フォーム表示完了");
                return null;
            }

            SystemManager.Instance.LOGGER.Info("ワイヤー種別フォーム表示完了");

            // Only the wire-definition, colour, visibility and overwrite values come from the
            // dialog. Style is left null, so this result must not reach code that reads Style,
            // such as InsertWireNo, which dereferences formInfo.Style.
            EVNETO.GUI.FormSenban.SenbanFormInfo retInfo = new EVNETO.GUI.FormSenban.SenbanFormInfo
            {
                Style = null,
                WireDef = wirexDefinitionForm.WireDef,
                IsCountup = false,
                IsNoMove = true,

                Color = wirexDefinitionForm.Color,
                ColorName = wirexDefinitionForm.ColorName,

                AryInvisible = wirexDefinitionForm.AryInvisible,

                IsOverWrite = wirexDefinitionForm.IsOverWrite,
            };
            return retInfo;
        }

        /// <summary>
        /// プレ選択以外で、配線オブジェクトを選択する
        /// 選択をして、成功だったらtrueを返す
        /// 取消だったらfalseを返す
        /// 選択していなければselectedSegmentをnullで返す
        /// </summary>
        /// <returns></returns>
        protected PromptStatus GetSelectedSegment()
        {
            // The outputs are reset first, so a None or Cancel result never leaves an earlier
            // segment or pre-selection flag behind.
            selectedSegment = null;
            isSelectImplied = false;
            ObjectId objId = ObjectId.Null;

            SystemManager.Instance.LOGGER.Info("配線の選択開始");

            // プレ選択が可能
            PromptSelectionResult psr = ed.SelectImplied();
            // When a pre-selection exists but holds more than one object, no prompt is shown.
            // objId stays null and the method returns None.
            if (psr.Status == PromptStatus.OK)
            {
                if (psr.Value.Count == 1)
                {
                    objId = psr.Value.GetObjectIds().First();

                    isSelectImplied = true;
                    SystemManager.Instance.LOGGER.DebugFormat("プレ選択オブジェクト[{0}]", objId.Handle.ToString());
                }
            }
            else
            {
                #region 配線を選択
                PromptEntityOptions peo = new PromptEntityOptions("\n配線を選択:");
                // Passing true limits the prompt to Line entities only.
                peo.AddAllowedClass(typeof(Line), true);
                peo.SetRejectMessage("\n配線を選択して下さい。");

                //ここで配線を選択する
                PromptEntityResult per = ed.GetEntity(peo);

                if (EVNETO.Common.Utility.Misc.IsCancel(per))
                {
                    SystemManager.Instance.LOGGER.Info("配線の選択完了（キャンセル）");
                    return PromptStatus.Cancel;
                }

                objId = per.ObjectId;
                // The click point is kept even when the picked line later turns out not to be a
                // wire segment.
                pickPoint = per.PickedPoint;
                #endregion
            }

            SystemManager.Instance.LOGGER.Info("配線の選択完了");

            if (objId.IsNull)
            {
                return PromptStatus.None;
            }

            // オブジェクトのクラスが配線オブジェクトかどうか判定する
            PageTransactionManager.GetForCurrentPage(doc,_pageInfo,false).ReadThrowOnError((tran, db0 , pageId) =>
                {
                    // PageObjectFactoryの生成
                    PageObjectFactory factory = new PageObjectFactory(tran, db0, pageId);

                    SystemManager.Instance.LOGGER.Info("ObjectIdから配線を取得開始");
                    // 配線を取得する
                    selectedSegment = factory.GetWireElement(objId) as Segment;

                    SystemManager.Instance.LOGGER.Info("ObjectIdから配線を取得完了");

                    return true;
                });

            // A valid object that is not a wire segment is reported as None, not Cancel, so
            // callers can tell "nothing usable" from "user aborted".
            if (selectedSegment == null)
            {
                return PromptStatus.None;
            }

            if (isSelectImplied)
            {
                // プレ選択の場合は、ポジョションをセグメントの真ん中に調整する
                pickPoint = selectedSegment.GetMidPoint();
            }

            return PromptStatus.OK;
        }
        /// <summary>
        /// プレ選択以外で、配線もしくは線番オブジェクトを選択する
        /// 選択をして、成功だったらtrueを返す
        /// 取消だったらfalseを返す
        /// 選択していなければselectedSegment、wireNoSymbolをnullで返す
        /// </summary>
        /// <returns></returns>
        protected PromptStatus SelectSegmentOrSenban(ref EVNETO.PageObject.WireNoBaseSymbol refWireNoSymbol,bool allowNone, string promptMessage = null,bool allowWireNoCloneSymbol = false)
        {
            // The result is either a wire (in selectedSegment) or a wire-number symbol (in
            // refWireNoSymbol). allowNone lets the user press Enter to get None, and
            // allowWireNoCloneSymbol decides whether a clone symbol is returned as is or replaced
            // by its source.
            selectedSegment = null;
            isSelectImplied = false;

            // The selector sets selectedSegment as a side effect and returns null when the object
            // is a wire. Otherwise it returns the wire-number symbol or null. Wires are checked
            // first, so an object that resolves to a segment is never treated as a symbol.
            Func<ObjectId, Transaction, Database, long, EVNETO.PageObject.WireNoBaseSymbol> symbolSelector = (objId, tran, db0, pageId) =>
            {
                // PageObjectFactoryの生成                                        
                PageObjectFactory factory = new PageObjectFactory(tran, db0, pageId);

                // objIdから配線を探す
                Segment wire = factory.GetWireElement(objId) as Segment;
                if (wire != null)
                {
                    selectedSegment = wire;
                    return null;
                }

                // objIdから線番を探す
                EVNETO.PageObject.WireNoBaseSymbol wireNoSymbol = EVNETO.PageObject.WireNoBaseSymbol.GetSymbol(tran, db0, objId);
                if (wireNoSymbol == null)
                {
                    return null;
                }

                if (wireNoSymbol is EVNETO.PageObject.WireNoSymbol)
                {
                    return wireNoSymbol as EVNETO.PageObject.WireNoSymbol;
                }

                if (wireNoSymbol is EVNETO.PageObject.WireNoCloneSymbol)
                {
                    EVNETO.PageObject.WireNoCloneSymbol wireNoCloneSymbol = wireNoSymbol as EVNETO.PageObject.WireNoCloneSymbol;
                    if (allowWireNoCloneSymbol)
                    {
                        return wireNoCloneSymbol;
                    }
                    else
                    {
                        // When clones are not allowed, the caller receives the symbol the clone
                        // was made from, so edits act on the original number.
                        return wireNoCloneSymbol.GetSourceWireNoSymbol(tran, db0);
                    }
                }

                return null;
            };

            PromptSelectionResult psr = ed.SelectImplied();

            if (psr.Status == PromptStatus.OK)
            {
                SystemManager.Instance.LOGGER.Info("事前選択開始");

                ObjectId objId = ObjectId.Null;

                // As in GetSelectedSegment, more than one pre-selected object leaves objId null
                // and ends with None.
                if (psr.Value.Count == 1)
                {
                    objId = psr.Value.GetObjectIds().First();

                    isSelectImplied = true;
                    SystemManager.Instance.LOGGER.DebugFormat("プレ選択オブジェクト[{0}]", objId.Handle.ToString());
                }

                // 取れなかったら抜ける
                if (objId.IsNull)
                {
                    SystemManager.Instance.LOGGER.Info("事前選択完了");
                    return PromptStatus.None;
                }

                EVNETO.PageObject.WireNoBaseSymbol tempWireNoSymbol = null;
                PageTransactionManager.GetForCurrentPage(doc, _pageInfo, false).ReadThrowOnError((tran, db0 , pageId) =>
                    {
                        tempWireNoSymbol = symbolSelector(objId, tran, db0 , pageId);

                        return true;
                    });

                // In the pre-selection path the reference is always overwritten, with null when
                // the object was a wire or unrecognised.
                refWireNoSymbol = tempWireNoSymbol;

                SystemManager.Instance.LOGGER.Info("事前選択完了");
            }
            else
            {
                SystemManager.Instance.LOGGER.Info("線番又は配線選択開始");

                #region 配線もしくは線番を選択

                PromptEntityOptions peo = new PromptEntityOptions("\n配線または線番を選択:");
                peo.AddAllowedClass(typeof(Line), true);
                // Wire-number symbols are blocks, so block references are allowed alongside lines.
                peo.AddAllowedClass(typeof(BlockReference), true);
                peo.SetRejectMessage("\n配線または線番を選択して下さい。");
                // With AllowNone set, pressing Enter gives status None, which is returned at once
                // without any further prompt.
                peo.AllowNone = allowNone;
                if (promptMessage != null)
                {
                    peo.Message = promptMessage;
                }

                //ここで配線もしくは線番を選択する
                PromptEntityResult per ;
                // The prompt repeats until a wire or a wire-number symbol is picked. Clicking any
                // other line or block just prompts again, with no message.
                while (true)
                {
                    per = EVNETO.Common.Interaction.UsePickOrPromptSelector.GetEntity(ed, peo);
                    if (allowNone && per.Status == PromptStatus.None)
                    {
                        SystemManager.Instance.LOGGER.Info("線番又は配線選択完了");
                        return PromptStatus.None;
                    }
                    if (EVNETO.Common.Utility.Misc.IsCancel(per))
                    {
                        SystemManager.Instance.LOGGER.Info("線番又は配線選択完了");
                        return PromptStatus.Cancel;
                    }

                    ObjectId objId = per.ObjectId;
                    pickPoint = per.PickedPoint;

                    if (objId.IsNull)
                    {
                        SystemManager.Instance.LOGGER.Info("線番又は配線選択完了");
                        return PromptStatus.None;
                    }

                    EVNETO.PageObject.WireNoBaseSymbol tempWireNoSymbol = null;
                    PageTransactionManager.GetForCurrentPage(doc, _pageInfo, false).ReadThrowOnError((tran, db0, pageId) =>
                    {
                        tempWireNoSymbol = symbolSelector(objId, tran, db0 , pageId);
                        return true;
                    });

                    // refWireNoSymbol is assigned only when a symbol was found. When a wire is
                    // picked, the caller's incoming value stays as passed, and the final check
                    // below also sees that value.
                    if(selectedSegment == null)
                    {
                        if(tempWireNoSymbol == null)
                        {
                            continue;
                        }
                        else
                        {
                            refWireNoSymbol = tempWireNoSymbol;
                        }
                    }

                    break;
                }
                #endregion
                SystemManager.Instance.LOGGER.Info("線番又は配線選択完了");
            }

            // This can only be reached with both empty in the pre-selection path, where an
            // unrecognised object ends here as None.
            if (selectedSegment == null && refWireNoSymbol == null)
            {
                return PromptStatus.None;
            }

            // Only wires get the midpoint adjustment; a pre-selected symbol leaves pickPoint
            // unchanged.
            if (isSelectImplied && selectedSegment != null)
            {
                // プレ選択の場合は、ポジョションをセグメントの真ん中に調整する
                pickPoint = selectedSegment.GetMidPoint();
            }

            return PromptStatus.OK;
        }

        /// <summary>
        /// プレ選択以外で、配線もしくは線番オブジェクトを複数選択する
        /// 選択をして、成功だったらtrueを返す
        /// 取消だったらfalseを返す
        /// 選択していなければselectedSegment、wireNoSymbolをnullで返す
        /// </summary>
        /// <returns></returns>
        protected PromptStatus SelectMultiSegmentOrSenban(ref List<EVNETO.PageObject.WireNoSymbol> refWireNoSymbols, string promptMessage = null)
        {
            #region 配線もしくは線番を選択

            // Selects several objects at once and turns each into the wire-number symbol it
            // represents: a wire gives the symbol attached to it, a symbol gives itself, and a
            // clone gives its source. The loop repeats until at least one symbol is found, or
            // until the user cancels or selects nothing.
            PromptSelectionOptions peo = new PromptSelectionOptions();
            peo.MessageForAdding = promptMessage ?? "\n配線あるいは線番を選択:";

            // The filter keeps only entities carrying extended data registered under the type name
            // of Segment, WireNoSymbol or WireNoCloneSymbol. Those three conditions are joined by
            // OR, so any one of them qualifies.
            SelectionFilter filter = new SelectionFilter(
                new TypedValue[]
                {
                    new TypedValue((int)DxfCode.Operator,"<OR"),
                        new TypedValue((int)DxfCode.XDataRegAppName, typeof(EVNETO.PageObject.Segment).Name),
                        new TypedValue((int)DxfCode.XDataRegAppName, typeof(EVNETO.PageObject.WireNoSymbol).Name),
                        new TypedValue((int)DxfCode.XDataRegAppName, typeof(EVNETO.PageObject.WireNoCloneSymbol).Name),
                    new TypedValue((int)DxfCode.Operator, "OR>")
                });

            //ここで配線もしくは線番自体を選択する
            PromptSelectionResult psr;
            ObjectId[] objIds;
            HashSet<EVNETO.PageObject.WireNoSymbol> wireNoSymbols;
            while (true)
            {
                SystemManager.Instance.LOGGER.Info("線番又は配線選択開始");

                psr = ed.GetSelection(peo, filter);

                // Only Cancel ends with Cancel. Other non-OK statuses reach the empty check below
                // and end with None.
                if (psr.Status == PromptStatus.Cancel)
                {
                    SystemManager.Instance.LOGGER.Info("線番又は配線選択完了");
                    return PromptStatus.Cancel;
                }

                // The selection value can be null when the prompt did not succeed, so the
                // null-conditional keeps that case on the None path.
                objIds = psr.Value?.GetObjectIds();

                if (objIds == null || objIds.Count() == 0)
                {
                    SystemManager.Instance.LOGGER.Info("線番又は配線選択完了");
                    return PromptStatus.None;
                }

                //選択した配線もしくは線番のまわりの全ての線番を結果リストに格納する
                wireNoSymbols = new HashSet<EVNETO.PageObject.WireNoSymbol>();
                PageTransactionManager.GetForCurrentPage(doc, _pageInfo, false).ReadThrowOnError((tran, db0, pageId) =>
                {
                    // PageObjectFactoryの生成
                    PageObjectFactory factory = new PageObjectFactory(tran, db0, pageId);

                    foreach (var objId in objIds)
                    {
                        // objIdから配線を探す
                        Segment wire = factory.GetWireElement(objId) as Segment;
                        if (wire != null)
                        {
                            // 配線にぶら下がっている線番を取得
                            SystemManager.Instance.LOGGER.Info("セグメントから線番シンボル取得開始");
                            // A wire with no wire number attached adds nothing to the result.
                            EVNETO.PageObject.WireNoSymbol symbol = wire.GetWireNoSymbol(tran, db0);
                            if (symbol != null)
                            {
                                wireNoSymbols.Add(symbol);
                            }
                            SystemManager.Instance.LOGGER.Info("セグメントから線番シンボル取得完了");
                            continue;
                        }

                        // objIdから線番を探す
                        EVNETO.PageObject.WireNoBaseSymbol wireNoSymbol = EVNETO.PageObject.WireNoBaseSymbol.GetSymbol(tran, db0, objId);
                        if (wireNoSymbol == null)
                        {
                            continue;
                        }

                        if (wireNoSymbol is EVNETO.PageObject.WireNoSymbol)
                        {
                            SystemManager.Instance.LOGGER.Info("線番シンボルから線番シンボル取得開始");
                            wireNoSymbols.Add(wireNoSymbol as EVNETO.PageObject.WireNoSymbol);
                            SystemManager.Instance.LOGGER.Info("線番シンボルから線番シンボル取得完了");
                            continue;
                        }

                        // 線番のCloneを見つけた場合はSourceした線番を記録する
                        if (wireNoSymbol is EVNETO.PageObject.WireNoCloneSymbol)
                        {
                            SystemManager.Instance.LOGGER.Info("線番コピーシンボルから線番シンボル取得開始");
                            EVNETO.PageObject.WireNoCloneSymbol wireNoCloneSymbol = wireNoSymbol as EVNETO.PageObject.WireNoCloneSymbol;
                            wireNoSymbols.Add(wireNoCloneSymbol.GetSourceWireNoSymbol(tran, db0));
                            SystemManager.Instance.LOGGER.Info("線番コピーシンボルから線番シンボル取得完了");
                        }
                    }

                    return true;
                });

                // When the selection held only wires without numbers or unrecognised objects, a
                // message is shown and the selection prompt starts again.
                if (wireNoSymbols.Count() == 0)
                {
                    System.Windows.Forms.MessageBox.Show("線番が配置されている配線を選択してください。");
                }
                else
                {
                    break;
                }
            }
            #endregion

            // The caller's list is replaced only on success; on Cancel or None it is left as
            // passed.
            refWireNoSymbols = wireNoSymbols.ToList();
            SystemManager.Instance.LOGGER.Info("線番又は配線選択完了");
            return PromptStatus.OK;
        }

        /// <summary>
        /// 共通コマンドの線番挿入処理を実行。挿入したWireNoSymbolを返す
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db0"></param>
        /// <param name="formInfo"></param>
        /// <param name="cs"></param>
        /// <param name="pickPt"></param>
        /// <param name="target"></param>
        protected static EVNETO.PageObject.WireNoSymbol InsertWireNo(Transaction tr, Database db0, EVNETO.GUI.FormSenban.SenbanFormInfo formInfo, Matrix3d cs, Point3d pickPt, Segment target)
        {
            // The work is done inside the caller's transaction, which this method never commits.
            // The steps run in order: position, creation, rotation, type and format, segment link,
            // then AppSave. AppSave comes last so the saved data includes every value set before
            // it.
            SystemManager.Instance.LOGGER.Info("線番配置実行");

            SystemManager.Instance.LOGGER.Info("線番挿入位置確認開始");

            // ① 線番作成の挿入位置を求める            
            // 移動先が空いているかどうかチェック、空いていなければ、空いている場所に線番を置く
            Point3d insertPt = Command.Helper.MoveExecutor.GetWireNoMovePosition(formInfo.Style, target, pickPt);
            if (formInfo.IsNoMove)
            {
                // 移動しないの場合
                insertPt = formInfo.Position ?? insertPt;
            }

            SystemManager.Instance.LOGGER.Info("線番挿入位置確認完了");
            SystemManager.Instance.LOGGER.Info("線番作成、挿入開始");

            // ② WireNoSymbolクラスのオブジェクトを作る                    
            bool isHorizon = Common.Utility.MathUtility.IsHorizontalAngle(target.GetAngle());

            EVNETO.PageObject.WireNoSymbol wireNoSymbol =
                EVNETO.PageObject.WireNoSymbol.CreateSymbol(tr, db0,
                    cs,
                    insertPt, target,
                    isHorizon,
                    formInfo.Style,
                    formInfo.WireDef, formInfo.ColorName, formInfo.Color, formInfo.AryInvisible, formInfo.IsKakutei);

            wireNoSymbol.SetRotation(tr, db0, formInfo.Style.Radian);

            // ③ 線番タイプと線番書式を設定する
            wireNoSymbol.WireNumberType = formInfo.WireNumberType;
            wireNoSymbol.Format = formInfo.Style.Format;

            // ④ 線番にセグメントへのリンク情報を設定する
            Command.Helper.WireNoUtils.SetSegmentXData(wireNoSymbol.GetObjectID(db0), target.Handle);

            // ⑤ 線番をDBに登録する
            wireNoSymbol.AppSave(tr, db0);

            SystemManager.Instance.LOGGER.Info("線番作成、挿入完了");

            SystemManager.Instance.LOGGER.Info("End");

            return wireNoSymbol;
        }

        /// <summary>
        /// Each number is paired with the page it came from, so that all entries of an open page
        /// can be removed before that page's drawing is scanned.
        /// </summary>
        private struct SenbanOfPage
        {
            public int Senban;
            public long PageNodeId;
        }
        /// <summary>
        /// This is the display-text counterpart used by GetUsedLineNumbersString, keyed by page in
        /// the same way.
        /// </summary>
        private struct SenbanStringOfPage
        {
            public string Senban;
            public long PageNodeId;
        }
    }
}
