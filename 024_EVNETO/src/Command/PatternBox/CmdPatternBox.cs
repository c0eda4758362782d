/*
 * Lets the user drag rectangular windows in model space, one after another, and turns the objects
 * inside them into a stored pattern. Each window that catches objects gets a closed frame
 * polyline, and its objects are highlighted and collected. The frame ids and object ids are kept
 * in two ObjectIdCollections that OnCommand passes to RegisterPattern and then to
 * DeletePatternFrame. Pressing Enter with at least one frame asks for a base point and a dialog,
 * registers the name, groups the objects with a hidden base point, and writes them into a .dwg in
 * the pattern folder. DeletePatternFrame runs on every exit and erases any frame that was not
 * added to the pattern objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;
using EVNETO.Common.Interaction;
using EVNETO.Common.Ini;
using EVNETO.PageObject;

namespace EVNETO.Command.PatternBox
{
    /// <summary>
    /// Holds only static helpers apart from OnCommand, so the same frame, XData and file routines
    /// can be called from outside the command.
    /// </summary>
    internal class CmdPatternBox : BaseCommand
    {
        // ****************************************
        // Protected static fields
        // ****************************************

        /// <summary> パターンパスが見つからないメッセージ </summary>
        protected static readonly string MB_MESSAGE_01 = "システム設定のパターンパスのフォルダが存在しないため処理できません。";
        /// <summary> パターン定義 </summary>
        protected static readonly string MB_MESSAGE_02 = "選択されたキーシンボルがパターン図形に含まれていません。";
        /// <summary> パターンファイル存在チェック </summary>
        protected static readonly string MB_MESSAGE_03 = "{0}が見つかりません。\n参照先を変更しますか？";

        /// <summary>
        /// INI section and key names; PreCheck fills them with defaults, and CreatePatternFrame
        /// reads them to style each frame.
        /// </summary>
        protected static readonly string SEC_PATTERNBOX = "PatternBox";
        protected static readonly string KEY_LINETYPE = "LineType";
        protected static readonly string KEY_FRAMECOLOR = "FrameColor";

        /// <summary>
        /// Fallback ColorIndex for frame polylines, used when the INI key is missing; in the ACI
        /// scheme 256 is ByLayer.
        /// </summary>
        protected static readonly int DEF_FRAMECOLOR = 256;

        // ****************************************
        // Public methods
        // ****************************************

        /// <summary>
        /// コマンド本体
        /// </summary>
        [Itjp.Ijcad.Runtime.CommandMethod("EVNETO", "PatternBox", Itjp.Ijcad.Runtime.CommandFlags.Session | Itjp.Ijcad.Runtime.CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            // Captured once, because the finally block needs the same document to erase frames and
            // regenerate even after an early return.
            var acDoc = Application.DocumentManager.MdiActiveDocument;

            // パターン図形の情報を格納するための変数
            var patternObjectIds = new ObjectIdCollection();
            // Frames made by earlier windows; also used to keep frames out of the pattern objects
            // when a later, larger window encloses them.
            var patternFrameIds = new ObjectIdCollection();

            // Built before the try block and disposed as the last step of finally, after Exit, so
            // it is released on every path.
            var ucsReseter = new EVNETO.Common.Utility.UCSReseter(acDoc.Editor);

            try
            {
                // Set on the BaseCommand field before Init runs.
                _isUsableOutsidePage = false; 
                // Pre処理
                if (!Init()) return;

                // Returning here still runs finally; with both collections empty,
                // DeletePatternFrame erases nothing, and Regen and Exit still run.
                if (!PreCheck()) return;

                PromptPointOptions pPtOpt;
                PromptPointResult pPtRes;

                // One window per pass; the loop ends only when the first-point prompt returns a
                // status other than OK.
                while (true)
                {
                    // 抽出範囲指定
                    pPtOpt = new PromptPointOptions("\n1点目を指示[Enterまたは右クリックで登録確定]:");
                    // AllowNone lets Enter or a right-click return PromptStatus.None, which the
                    // check after the loop treats as confirmation; Escape returns Cancel and
                    // abandons the command.
                    pPtOpt.AllowNone = true;
                    pPtRes = UsePickOrPromptSelector.GetPointWithoutObjectSnap(acDoc.Editor, pPtOpt);

                    // 抽出前にESCキー、右クリック時の処理
                    if (pPtRes.Status != PromptStatus.OK) break;

                    PromptCornerOptions pntFursOpt2 = new PromptCornerOptions("\n2点目を指示:", pPtRes.Value);
                    pntFursOpt2.AllowNone = true;
                    // The corner prompt rubber-bands a rectangle from the first point; a non-OK
                    // result just restarts at the first point.
                    PromptPointResult pntRes2 = UsePickOrPromptSelector.GetCornerWithoutObjectSnap(acDoc.Editor, pntFursOpt2);

                    // 2点目が指示されなかった場合は1点目の指示に戻る
                    if (pntRes2.Status != PromptStatus.OK) continue;

                    // パターン抽出範囲
                    var ptCollection = new Point3dCollection();
                    var sortedIds = new List<ObjectId>();
                    ObjectId frameId;

                    // 第1点、第2点の座標から領域を求める
                    double minX = Math.Min(pPtRes.Value.X, pntRes2.Value.X);
                    double minY = Math.Min(pPtRes.Value.Y, pntRes2.Value.Y);
                    double maxX = Math.Max(pPtRes.Value.X, pntRes2.Value.X);
                    double maxY = Math.Max(pPtRes.Value.Y, pntRes2.Value.Y);

                    // The four corners are added counter-clockwise from the lower left and reused
                    // for both the selection and the frame polyline.
                    ptCollection.Add(new Point3d(minX, minY, 0));
                    ptCollection.Add(new Point3d(maxX, minY, 0));
                    ptCollection.Add(new Point3d(maxX, maxY, 0));
                    ptCollection.Add(new Point3d(minX, maxY, 0));

                    // A window polygon selects only objects lying completely inside it, so objects
                    // that only cross the rectangle are not collected.
                    PromptSelectionResult psResult = acDoc.Editor.SelectWindowPolygon(ptCollection);
                    if (psResult.Status == PromptStatus.OK)
                    {
                        // 登録対象のオブジェクトIDを取り出す
                        if (psResult.Value.Count != 0)
                        {
                            // Only a non-empty selection creates a frame; an empty window leaves
                            // no trace and the loop asks again.
                            sortedIds = psResult.Value.GetObjectIds().ToList();

                            // パターン抽出範囲を作成
                            frameId = CreatePatternFrame(acDoc, ptCollection);
                            // A null id means the frame was not appended, so the window is ignored
                            // and its objects are not collected.
                            if (!frameId.IsNull)
                            {
                                // The frame is recorded before filtering. The frame itself was
                                // created after the selection, so the filter only matters for
                                // frames from earlier windows that this window encloses.
                                patternFrameIds.Add(frameId);

                                using (var trans = acDoc.Database.TransactionManager.StartTransaction())
                                {
                                    foreach (var objId in sortedIds)
                                    {
                                        (trans.GetObject(objId, OpenMode.ForRead) as Entity)?.Highlight();

                                        // Skips objects already taken by an overlapping window and
                                        // any earlier frame, so each id appears at most once in
                                        // patternObjectIds.
                                        if (!patternObjectIds.Contains(objId) && !patternFrameIds.Contains(objId))
                                        {
                                            patternObjectIds.Add(objId);
                                        }
                                    }
                                    // Pushes the highlights to the screen while the user is still
                                    // picking further windows.
                                    acDoc.TransactionManager.FlushGraphics();
                                }
                            }
                        }
                    }
                }

                // pPtRes still holds the last first-point result. Only None (Enter or right-click)
                // with at least one frame goes on to registration; Cancel or zero frames returns,
                // and finally erases the frames.
                if (pPtRes.Status != PromptStatus.None || patternFrameIds.Count == 0)
                {
                    return;
                }

                // ********************
                // パターン登録
                // ********************
                RegisterPattern(patternObjectIds, patternFrameIds);
            }
            catch (Exception ex)
            {
                // ログ記録
                SystemManager.Instance.LOGGER.Fatal("パターンボックス", ex);
                // エラーメッセージ表示
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "パターンボックス", ex.Message);
            }
            finally
            {
                // パターン作成枠の削除
                DeletePatternFrame(acDoc, patternObjectIds, patternFrameIds);

                // 画面更新
                acDoc.Editor.Regen();

                // Post処理
                Exit();

                // UCS再設定後の破棄
                ucsReseter.Dispose();
            }
        }

        /// <summary>
        /// Pre処理
        /// </summary>
        /// <returns></returns>
        public static bool PreCheck()
        {
            // Reads and writes the user INI settings; missing values are written back so later
            // reads in CreatePatternFrame find them.
            var io = new UserIO();

            // パターンボックスセクションが環境設定に無ければ、デフォルト値で作成
            if (!io.GetSectionList().Contains(SEC_PATTERNBOX))
            {
                // A missing section gets both defaults: linetype "HIDDEN" and the default frame
                // color.
                io.SetValue(SEC_PATTERNBOX, KEY_LINETYPE, "HIDDEN");
                io.SetIntValue(SEC_PATTERNBOX, KEY_FRAMECOLOR, DEF_FRAMECOLOR);
            }
            else
            {
                // When the section exists, each key is checked and filled on its own, so values
                // the user has set are kept.
                if (!io.GetKeyList(SEC_PATTERNBOX).Contains(KEY_LINETYPE))
                {
                    io.SetValue(SEC_PATTERNBOX, KEY_LINETYPE, "HIDDEN");
                }
                if (!io.GetKeyList(SEC_PATTERNBOX).Contains(KEY_FRAMECOLOR))
                {
                    io.SetIntValue(SEC_PATTERNBOX, KEY_FRAMECOLOR, DEF_FRAMECOLOR);
                }
            }

            // パターンフォルダ存在チェック            
            if (!ExistsPatternDirectory()) return false;

            return true;
        }

        /// <summary>
        /// パターン登録
        /// </summary>
        /// <param name="targetIds"></param>
        /// <param name="frameIds"></param>
        /// <returns></returns>
        public static bool RegisterPattern(ObjectIdCollection targetIds, ObjectIdCollection frameIds)
        {
            // Returns false when the base point or the dialog is cancelled. Otherwise it returns
            // true, even when an exception was caught and reported below.
            var acDoc = Application.DocumentManager.MdiActiveDocument;

            try
            {
                //基準点を指示
                var ppRes = UsePickOrPromptSelector.GetPointWithoutObjectSnap(acDoc.Editor, new PromptPointOptions("\n基準点を指示:"));
                if (ppRes.Status != PromptStatus.OK) return false;   // ESCキーの場合は終了

                // ダイアログ
                var form = new FormPatternBox();
                // The dialog supplies PatternName and DrawFrame; nothing is written to the
                // database or registry before it is accepted.
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }

                // With DrawFrame set, the frames join the target objects. They are then grouped
                // and copied into the file, and because targetIds now contains them,
                // DeletePatternFrame leaves them in the drawing.
                if (form.DrawFrame)
                {
                    foreach (ObjectId objId in frameIds)
                    {
                        targetIds.Add(objId);
                    }
                }

                // パターンボックスに登録
                ExtendApplication.SpecHolderManager.Add(form.PatternName, new PatternBox());
                ExtendApplication.SpecHolderManager.SaveDb();
                ExtendApplication.SpecHolderManager.LoadDb();

                // パターングループを作成
                CreatePatternGroup(acDoc.Database, form.PatternName, new ObjectId(), ref targetIds, ppRes.Value);

                // パターンファイルを作成
                CreatePatternFile(acDoc, form.PatternName, targetIds, ppRes.Value);
            }
            catch (Exception ex)
            {
                // ログ記録
                SystemManager.Instance.LOGGER.Fatal("パターンボックス", ex);
                // エラーメッセージ表示
                Message.ErrorFormat("{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "パターンボックス", ex.Message);
            }
            return true;
        }

        #region *** パターン関連 ***
        /// <summary>
        /// パターングループを作る
        /// </summary>
        /// <param name="db"></param>
        /// <param name="patternName"></param>
        /// <param name="keySymbolId"></param>
        /// <param name="objIds"></param>
        /// <param name="basePoint"></param>
        /// <returns></returns>
        protected static ObjectId CreatePatternGroup(Database db, string patternName, ObjectId keySymbolId, ref ObjectIdCollection objIds, Point3d basePoint)
        {
            // Stays null when the group dictionary cannot be opened; in that case nothing is
            // committed and the base point is discarded with the transaction.
            ObjectId groupId = new ObjectId();

            using (var trans = db.TransactionManager.StartTransaction())
            {
                ObjectId baseId = new ObjectId();
                DBDictionary gDictionary;
                // An invisible point marks the base point inside the group; its XData also stores
                // the coordinate.
                DBPoint baseSymbol = new DBPoint();

                // 基準点を挿入する
                baseSymbol.Position = basePoint;
                baseSymbol.Visible = false; // 画面に表示されないようにフラグを設定
                baseSymbol.LayerId = db.LayerZero;  // 画面不可視だが、0レイヤ（もしくは表示レイヤ）でないと作図コマンドで操作の邪魔になる場合がある
                var modelSpace = trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead) as BlockTableRecord;
                if (modelSpace != null)
                {
                    modelSpace.UpgradeOpen();
                    baseId = modelSpace.AppendEntity(baseSymbol);
                    if (!baseId.IsNull)
                    {
                        trans.AddNewlyCreatedDBObject(baseSymbol, true);
                        // XData is attached only after the point is added to the transaction, and
                        // only when the append returned a valid id.
                        baseSymbol.SetXData(CreateBasePointXData(basePoint));
                    }
                }

                // グループディクショナリ
                gDictionary = trans.GetObject(db.GroupDictionaryId, OpenMode.ForRead) as DBDictionary;
                if (gDictionary != null)
                {
                    gDictionary.UpgradeOpen();

                    // パターン定義用のグループを作る
                    Group pGroup = new Group();

                    // 1つのエンティティを指定する場合はtrueが必要
                    pGroup.Selectable = false;

                    // グループディクショナリに登録
                    groupId = gDictionary.SetAt("*", pGroup);
                    trans.AddNewlyCreatedDBObject(pGroup, true);

                    // Counter for member numbers. Only block references that have attributes are
                    // numbered, starting at 1 in collection order. For example, [line, blockA with
                    // attributes, blockB without, blockC with] gives blockA 1 and blockC 2. Every
                    // object still joins the group.
                    int i = 1;

                    // グループにエンティティを登録
                    for (int j = 0; j < objIds.Count; j++)
                    {
                        ObjectId curObjId = objIds[j];
                        var pBlkRef = trans.GetObject(curObjId, OpenMode.ForRead) as BlockReference;

                        if (pBlkRef != null && pBlkRef.AttributeCollection.Count > 0)
                        {
                            pBlkRef.UpgradeOpen();
                            pBlkRef.SetXData(CreateGroupMemberXData(i++));
                            // Key-symbol XData uses its own app name, so it is stored next to the
                            // member number instead of replacing it.
                            if (curObjId == keySymbolId)
                            {
                                pBlkRef.SetXData(CreateKeySymbolXData());
                            }
                        }

                        // グループに登録
                        pGroup.Append(curObjId);
                    }
                    // The base point joins the group last and is appended to objIds, which grows
                    // the caller's collection through the ref.
                    if (!baseId.IsNull)
                    {
                        pGroup.Append(baseId);
                        objIds.Add(baseId);
                    }

                    // グループに情報を設定
                    pGroup.SetXData(CreateGroupXData(patternName));

                    // Commit runs only inside the dictionary branch, so the base point and the
                    // group are saved together or not at all.
                    trans.Commit();
                }
            }
            return groupId;
        }

        /// <summary>
        /// パターン枠のポリラインを作成
        /// </summary>
        /// <param name="acDoc"></param>
        /// <param name="framePoints"></param>
        /// <returns></returns>
        public static ObjectId CreatePatternFrame(Document acDoc, Point3dCollection framePoints)
        {
            // Returned null when model space cannot be opened or the append fails; nothing is
            // committed then.
            ObjectId plId = new ObjectId();

            using (var trans = acDoc.Database.TransactionManager.StartTransaction())
            {
                var pl = new Polyline();
                foreach (Point3d p in framePoints)
                {
                    // Inserting each vertex at index 0 reverses the corner order (clockwise
                    // instead of counter-clockwise). Because Closed is set, the rectangle is the
                    // same.
                    pl.AddVertexAt(0, new Point2d(p.X, p.Y), 0.0, 0.0, 0.0);
                }
                //枠情報を環境変数クラスから取得
                var env = new UserIO();
                // The linetype name comes from the INI, defaulting to "HIDDEN", and
                // LineTypeUtility turns it into an id in this database.
                pl.LinetypeId = LineTypeUtility.GetLineType(acDoc.Database, env.GetValue(SEC_PATTERNBOX, KEY_LINETYPE, "HIDDEN"));
                pl.ColorIndex = env.GetIntValue(SEC_PATTERNBOX, KEY_FRAMECOLOR, DEF_FRAMECOLOR);
                // Frames go on layer 0 whatever the current layer is.
                pl.LayerId = acDoc.Database.LayerZero;
                pl.Closed = true;

                var modelSpace = trans.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(acDoc.Database), OpenMode.ForRead) as BlockTableRecord;
                if (modelSpace != null)
                {
                    modelSpace.UpgradeOpen();
                    plId = modelSpace.AppendEntity(pl);
                    if (!plId.IsNull)
                    {
                        trans.AddNewlyCreatedDBObject(pl, true);
                        // The frame marker XData carries only an empty string; its app name is
                        // what identifies the polyline as a pattern frame.
                        pl.SetXData(CreateGroupFrameXData());
                        trans.Commit();
                    }
                }
            }
            return plId;
        }

        /// <summary>
        /// パターンファイルを作る
        /// </summary>
        /// <param name="acDoc"></param>
        /// <param name="patternName"></param>
        /// <param name="targetIds"></param>
        /// <param name="basePoint"></param>
        /// <returns></returns>
        protected static bool CreatePatternFile(Document acDoc, string patternName, ObjectIdCollection targetIds, Point3d basePoint)
        {
            Database sourceDb = acDoc.Database;

            // A side database with no default contents and no document, filled from the base
            // drawing and disposed at the end of the using block.
            using (Database destDb = new Database(false, true))
            {
                //一時ファイルに登録する基本図面（ベースdwg）を取得（UTF8やUTF16形式だと文字コードの関係で開けない場合があるので、プロジェクト側のベース図面を開くと良い）
                var project = ProjectObject.WorkDbTool.GetProjectNode(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);
                // The project's base drawing becomes the starting content of the pattern file.
                destDb.ReadDwgFile(project.GetBaseDwgPath(), System.IO.FileShare.Read, false, "");

                IdMapping idMap = new IdMapping();
                // Clones the targets into the side database's model space. Replace overwrites
                // records with the same name, such as layers and blocks, with the source versions.
                // idMap records each source id and its clone.
                sourceDb.WblockCloneObjects(targetIds, SymbolUtilityServices.GetBlockModelSpaceId(destDb), idMap, DuplicateRecordCloning.Replace, false);

                using (Transaction destTrans = destDb.TransactionManager.StartTransaction())
                {
                    // 全図形をベクトル分移動（マイナス）
                    Matrix3d mtx = Matrix3d.Displacement(Point3d.Origin - basePoint);

                    foreach (ObjectId objId in targetIds)
                    {
                        // Only ids that were actually cloned are moved; others are skipped.
                        if (idMap.Contains(objId))
                        {
                            IdPair pair = idMap.Lookup(objId);

                            // データ移動
                            var entity = destTrans.GetObject(pair.Value, OpenMode.ForRead) as Entity;
                            if (entity != null)
                            {
                                entity.UpgradeOpen();
                                entity.TransformBy(mtx);
                            }
                        }
                    }

                    // 接続情報を更新
                    UpdateSegmentXData(destTrans, targetIds, idMap);
                    destTrans.Commit();
                }
                idMap.Dispose();

                //集約した図形を書き出し
                string patternFile = GetPatternFile(patternName);

                // バーション変更を行う場合は修正・・・R14:非対応、AutoCAD2000:Version15、AutoCAD2004:Version16
                destDb.SaveAs(patternFile, DwgVersion.Newest, true);

                // サムネイル図形を作成・・・
                using (new DBManager.DBMonitorDisabler())
                {
                    // The saved file is reopened as a document, zoomed to extents and saved again
                    // through the COM objects, then closed. This is the thumbnail step.
                    var destAcDoc = Application.DocumentManager.Open(patternFile);
                    dynamic destAcDocDyn = destAcDoc.GetAcadDocument();

                    using (destAcDoc.LockDocument())
                    {
                        dynamic acDyn = Application.AcadApplication;
                        acDyn.ZoomExtents();
                        destAcDocDyn.Save();
                    }
                    destAcDocDyn.Close();
                }
            }

            return true;
        }
        #endregion *** パターン関連 ***

        #region *** コンストラクタ、XData、HatchエンティティXData、ファイルパス関連 ***

        /// <summary>
        /// セグメント情報を更新する
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="srcEntIds"></param>
        /// <param name="idMap"></param>
        public static void UpdateSegmentXData(Transaction tr, ObjectIdCollection srcEntIds, IdMapping idMap)
        {
            // Maps the source handle string to the clone's handle string; it is built from idMap
            // before any XData is rewritten.
            var copyIdDict = new Dictionary<string, string>();
            var newEntIds = new List<ObjectId>();

            foreach (ObjectId id in srcEntIds)
            {
                if (idMap.Contains(id))
                {
                    var idPair = idMap.Lookup(id);
                    // Duplicate source ids are mapped once, so each clone is processed once.
                    if (!copyIdDict.ContainsKey(id.Handle.ToString()))
                    {
                        copyIdDict.Add(id.Handle.ToString(), idPair.Value.Handle.ToString());
                        newEntIds.Add(idPair.Value);
                    }
                }
            }

            foreach (var newId in newEntIds)
            {
                var ent = (tr.GetObject(newId, OpenMode.ForWrite) as Entity);
                if (ent == null) continue;

                // セグメント情報を書き換え
                // ※極力共通で使用する事を考えている為、ハードコードは避ける方法で設計
                if (ent.HasXData(typeof(Segment).Name))
                {
                    TypedValue[] data = ent.GetXData(typeof(Segment).Name).AsArray();
                    int maxVal = data.Count();
                    if (maxVal >= 3)
                    {
                        string strId = XDataUtility.GetXDataValue(data[1], ""); // SegmentID
                        int iCode = XDataUtility.GetXDataValue(data[2], 0); // Dir
                        // Only references to objects that were also cloned are rewritten. The
                        // buffer is rebuilt with just these three items, for example "1A3" becomes
                        // "2F0" with the same direction. References to uncloned objects keep the
                        // source handle.
                        if (copyIdDict.Keys.Contains(strId))
                        {
                            // 書き換え
                            ResultBuffer rb = new ResultBuffer();
                            rb.Add(DxfCode.ExtendedDataRegAppName, typeof(Segment).Name);
                            rb.Add(DxfCode.ExtendedDataAsciiString, copyIdDict[strId]);
                            rb.Add(DxfCode.ExtendedDataInteger32, iCode);
                            ent.SetXData(rb);
                        }
                    }
                }

                // 配線記号クローン元Ｎｏ情報を書き換え
                if (ent.HasXData(typeof(WireNoCloneSymbol).Name))
                {
                    // The buffer is rebuilt by copying every item, apart from the handles that get
                    // swapped.
                    ResultBuffer rb = new ResultBuffer();
                    TypedValue[] data = ent.GetXData(typeof(WireNoCloneSymbol).Name).AsArray();
                    // The bounds check keeps data[ii + 1] in range. Only the handle
                    // after a "SourceWireNoHandle" or "TargetSegmentHandle" key is swapped. For
                    // example, the key followed by "1A3", with 1A3 cloned as 2F0, becomes the key
                    // followed by "2F0".
                    for (int ii = 0; ii < data.Count(); ii++)
                    {
                        rb.Add(data[ii]);
                        if (data[ii].TypeCode == (int)DxfCode.ExtendedDataAsciiString)
                        {
                            if (data[ii].Value.ToString() == "SourceWireNoHandle" ||
                                data[ii].Value.ToString() == "TargetSegmentHandle")
                            {
                                if (ii + 1 < data.Count() &&
                                    data[ii + 1].TypeCode == (int)DxfCode.ExtendedDataAsciiString &&
                                    copyIdDict.Keys.Contains(data[ii + 1].Value.ToString()))
                                {
                                    rb.Add(DxfCode.ExtendedDataAsciiString, copyIdDict[data[ii + 1].Value.ToString()]);
                                    ii++; // 元のハンドルはスルー
                                }
                            }
                        }
                    }
                    // Setting XData under the same app name replaces the old list with the rebuilt
                    // one.
                    ent.SetXData(rb);
                }
            }
        }

        /// <summary>
        /// Tags the group with the pattern's numeric id, so it must run after the name has been
        /// added to SpecHolderManager.
        /// </summary>
        public static ResultBuffer CreateGroupXData(string patternName)
        {
            ResultBuffer rb = new ResultBuffer();
            rb.Add(DxfCode.ExtendedDataRegAppName, SpecHolderMarkManager.APP_PATTERNBOX);
            rb.Add(DxfCode.ExtendedDataInteger32, ExtendApplication.SpecHolderManager.GetPatternBoxId(patternName));

            return rb;
        }

        /// <summary>
        /// Member numbers come from the counter in CreatePatternGroup, starting at 1.
        /// </summary>
        protected static ResultBuffer CreateGroupMemberXData(int memberId)
        {
            ResultBuffer rb = new ResultBuffer();
            rb.Add(DxfCode.ExtendedDataRegAppName, SpecHolderMarkManager.APP_PATTERNBOX_MEMBER);
            rb.Add(DxfCode.ExtendedDataInteger32, memberId);

            return rb;
        }

        /// <summary>
        /// Frame marker; the app name identifies the polyline, and the empty string is its only
        /// value.
        /// </summary>
        protected static ResultBuffer CreateGroupFrameXData()
        {
            ResultBuffer rb = new ResultBuffer();
            rb.Add(DxfCode.ExtendedDataRegAppName, SpecHolderMarkManager.APP_PATTERNBOX_FRAME);
            rb.Add(DxfCode.ExtendedDataAsciiString, "");

            return rb;
        }

        /// <summary>
        /// Key-symbol marker, built the same way as the frame marker.
        /// </summary>
        protected static ResultBuffer CreateKeySymbolXData()
        {
            ResultBuffer rb = new ResultBuffer();
            rb.Add(DxfCode.ExtendedDataRegAppName, SpecHolderMarkManager.APP_KEYSYMBOL);
            rb.Add(DxfCode.ExtendedDataAsciiString, "");

            return rb;
        }

        /// <summary>
        /// Stores the base point as a world coordinate in the point's XData.
        /// </summary>
        internal static ResultBuffer CreateBasePointXData(Point3d basePoint)
        {
            ResultBuffer pRb = new ResultBuffer();
            pRb.Add(DxfCode.ExtendedDataRegAppName, SpecHolderMarkManager.APP_BASEPOINT);
            pRb.Add(DxfCode.ExtendedDataWorldXCoordinate, basePoint);
            return pRb;
        }

        /// <summary>
        /// Builds "&lt;pattern folder&gt;\&lt;name&gt;.dwg", for example "Pump" gives Pump.dwg in
        /// the folder read from the profile.
        /// </summary>
        public static string GetPatternFile(string pattern)
        {
            return System.IO.Path.Combine(new ProfileIO().pathItem.Pattern, pattern + ".dwg");
        }

        public static string GetPatternDirectory()
        {
            return new ProfileIO().pathItem.Pattern;
        }

        /// <summary>
        /// パターン登録用フォルダ存在チェック
        /// </summary>
        /// <returns></returns>
        public static bool ExistsPatternDirectory()
        {
            // Shows MB_MESSAGE_01 and returns false when the folder is missing, which makes
            // PreCheck stop the command.
            if (!System.IO.Directory.Exists(GetPatternDirectory()))
            {
                Message.Warning(MB_MESSAGE_01);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 参照先のパターンファイル存在チェック
        /// </summary>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static bool ExistsPatternFile(string pattern)
        {
            string patFile = GetPatternFile(pattern);
            // Repeats until the file exists. The user can stop at the Yes/No question or at the
            // folder dialog, and either refusal returns false.
            while (!System.IO.File.Exists(patFile))
            {
                if (System.Windows.Forms.MessageBox.Show(string.Format(MB_MESSAGE_03, patFile), "エラー", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) != System.Windows.Forms.DialogResult.Yes)
                {
                    return false;
                }

                var dialog = new EVNETO.GUI.FolderSelectDialog();
                dialog.Path = System.IO.Path.GetDirectoryName(patFile);
                dialog.Title = "フォルダを選択してください";
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                // The chosen folder is assigned to a new ProfileIO. The path is then rebuilt
                // through GetPatternFile, which makes its own ProfileIO, and the loop checks
                // again.
                var io = new Common.Ini.ProfileIO();
                io.pathItem.Pattern = dialog.Path;
                patFile = GetPatternFile(pattern);
            }
            return true;
        }

        /// <summary>
        /// パターン作成枠線を削除する
        /// </summary>
        /// <param name="acDoc"></param>
        /// <param name="targetIds"></param>
        /// <param name="frameIds"></param>
        public static void DeletePatternFrame(Document acDoc, ObjectIdCollection targetIds, ObjectIdCollection frameIds)
        {
            // Called from finally on every exit. Frames listed in targetIds, which happens when
            // DrawFrame was chosen, are kept; every other frame is erased.
            using (var trans = acDoc.Database.TransactionManager.StartTransaction())
            {
                foreach (ObjectId objId in frameIds)
                {
                    if (!targetIds.Contains(objId))
                    {
                        // Opened for write because Erase changes the object.
                        var entity = trans.GetObject(objId, OpenMode.ForWrite) as Entity;
                        entity.Erase();
                    }
                }
                trans.Commit();
            }
        }
        #endregion *** コンストラクタ、XData、ファイルパス関連 ***
    }

}
