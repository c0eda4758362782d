/*
 * Adds and removes connection-point markers on free symbols, which are block references carrying
 * "FreeSymbol" extended data, and repairs terminal attribute tags when a drawing is opened. The
 * add command takes one picked symbol that loads as a circuit symbol. It then repeatedly asks for
 * directions in a dialog and for a point near the symbol's outline. For each point it appends a
 * marker shape and POINT and TERMINAL attribute definitions to the block definition, and attaches
 * matching attribute references to the picked insertion. Each marker carries "ConnectPoint"
 * extended data listing the handles of its attribute definitions; the delete command uses these
 * handles to find what to erase, and outline extraction uses the marking to skip markers. After at
 * least one addition, wiring segments are trimmed against the symbol and reference handles are
 * refreshed.
 */
using System.Linq;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Runtime;

namespace EVNETO.Command.FreeSymbol
{
    /// <summary>
    /// 接続ポイントの追加コマンド
    /// </summary>
    internal class CmdConnectPoint : Common.Page.PageCommand
    {
        /// <summary>
        /// 接続ポイント拡張データのアプリケーション名
        /// </summary>
        private const string ConnectPointXDName = "ConnectPoint";

        /// <summary>
        /// 接続ポイントのシンボルの形状
        /// </summary>
        public enum PointShape
        {
            /// <summary>
            /// 円形
            /// </summary>
            Circle,

            /// <summary>
            /// 四角形
            /// </summary>
            Square,

            /// <summary>
            /// ひし形
            /// </summary>
            Diamond,
        }

        /// <summary>
        /// 接続ポイントの追加コマンド
        /// </summary>
        [CommandMethod("EVNETO", "ConnectPoint", CommandFlags.NoPaperSpace)]
        public void ConnectPoint()
        {
            // The whole command body is guarded so that any exception is logged as fatal and shown
            // to the user, and the finally block runs Exit on every path, including when Init
            // returns false.
            try
            {
                if (!Init())
                {
                    return;
                }

                var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
                var db = doc.Database;
                var editor = doc.Editor;

                // Only entities whose extended data is registered under "FreeSymbol" pass this
                // filter; it is used both for the existence check and for the interactive pick.
                var filter = new Itjp.Ijcad.EditorInput.SelectionFilter(new[]
                {
                    new Itjp.Ijcad.DatabaseServices.TypedValue(
                        (int)Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataRegAppName, "FreeSymbol"),
                });

                // SelectAll over the whole drawing yields a null Value when nothing matches, so
                // the command stops with a hint instead of prompting for a selection that could
                // never succeed.
                if (editor.SelectAll(filter).Value == null)
                {
                    editor.WriteMessage("\nフリーシンボル（矩形、多角形）を作図した後、コマンドを起動してください。");
                    return;
                }

                // 対象のフリーシンボルの選択
                var selOptions = new Itjp.Ijcad.EditorInput.PromptSelectionOptions();
                // SingleOnly ends the selection after one pick, so the result holds the picked id
                // and First takes it.
                selOptions.SingleOnly = true;
                selOptions.MessageForAdding = "\nフリーシンボルを選択:";
                selOptions.MessageForRemoval = "\nフリーシンボルを除外:";

                Itjp.Ijcad.DatabaseServices.ObjectId idFreeSymbol = Itjp.Ijcad.DatabaseServices.ObjectId.Null;
                // The loop repeats until a pick loads as a circuit symbol or the user cancels;
                // statuses other than Cancel and OK simply prompt again.
                while (true)
                {
                    var selResult = editor.GetSelection(selOptions, filter);
                    if (selResult.Status == Itjp.Ijcad.EditorInput.PromptStatus.Cancel)
                    {
                        return;
                    }
                    else if (selResult.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
                    {
                        var objIds = selResult.Value.GetObjectIds();
                        var objId = objIds.First();
                        if (objId.IsValid)
                        {
                            // 回路シンボルの判定
                            var circuit =
                                new PageObject.CircuitSymbol(objId,
                                    this._pageInfo.Id.Id);
                            // This transaction is used only for AppLoad and is never committed, so
                            // leaving the using block discards it.
                            using (var tr = db.TransactionManager.StartTransaction())
                            {
                                // AppLoad returning true is the test for a circuit symbol; on
                                // success the id is kept and break leaves the selection loop,
                                // disposing the transaction on the way out.
                                if (circuit.AppLoad(tr, db))
                                {
                                    idFreeSymbol = objId;
                                    break;
                                }

                                editor.WriteMessage("\n回路シンボルではありません。");
                            }
                        }
                    }
                }

                if (!idFreeSymbol.IsValid)
                {
                    return;
                }

                // Each AddConnectPoint call handles one dialog and one pick, and returns false
                // when the dialog is cancelled, no direction is ticked, the pick is cancelled or a
                // step fails, which ends this loop; addedCount counts the markers actually
                // written.
                int addedCount = 0;
                while (true)
                {
                    if (!this.AddConnectPoint(doc, idFreeSymbol))
                    {
                        break;
                    }

                    ++addedCount;
                }

                // Trimming and the handle refresh run only when at least one marker was written.
                if (addedCount > 0)
                {
                    using (var tr = db.TransactionManager.StartTransaction())
                    {
                        // 配線のトリミング処理
                        var filterSegment = new Itjp.Ijcad.EditorInput.SelectionFilter(
                            Common.Utility.DwgInfoUtils.GetLockLayersFilterString(db).ToArray());
                        var segTolm = new Helper.SegmentTrimTool(filterSegment);
                        // The current page from the project tree supplies the page id and the
                        // in-page order setting used by the factory and the trimming call.
                        var currentPage = Common.EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage();

                        // 実際に挿入された回路シンボル情報をＤＢ情報で取得する
                        var pageObjCreator = new PageObject.PageObjectFactory(
                            tr, db, currentPage.Id.Id);
                        // GetPageSymbol returns a general page symbol built from the database
                        // after all additions; the cast below yields null if it is not a
                        // CircuitSymbol.
                        var pageSymbol = pageObjCreator.GetPageSymbol(idFreeSymbol);

                        var segiments =
                            segTolm.TrimSegmentsByCircuitSymbol(tr, db, currentPage.Id.Id, doc.Editor,
                                currentPage.StyleType.OrderInPage, pageSymbol as PageObject.CircuitSymbol, false);

                        // Each trimmed segment is saved through AppSave inside the same
                        // transaction, so the commit below writes all of them together.
                        if (segiments != null &&
                            segiments.Any())
                        {
                            foreach (var trimmedSegment in segiments)
                            {
                                trimmedSegment.AppSave(tr, db);
                            }
                        }

                        tr.Commit();
                    }

                    CmdJumpSymbol.RefreshReferenceHandle(this._pageInfo.Id.Id, doc);
                }

                return;
            }
            catch (System.Exception ex)
            {
                Common.EVNETOApp.SystemManager.Instance.LOGGER.Fatal("接続ポイント", ex);
                Common.Interaction.Message.ErrorFormat(
                    "{0}コマンド実行中にエラーが発生しました。\r\n\r\n例外：{1}", "接続ポイント", ex.Message);
            }
            finally
            {
                Exit();
            }
        }

        /// <summary>
        /// 接続方向を選択する
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        private System.Collections.Generic.List<PageObject.Direction> SelectDirections(Itjp.Ijcad.ApplicationServices.Document doc)
        {
            // The dialog maps to directions in a fixed order, Top, Left, Right, Bottom, and this
            // order also decides the numbering: with an existing highest index of 4, ticking Top
            // and Right gives Top 05 and Right 06. Any result other than OK yields an empty list,
            // which AddConnectPoint treats as the signal to stop adding points.
            var directions = new System.Collections.Generic.List<PageObject.Direction>();
            using (var dlg = new FormConnectPoint())
            {
                var dlgResult = dlg.ShowDialog(doc.Window);
                if (dlgResult != System.Windows.Forms.DialogResult.OK)
                {
                    return directions;
                }

                if (dlg.HasTop)
                {
                    directions.Add(PageObject.Direction.Top);
                }

                if (dlg.HasLeft)
                {
                    directions.Add(PageObject.Direction.Left);
                }

                if (dlg.HasRight)
                {
                    directions.Add(PageObject.Direction.Right);
                }

                if (dlg.HasBottom)
                {
                    directions.Add(PageObject.Direction.Bottom);
                }
            }

            return directions;
        }

        /// <summary>
        /// 自由作図シンボルからポリラインを取得する（原点基準）
        /// </summary>
        /// <param name="idFreeSymbol"></param>
        /// <param name="ptNumber">接続ポイントの最大値</param>
        /// <param name="blockTransForm">ブロック挿入のトランスフォーム情報</param>
        /// <param name="polyline"></param>
        /// <returns></returns>
        private bool GetPolylineFromFreeSymbol(
            Itjp.Ijcad.DatabaseServices.ObjectId idFreeSymbol,
            out int ptNumber,
            out Itjp.Ijcad.Geometry.Matrix3d blockTransForm,
            out Itjp.Ijcad.DatabaseServices.Polyline polyline)
        {
            // All out values get defaults first, so callers see ptNumber 0, the identity transform
            // and a null polyline on every early false return.
            ptNumber = 0;
            blockTransForm = Itjp.Ijcad.Geometry.Matrix3d.Identity;
            polyline = null;

            if (!idFreeSymbol.IsValid)
            {
                return false;
            }

            var db = idFreeSymbol.Database;

            if (db == null)
            {
                return false;
            }

            // The transaction only reads and is never committed.
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // 自由作図シンボルの作図要素の分解
                Itjp.Ijcad.DatabaseServices.ObjectId idFreeSymbolBlkRec = Itjp.Ijcad.DatabaseServices.ObjectId.Null;
                using (var entFreeSymbol = tr.GetObject(idFreeSymbol,
                    Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.BlockReference)
                {
                    idFreeSymbolBlkRec = entFreeSymbol.BlockTableRecord;
                    // BlockTransform is captured so that AddConnectPoint can map positions between
                    // this insertion's placement and the block definition's own coordinates.
                    blockTransForm = entFreeSymbol.BlockTransform;
                    // 矩形
                    var objs = new Itjp.Ijcad.DatabaseServices.DBObjectCollection();
                    // Explode produces new objects that are not added to the database. The first
                    // polyline without "ConnectPoint" extended data becomes the outline and is
                    // handed to the caller to dispose, and every other fragment is disposed here.
                    // Skipping marked polylines keeps square and diamond markers added earlier
                    // from being taken as the outline.
                    entFreeSymbol.Explode(objs);
                    foreach (Itjp.Ijcad.DatabaseServices.DBObject oneObj in objs)
                    {
                        if (null == polyline && oneObj is Itjp.Ijcad.DatabaseServices.Polyline &&
                            !Common.Utility.XDataUtility.HasXData(oneObj, ConnectPointXDName))
                        {
                            polyline = oneObj as Itjp.Ijcad.DatabaseServices.Polyline;
                            if (polyline != null)
                            {
                                continue;
                            }
                        }

                        oneObj.Dispose();
                    }
                }

                using (var blkRec = tr.GetObject(idFreeSymbolBlkRec,
                       Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.BlockTableRecord)
                {
                    // The definition's attribute definitions whose tag starts with POINT, compared
                    // case-insensitively, are scanned. The largest Index parsed by
                    // ConnectionPoint.CreateFromAttribute is returned, so numbering continues: if
                    // it is 3, the next point becomes 04. Tags that parse to null are ignored, and
                    // with none present ptNumber stays 0 and the first new point is 01.
                    foreach (Itjp.Ijcad.DatabaseServices.ObjectId id in blkRec)
                    {
                        if (Common.Utility.DwgInfoUtils.IsObjectClass(id, typeof(Itjp.Ijcad.DatabaseServices.AttributeDefinition)))
                        {
                            var attDef =
                                tr.GetObject(id, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.AttributeDefinition;
                            if (attDef.Tag.ToUpper().StartsWith("POINT".ToUpper()))
                            {
                                var setting = PageObject.ConnectionPoint.CreateFromAttribute(attDef.Tag, default(Itjp.Ijcad.Geometry.Vector3d));
                                if (setting != null)
                                {
                                    ptNumber = System.Math.Max(ptNumber, setting.Index);
                                }
                            }
                        }
                    }
                }
            }

            // Success depends only on finding an outline; ptNumber and blockTransform are filled
            // either way once the database is reached.
            return null != polyline;
        }

        /// <summary>
        /// 接続ポイントを追加する
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="idFreeSymbol"></param>
        /// <returns></returns>
        private bool AddConnectPoint(Itjp.Ijcad.ApplicationServices.Document doc, Itjp.Ijcad.DatabaseServices.ObjectId idFreeSymbol)
        {
            // The page style's marker size is treated as a diameter. Halving it gives the radius
            // used for the marker, for the inset of the outline and for the attribute offsets; a
            // size of 2 gives a radius of 1.
            double radius = this._pageInfo.StyleType.ConnectPointSize / 2;
            var shape = (PointShape)this._pageInfo.StyleType.ConnectPointShape;

            var directions = this.SelectDirections(doc);
            if (directions == null ||
                !directions.Any())
            {
                return false;
            }

            var db = doc.Database;
            var ed = doc.Editor;

            Itjp.Ijcad.DatabaseServices.Polyline outline = null;

            Itjp.Ijcad.Geometry.Matrix3d blockTransform;
            int ptNumber = 0;
            // The return value is not used; the null check on outline below carries the same
            // outcome.
            this.GetPolylineFromFreeSymbol(idFreeSymbol, out ptNumber, out blockTransform, out outline);

            if (null == outline)
            {
                // The failure is reported both in the editor and in the log, and returning false
                // ends the caller's add loop.
                ed.WriteMessage("\nフリーシンボルからポリラインを取得できません。");
                Common.EVNETOApp.SystemManager.Instance.LOGGER.Error("Cannot get polyline from free symbol.");
                return false;
            }

            Itjp.Ijcad.DatabaseServices.Polyline offsetPl = null;

            try
            {
                // Offsetting by both +radius and -radius means one result lies inside the outline
                // whichever way the outline runs. The loop then keeps a polyline shorter than the
                // outline, which for a closed outline is the inner copy. Example: a 10 by 6
                // rectangle (length 32) with radius 1 gives an inner 8 by 4 offset of length 24
                // and a longer outer one, so the inner one is kept. Marker centres on that inset
                // curve put the marker inside the outline, touching its edge.
                var offsets = outline.GetOffsetCurves(radius);
                foreach (Itjp.Ijcad.DatabaseServices.DBObject item in outline.GetOffsetCurves(-radius))
                {
                    offsets.Add(item);
                }

                // オフセットで生成されたオブジェクトのサイズで対象となるポリラインを判断する
                //  オフセットのサイズが元オブジェクトより小さい場合にポリラインと判断する
                //  複数検出されても最後のポリラインを対象とする
                foreach (Itjp.Ijcad.DatabaseServices.DBObject obj in offsets)
                {
                    var pl = obj as Itjp.Ijcad.DatabaseServices.Polyline;
                    if (pl != null &&
                        pl.Length < outline.Length)
                    {
                        if (offsetPl != null)
                        {
                            offsetPl.Dispose();
                        }

                        offsetPl = pl;
                    }

                    // Objects that are not kept are disposed here; a polyline that was kept
                    // earlier and then replaced was already disposed just above.
                    if (!object.ReferenceEquals(obj, offsetPl))
                    {
                        obj.Dispose();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An offset failure is only logged; the null check below then reports it and ends
                // this round.
                Common.EVNETOApp.SystemManager.Instance.LOGGER.Error("ポリラインのオフセット失敗", ex);
            }

            if (null == offsetPl)
            {
                outline.Dispose();
                ed.WriteMessage("\nフリーシンボルのポリラインをオフセットできません。");
                return false;
            }

            // The point monitor draws a live preview of the marker while the insertion point is
            // requested. It reads outline and offsetPl, so both must stay undisposed until the
            // monitor is detached below.
            var monitor = new Itjp.Ijcad.EditorInput.PointMonitorEventHandler(
                delegate (object sender, Itjp.Ijcad.EditorInput.PointMonitorEventArgs e)
                {
                    e.Context.DrawContext.SubEntityTraits.Color = 7; // 色の変更
                    var pt = e.Context.CartesianSnappedPoint;
                    // The preview starts from the point on the inset curve nearest the snapped
                    // cursor position.
                    var currentPt = offsetPl.GetClosestPointTo(pt, false);

                    // With exactly one direction, the preview is pushed along that direction until
                    // the marker touches the outline. A ray from the inset point hits the outline,
                    // the hit nearest the cursor is taken, and the centre is pulled back by
                    // radius. Example: direction Top, outline top edge at y = 10 and radius 1 give
                    // a centre at y = 9. Right keeps the default XAxis, so the switch has no case
                    // for it.
                    if (directions.Count() == 1)
                    {
                        var direction = directions.First();
                        var dir = Itjp.Ijcad.Geometry.Vector3d.XAxis;

                        switch (direction)
                        {
                            case PageObject.Direction.Top:
                                dir = Itjp.Ijcad.Geometry.Vector3d.YAxis;
                                break;

                            case PageObject.Direction.Bottom:
                                dir = Itjp.Ijcad.Geometry.Vector3d.YAxis * -1;
                                break;

                            case PageObject.Direction.Left:
                                dir = Itjp.Ijcad.Geometry.Vector3d.XAxis * -1;
                                break;
                        }

                        var pts = new Itjp.Ijcad.Geometry.Point3dCollection();
                        using (var ray = new Itjp.Ijcad.DatabaseServices.Ray())
                        {
                            ray.BasePoint = currentPt;
                            ray.UnitDir = dir;

                            // OnBothOperands counts only points lying on both the ray and the
                            // outline, without extending either.
                            outline.IntersectWith(ray, Itjp.Ijcad.DatabaseServices.Intersect.OnBothOperands, pts, System.IntPtr.Zero, System.IntPtr.Zero);
                        }

                        if (pts.Count > 0)
                        {
                            var crossPt = default(Itjp.Ijcad.Geometry.Point3d);
                            // A distance of -1 marks "no hit yet", so the first intersection is
                            // always taken and later ones only when they are nearer to the cursor.
                            double distance = -1;
                            foreach (Itjp.Ijcad.Geometry.Point3d tmpPt in pts)
                            {
                                var tmpDist = pt.DistanceTo(tmpPt);
                                if (distance < 0 || tmpDist < distance)
                                {
                                    distance = tmpDist;
                                    crossPt = tmpPt;
                                }
                            }

                            if (distance >= 0)
                            {
                                currentPt = crossPt + (dir * -radius);
                            }
                        }
                    }

                    // A shape is created for each cursor move and disposed at once. Polylines are
                    // drawn vertex by vertex with the first vertex repeated when closed, so the
                    // preview closes; circles go through Draw.
                    using (var shapeEntity = CreatePointShape(radius, currentPt, shape))
                    {
                        if (shapeEntity is Itjp.Ijcad.DatabaseServices.Polyline)
                        {
                            var pl2 = shapeEntity as Itjp.Ijcad.DatabaseServices.Polyline;
                            var pls = new Itjp.Ijcad.Geometry.Point3dCollection();
                            for (int i = 0; i < pl2.NumberOfVertices; ++i)
                            {
                                pls.Add(pl2.GetPoint3dAt(i));
                            }

                            if (pl2.Closed)
                            {
                                pls.Add(pl2.GetPoint3dAt(0));
                            }

                            e.Context.DrawContext.Geometry.Polyline(pls, Itjp.Ijcad.Geometry.Vector3d.ZAxis, System.IntPtr.Zero);
                        }
                        else
                        {
                            e.Context.DrawContext.Geometry.Draw(shapeEntity);
                        }
                    }
                });

            // The monitor is attached only for the duration of the point prompt and is removed
            // right after it returns.
            ed.PointMonitor += monitor;
            Itjp.Ijcad.EditorInput.PromptPointResult pointResult = null;
            // The point prompt runs inside a UCSReseter scope, which ends before the monitor is
            // detached.
            using (new Common.Utility.UCSReseter(ed))
            {
                pointResult = Common.Interaction.UsePickOrPromptSelector.GetPointWithoutObjectSnap(
                    ed,
                    new Itjp.Ijcad.EditorInput.PromptPointOptions("\n挿入点を指示:"));
            }

            ed.PointMonitor -= monitor;

            // The outline is no longer needed once the monitor is gone; only offsetPl is used for
            // the final position.
            outline.Dispose();

            Itjp.Ijcad.DatabaseServices.Entity connectPoint = null;
            Itjp.Ijcad.Geometry.Point3d connectPos = default(Itjp.Ijcad.Geometry.Point3d);
            // Only an OK result yields a marker. The final centre is the point on the inset curve
            // closest to the pick, so the single-direction adjustment seen in the preview does not
            // carry into the stored position.
            if (pointResult.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
            {
                connectPos = offsetPl.GetClosestPointTo(pointResult.Value, false);
                connectPoint = CreatePointShape(radius, connectPos, shape);
            }

            // offsetPl is disposed on every path after the prompt; a null connectPoint means the
            // prompt was not OK, and returning false ends the add loop.
            offsetPl.Dispose();
            offsetPl = null;

            if (null == connectPoint)
            {
                return false;
            }

            // 属性情報の設定
            var fields = new System.Collections.Generic.List<Common.Attribute.AttributeField>();
            // fieldPos is the anchor of the attribute column. The first direction moves it from
            // the marker centre by radius along that direction; later directions leave it alone,
            // because it then no longer equals connectPos. Example: centre (5,9), radius 1 and
            // first direction Top give an anchor of (5,10).
            var fieldPos = connectPos;
            foreach (var cdir in directions)
            {
                // ptNumber continues from the highest existing index, and each direction takes its
                // own number formatted to two digits, so 4 becomes "04" and 12 stays "12".
                ++ptNumber;
                var counter = ptNumber.ToString("d2"); // 接続ポイントの番号
                var pos = connectPos;
                var tangent = Itjp.Ijcad.Geometry.Vector3d.XAxis;
                switch (cdir)
                {
                    case PageObject.Direction.Top:
                        tangent = Itjp.Ijcad.Geometry.Vector3d.YAxis;
                        break;

                    case PageObject.Direction.Bottom:
                        tangent = Itjp.Ijcad.Geometry.Vector3d.YAxis * -1;
                        break;

                    case PageObject.Direction.Left:
                        tangent = Itjp.Ijcad.Geometry.Vector3d.XAxis * -1;
                        break;

                    case PageObject.Direction.Right:
                        tangent = Itjp.Ijcad.Geometry.Vector3d.XAxis;
                        break;
                }

                pos = pos + (tangent * radius);

                if (fieldPos.IsEqualTo(connectPos))
                {
                    fieldPos = fieldPos + (tangent * radius);
                }

                // Each direction adds two fields with the same number: a POINT field whose tag and
                // prompt end with the direction's single-letter code, at height 0.5, and a
                // TERMINAL field with no suffix, at height 1.5.
                fields.Add(
                    this.createAttributeField(
                        cdir,
                        counter,
                        "POINT",
                        PageObject.DirectionExt.ToSingleLetterCode(cdir),
                        "接続ポイント",
                        PageObject.DirectionExt.ToSingleLetterCode(cdir),
                        0.5));

                fields.Add(this.createAttributeField(cdir, counter, "TERMINAL", string.Empty, "端子番号", string.Empty, 1.5));
            }

            // The inverse block transform maps positions from this insertion's placement into the
            // block definition's coordinates, where the new attribute definitions and the marker
            // are stored.
            var inverse = blockTransform.Inverse();

            // Both the reference and its definition are opened for write, because the definitions
            // and the marker go into the block definition while the attribute references go onto
            // this reference.
            using (var tr = db.TransactionManager.StartTransaction())
            {
                using (
                    var blockRef =
                    tr.GetObject(
                        idFreeSymbol,
                        Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite) as Itjp.Ijcad.DatabaseServices.BlockReference)
                {
                    using (
                        var blockTableRecord =
                        tr.GetObject(
                            blockRef.BlockTableRecord,
                            Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite) as Itjp.Ijcad.DatabaseServices.BlockTableRecord)
                    {
                        // 属性値の挿入
                        var attObjIds = this.insertAttributes(tr, db, blockTableRecord, fieldPos.TransformBy(inverse), fields);
                        // A failed attribute creation returns before Commit, so the transaction is
                        // discarded with none of its changes.
                        if (attObjIds == null)
                        {
                            return false;
                        }

                        // Each new definition gets a matching visible attribute reference, placed
                        // through blockTransform, on the picked insertion only; other insertions
                        // of the same definition are not given references here.
                        foreach (var attId in attObjIds)
                        {
                            using (var att = new Itjp.Ijcad.DatabaseServices.AttributeReference())
                            {
                                using (var attDef = tr.GetObject(attId, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite) as Itjp.Ijcad.DatabaseServices.AttributeDefinition)
                                {
                                    att.SetAttributeFromBlock(attDef, blockTransform);
                                    att.Invisible = false;
                                    blockRef.AttributeCollection.AppendAttribute(att);
                                    tr.AddNewlyCreatedDBObject(att, true);
                                }
                            }
                        }

                        // XDataの登録
                        Common.Utility.XDataUtility.RegAppName(db, ConnectPointXDName);

                        // The marker's extended data is the application name followed by one ASCII
                        // string per attribute definition handle; DeleteConnectPoint reads these
                        // handles back to find the definitions to erase.
                        var xd = new Itjp.Ijcad.DatabaseServices.ResultBuffer();
                        Common.Utility.XDataUtility.Add(
                            xd,
                            Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataRegAppName,
                            ConnectPointXDName);

                        foreach (var id in attObjIds)
                        {
                            Common.Utility.XDataUtility.Add(
                                xd,
                                Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataAsciiString,
                                id.Handle.ToString());
                        }

                        connectPoint.XData = xd;

                        // ポリラインの移動
                        connectPoint.TransformBy(inverse);
                        // Appending to the block definition makes the marker part of the block, so
                        // it shows in every insertion of that definition; it was mapped into block
                        // coordinates just before.
                        blockTableRecord.AppendEntity(connectPoint);
                        tr.AddNewlyCreatedDBObject(connectPoint, true);

                        tr.Commit();
                    }
                }
            }

            return true;
        }

        private static Itjp.Ijcad.DatabaseServices.Entity CreatePointShape(double radius, Itjp.Ijcad.Geometry.Point3d center, PointShape shape)
        {
            // Each shape is built around the origin and then moved to center by a single
            // displacement, so the marker extends radius to each side. Example: radius 1 and
            // center (5,3) give a square from (4,2) to (6,4), a diamond with vertices (4,3),
            // (5,2), (6,3), (5,4), or a circle of radius 1 at (5,3).
            Itjp.Ijcad.DatabaseServices.Entity pt = null;
            if (shape == PointShape.Circle)
            {
                pt = new Itjp.Ijcad.DatabaseServices.Circle()
                {
                    Center = new Itjp.Ijcad.Geometry.Point3d(),
                    Radius = radius,
                    Normal = Itjp.Ijcad.Geometry.Vector3d.ZAxis,
                };
            }
            else if (shape == PointShape.Square)
            {
                var rect = new Itjp.Ijcad.DatabaseServices.Polyline();
                rect.AddVertexAt(0, new Itjp.Ijcad.Geometry.Point2d(-radius, -radius), 0, 0, 0);
                rect.AddVertexAt(1, new Itjp.Ijcad.Geometry.Point2d(radius, -radius), 0, 0, 0);
                rect.AddVertexAt(2, new Itjp.Ijcad.Geometry.Point2d(radius, radius), 0, 0, 0);
                rect.AddVertexAt(3, new Itjp.Ijcad.Geometry.Point2d(-radius, radius), 0, 0, 0);
                rect.Closed = true;
                pt = rect;
            }
            else if (shape == PointShape.Diamond)
            {
                var diamond = new Itjp.Ijcad.DatabaseServices.Polyline();
                diamond.AddVertexAt(0, new Itjp.Ijcad.Geometry.Point2d(-radius, 0), 0, 0, 0);
                diamond.AddVertexAt(1, new Itjp.Ijcad.Geometry.Point2d(0, -radius), 0, 0, 0);
                diamond.AddVertexAt(2, new Itjp.Ijcad.Geometry.Point2d(radius, 0), 0, 0, 0);
                diamond.AddVertexAt(3, new Itjp.Ijcad.Geometry.Point2d(0, radius), 0, 0, 0);
                diamond.Closed = true;
                pt = diamond;
            }

            var moveMat = Itjp.Ijcad.Geometry.Matrix3d.Displacement(center - Itjp.Ijcad.Geometry.Point3d.Origin);
            pt.TransformBy(moveMat);

            return pt;
        }

        /// <summary>
        /// 接続ポイントの削除コマンド
        /// </summary>
        [CommandMethod("EVNETO", "DeleteConnectPoint", CommandFlags.NoPaperSpace)]
        public void DeleteConnectPoint()
        {
            // Deletion works on picks inside a block. The picked entity must carry "ConnectPoint"
            // extended data, and its container is taken as the free symbol reference. The loop
            // runs until the user cancels, and each rejected pick prints a message and prompts
            // again.
            if (!Init())
            {
                return;
            }

            var doc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            var db = doc.Database;
            var editor = doc.Editor;

            // The list of wiring segments is read once and reused for every pick in the loop.
            var segmentOid = Reactor.EVNETOPageObjectManager.Instance.GetReactor(doc).GetSegments(true).ToList();
            // A marker counts as wired when any segment start or end point lies within 0.01 of its
            // POINT attribute position.
            double tolerance = 0.01;
            while (true)
            {
                var selResult = Common.Interaction.UsePickOrPromptSelector.GetNestedEntityWithoutSnap(
                    editor,
                    new Itjp.Ijcad.EditorInput.PromptNestedEntityOptions("\n削除する接続ポイントを選択:"));

                if (selResult.Status == Itjp.Ijcad.EditorInput.PromptStatus.Cancel)
                {
                    return;
                }

                var circuitOid = selResult.ObjectId;
                if (!Common.Utility.XDataUtility.HasXData(circuitOid, ConnectPointXDName))
                {
                    editor.WriteMessage("\nフリーシンボルの接続ポイントを選択してください。");
                    continue;
                }

                // The first container of the nested pick is the block reference whose attribute
                // references are matched and erased.
                var contOid = selResult.GetContainers().First();

                var resbuf = Common.Utility.XDataUtility.GetXData(circuitOid, ConnectPointXDName);

                var objIds = new System.Collections.Generic.List<Itjp.Ijcad.DatabaseServices.ObjectId>();
                // Only the ASCII string entries hold handles; the leading application-name entry
                // is skipped by the type code check.
                foreach (var typ in resbuf.AsArray())
                {
                    if (typ.TypeCode == (int)Itjp.Ijcad.DatabaseServices.DxfCode.ExtendedDataAsciiString)
                    {
                        objIds.Add(Common.Utility.DwgInfoUtils.ToObjectId(db, typ.Value.ToString()));
                    }
                }

                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var attDefs =
                        objIds.Select(
                            i =>
                            tr.GetObject(i,
                                Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.
                                AttributeDefinition).ToList();

                    // The tag of the POINT definition supplies the point number, which
                    // GetNumberFromString extracts with a pattern for digits with an optional
                    // decimal part.
                    var conAttDef = attDefs.FirstOrDefault(a => a.Tag.Contains("POINT"));
                    if (null == conAttDef)
                    {
                        editor.WriteMessage("\n接続ポイントを取得できません。");
                        // continue leaves the using block, so the transaction is disposed without
                        // commit and nothing is erased for this pick.
                        continue;
                    }

                    var conNumber = Common.Utility.StringUtils.GetNumberFromString(conAttDef.Tag, @"\d+([.][0-9]+)?");
                    if (string.IsNullOrEmpty(conNumber))
                    {
                        editor.WriteMessage("\n接続ポイントの番号を取得できません。");
                        continue;
                    }

                    var blkRef = tr.GetObject(contOid, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.BlockReference;

                    var attRefs = new System.Collections.Generic.List<Itjp.Ijcad.DatabaseServices.AttributeReference>();
                    foreach (Itjp.Ijcad.DatabaseServices.ObjectId item in blkRef.AttributeCollection)
                    {
                        var attRef = tr.GetObject(item, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.AttributeReference;
                        // Attribute references are matched by comparing the extracted number
                        // strings, so "03" matches only "03". References with the same number
                        // whose tags contain neither TERMINAL nor POINT are left in place.
                        if (Common.Utility.StringUtils.GetNumberFromString(attRef.Tag, @"\d+([.][0-9]+)?") == conNumber)
                        {
                            if (attRef.Tag.Contains("TERMINAL") ||
                                attRef.Tag.Contains("POINT"))
                            {
                                attRefs.Add(attRef);
                            }
                        }
                    }

                    var pointAttRef = attRefs.FirstOrDefault(a => a.Tag.Contains("POINT"));
                    if (null == pointAttRef)
                    {
                        editor.WriteMessage("\n接続ポイントの座標を取得できません。");
                        continue;
                    }

                    // The position of the POINT attribute reference is the location compared
                    // against segment endpoints.
                    var pos = pointAttRef.Position;

                    var pts = new System.Collections.Generic.List<Itjp.Ijcad.Geometry.Point3d>();
                    foreach (var id in segmentOid)
                    {
                        var obj = tr.GetObject(id, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.Curve;
                        if (null == obj)
                        {
                            continue;
                        }

                        pts.Add(obj.StartPoint);
                        pts.Add(obj.EndPoint);
                    }

                    // Example: an endpoint 0.005 away from the position blocks deletion, while one
                    // 0.02 away does not.
                    if (pts.Exists(a => a.DistanceTo(pos) < tolerance))
                    {
                        editor.WriteMessage("\n配線が接続されているため削除できません。");
                        continue;
                    }

                    // Objects read for inspection are upgraded before erasing; references,
                    // definitions and the marker are erased and committed together in one
                    // transaction.
                    foreach (var attRef in attRefs)
                    {
                        attRef.UpgradeOpen();
                        attRef.Erase();
                    }

                    foreach (var attDef in attDefs)
                    {
                        attDef.UpgradeOpen();
                        attDef.Erase();
                    }

                    var shapePl = tr.GetObject(circuitOid, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite) as Itjp.Ijcad.DatabaseServices.Entity;
                    if (null == shapePl)
                    {
                        continue;
                    }

                    shapePl.Erase();
                    tr.Commit();
                }

                // Regen is reached only after a committed deletion; every continue inside the
                // transaction block skips it.
                editor.Regen();
            }
        }

        /// <summary>
        /// 接続ポイント情報を修復する
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="idBlkRef"></param>
        private static bool RepairTerminalTag(Itjp.Ijcad.DatabaseServices.Transaction tr, Itjp.Ijcad.DatabaseServices.ObjectId idBlkRef)
        {
            // The trailing arguments skip erased objects and allow opening the reference on a
            // locked layer.
            var blkRef = tr.GetObject(idBlkRef, Itjp.Ijcad.DatabaseServices.OpenMode.ForWrite, false, true) as Itjp.Ijcad.DatabaseServices.BlockReference;

            // Only references carrying "FreeSymbol" extended data are examined; for any other
            // reference the method returns false without changes.
            Itjp.Ijcad.DatabaseServices.ResultBuffer resbuf = blkRef.GetXDataForApplication("FreeSymbol");
            var keyValues = new System.Collections.Generic.Dictionary<string, string>();
            if (resbuf != null)
            {
                var blkDef = tr.GetObject(blkRef.BlockTableRecord, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.BlockTableRecord;
                foreach (Itjp.Ijcad.DatabaseServices.ObjectId id in blkDef)
                {
                    if (Common.Utility.DwgInfoUtils.IsObjectClass(id, typeof(Itjp.Ijcad.DatabaseServices.AttributeDefinition)))
                    {
                        var attDef = tr.GetObject(id, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.AttributeDefinition;
                        // A TERMINAL definition with an empty prompt is treated as needing repair,
                        // and the first one or two digits in its tag become the terminal number.
                        // Example: "TERMINAL12A" becomes tag "TERMINAL12" with prompt "端子番号12",
                        // and "TERMINAL123" becomes "TERMINAL12".
                        if (attDef.Tag.StartsWith("TERMINAL") && string.IsNullOrEmpty(attDef.Prompt))
                        {
                            var mc = System.Text.RegularExpressions.Regex.Match(attDef.Tag, "[0-9]{1,2}");
                            if (mc.Success)
                            {
                                string terminalNoStr = mc.Value;
                                attDef.UpgradeOpen();
                                // The old tag is mapped to the new one so the references of every
                                // insertion of this definition can be renamed to match.
                                keyValues[attDef.Tag] = "TERMINAL" + terminalNoStr;
                                attDef.Tag = "TERMINAL" + terminalNoStr;
                                attDef.Prompt = "端子番号" + terminalNoStr;
                            }
                        }
                    }
                }

                // Renamed tags are propagated to the attribute references of every direct
                // reference of this definition, so each reference's tags match its definition
                // again.
                if (keyValues.Count > 0)
                {
                    foreach (Itjp.Ijcad.DatabaseServices.ObjectId idRef in blkDef.GetBlockReferenceIds(true, false))
                    {
                        var oneRef = tr.GetObject(idRef, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead, false, true) as Itjp.Ijcad.DatabaseServices.BlockReference;
                        if (oneRef == null)
                        {
                            continue;
                        }

                        foreach (Itjp.Ijcad.DatabaseServices.ObjectId item in oneRef.AttributeCollection)
                        {
                            var attRef = tr.GetObject(item, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.AttributeReference;
                            if (keyValues.ContainsKey(attRef.Tag))
                            {
                                attRef.UpgradeOpen();
                                attRef.Tag = keyValues[attRef.Tag];
                            }
                        }
                    }
                }
            }

            // Returns true when any definition was renamed. Once repaired, a prompt is no longer
            // empty, so a later call for another insertion of the same definition finds nothing
            // and returns false.
            return keyValues.Count > 0;
        }

        /// <summary>
        /// ドキュメントが生成された時に、すでに作成されているブロックの「TERMINAL」タグを修復する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal static void OnDocumentCreated(object sender, DocumentCollectionEventArgs e)
        {
            Itjp.Ijcad.DatabaseServices.Database db = e.Document.Database;
            // Drawings whose page node id is negative, or that have no "FreeSymbol" application
            // registered, are left untouched.
            if (Common.Utility.ProjectUtility.GetPageNodeId(db) < 0)
            {
                return;
            }

            try
            {
                // Changes are committed only if at least one reference was repaired; on the early
                // return or with nothing repaired, the transaction is disposed without commit.
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    var regAppTbl = tr.GetObject(db.RegAppTableId, Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.RegAppTable;
                    if (null == regAppTbl || !regAppTbl.Has("FreeSymbol"))
                    {
                        return;
                    }

                    // Repair starts only from block references found directly in the record
                    // returned by GetBlockTableRecordId; RepairTerminalTag then reaches the other
                    // references of each repaired definition.
                    var db2DBlkRec =
                        tr.GetObject(
                            Common.Utility.DwgInfoUtils.GetBlockTableRecordId(db, null, false), Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as Itjp.Ijcad.DatabaseServices.BlockTableRecord;

                    bool repair = false;
                    foreach (Itjp.Ijcad.DatabaseServices.ObjectId id in db2DBlkRec)
                    {
                        if (Common.Utility.DwgInfoUtils.IsObjectClass(id, typeof(Itjp.Ijcad.DatabaseServices.BlockReference)) &&
                            RepairTerminalTag(tr, id))
                        {
                            repair = true;
                        }
                    }

                    if (repair)
                    {
                        tr.Commit();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged and not rethrown, so it does not propagate out of the
                // event handler.
                Common.EVNETOApp.SystemManager.Instance.LOGGER.Error(ex);
            }
        }

        /// <summary>
        /// 属性定義を生成
        /// </summary>
        /// <param name="dir">接続ポイントの接続方向</param>
        /// <param name="counter">属性値（接続ポイントの番号）</param>
        /// <param name="key">属性Tag名</param>
        /// <param name="keySuffix">属性Tag名の接尾語</param>
        /// <param name="prompt">属性Prompt名</param>
        /// <param name="promptSuffix">属性Prompt名の接尾語</param>
        /// <param name="height">文字高さ</param>
        /// <returns></returns>
        private Common.Attribute.AttributeField createAttributeField(
            PageObject.Direction dir, string counter, string key, string keySuffix, string prompt, string promptSuffix, double height)
        {
            // Position is an offset that insertAttributes interprets: X shifts the text sideways,
            // and the sign of Y sets whether the column grows downward (positive) or upward
            // (negative). Examples: TERMINAL for Left gives (-0.5, 1) with TopRight, TERMINAL for
            // Top or Right gives (0.5, 1) with TopLeft, and POINT for Bottom gives (0, -1) with
            // BottomLeft.
            var attField = new Common.Attribute.AttributeField();

            bool isPoint = "POINT".Equals(key, System.StringComparison.OrdinalIgnoreCase);
            var horDir = isPoint ? new Itjp.Ijcad.Geometry.Vector3d(0, 0, 0) : Itjp.Ijcad.Geometry.Vector3d.XAxis * 0.5;
            var verDir = Itjp.Ijcad.Geometry.Vector3d.YAxis * 1;
            switch (dir)
            {
                case PageObject.Direction.Bottom:
                    attField.Justify = Itjp.Ijcad.DatabaseServices.AttachmentPoint.BottomLeft;
                    verDir *= -1;
                    break;

                case PageObject.Direction.Left:
                    attField.Justify = isPoint ? Itjp.Ijcad.DatabaseServices.AttachmentPoint.BottomLeft : Itjp.Ijcad.DatabaseServices.AttachmentPoint.TopRight;
                    horDir *= -1;
                    break;

                default:
                    attField.Justify = isPoint ? Itjp.Ijcad.DatabaseServices.AttachmentPoint.BottomLeft : Itjp.Ijcad.DatabaseServices.AttachmentPoint.TopLeft;
                    break;
            }

            attField.Position = Itjp.Ijcad.Geometry.Point3d.Origin + verDir;
            if (!isPoint)
            {
                attField.Position += horDir;
            }

            attField.IsInsert = true;
            attField.IsDisplay = true;
            // Example: key TERMINAL with counter "03" and empty suffixes gives tag "TERMINAL03",
            // prompt "端子番号03" and layer "ATT_TERMINAL".
            attField.Tag = key + counter + keySuffix;
            attField.Prompt = prompt + counter + promptSuffix;
            attField.Layer = "ATT_" + key;

            attField.Height = height;

            return attField;
        }

        /// <summary>
        /// 属性定義値を挿入
        /// </summary>
        /// <param name="tr">トランザクション</param>
        /// <param name="db">データベース</param>
        /// <param name="rec">ブロック定義</param>
        /// <param name="pos">ベース座標</param>
        /// <param name="fields">属性情報</param>
        /// <returns></returns>
        private System.Collections.Generic.IEnumerable<Itjp.Ijcad.DatabaseServices.ObjectId> insertAttributes(
            Itjp.Ijcad.DatabaseServices.Transaction tr,
            Itjp.Ijcad.DatabaseServices.Database db,
            Itjp.Ijcad.DatabaseServices.BlockTableRecord rec,
            Itjp.Ijcad.Geometry.Point3d pos,
            System.Collections.Generic.IEnumerable<Common.Attribute.AttributeField> fields)
        {
            var attributeFactory = new Common.Attribute.AttributeFactory();
            // attPos is a running anchor shared by every run of the setter within this call, so
            // the fields stack in one column starting at pos. A field height of null or 0 is
            // replaced by the text style height from GetTextHeight.
            var attPos = pos;

            System.Action<Common.Attribute.AttributeField> attParameterSetter =
                (att) =>
                {
                    double height = att.Height == null || att.Height == 0 ?
                        Common.Utility.DwgInfoUtils.GetTextHeight(tr, db, att.TextStyle) : (double)att.Height;
                    att.Height = height;

                    var oldPos = att.Position;
                    // A Y near zero counts as 1; otherwise Y scales the step and sets its sign.
                    // Example: Top fields from anchor (0,0) place POINT (height 0.5) at (0,0) and
                    // move the anchor to (0,-0.75), then place TERMINAL (height 1.5, X 0.5) at
                    // (0.5,-0.75) and move the anchor to (0,-2.5). Bottom fields have Y = -1, so
                    // the anchor moves up instead.
                    double direction = System.Math.Abs(oldPos.Y) < Itjp.Ijcad.Geometry.Tolerance.Global.EqualPoint ? 1 : oldPos.Y;
                    att.Position = attPos + (Itjp.Ijcad.Geometry.Vector3d.XAxis * oldPos.X);
                    attPos = attPos - (Itjp.Ijcad.Geometry.Vector3d.YAxis * ((height + 0.25) * direction));
                };

            // On success the ids of the created definitions are returned; null tells the caller to
            // return before committing.
            if (attributeFactory.CreateAttributes(
                tr,
                db,
                rec,
                fields,
                attParameterSetter,
                true))
            {
                return attributeFactory.ObjectIds;
            }

            return null;
        }
    }
}
