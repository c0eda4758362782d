/*
 * Implements two drawing commands that turn a user-outlined region into a free symbol: an outline
 * picked vertex by vertex with horizontal/vertical snapping, or an axis-aligned rectangle, plus
 * attribute definitions entered through a dialog. Both commands go through CreateFreeSymbol, which
 * gathers vertices with SelectPolygonPoints or SelectRect (these draw temporary guide lines whose
 * ids are shared through tempIds), asks for a base point, then loops on InsertAttribute until
 * attributes exist or the user aborts. Guide lines are erased in a finally block before the block
 * is built. The outline and attributes are moved so the base point becomes the block origin and
 * stored in a new anonymous block. That block is referenced at the base point with FreeSymbol
 * XData, registered as a page symbol and handed to the symbol editor.
 */
using AcCoreDb = Itjp.Ijcad.DatabaseServices;
using AcCoreEd = Itjp.Ijcad.EditorInput;
using CoreGeo = Itjp.Ijcad.Geometry;
using CoreRuntime = Itjp.Ijcad.Runtime;
using GcCoreAp = Itjp.Ijcad.ApplicationServices.Core;
using GcCoreAs = Itjp.Ijcad.ApplicationServices;

using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Itjp.Ijcad.DatabaseServices;

using EVNETO.Common;
using EVNETO.Common.Page;
using EVNETO.Common.Interaction;
using EVNETO.Common.Utility;
using EVNETO.GUI;
using EVNETO.PageObject;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Geometry;
using System;
using EVNETO.ProjectObject;
using EVNETO.Config;
using EVNETOApp = EVNETO.Common.EVNETOApp;

namespace EVNETO.Command.FreeSymbol
{
    class CmdFreeSymbol : PageCommand
    {
        /// <summary>
        /// Registered application name written into the block reference's XData, followed by an
        /// empty string as its only value, marking the reference as a free symbol.
        /// </summary>
        public const string FreeSymbolAppName = "FreeSymbol";

        #region コマンドメソッド

        /// <summary>
        /// EVNETO:FreeSymbolコマンドを実行する
        /// </summary>
        [CommandMethod("EVNETO", "FreeSymbol", CommandFlags.NoPaperSpace)]
        public void PolygonFreeSymbol()
        {
            // The outline is picked vertex by vertex, with each segment snapped horizontal or
            // vertical.
            CreateFreeSymbol(CmdMode.Polygon);
        }

        [CommandMethod("EVNETO", "FreeSymbolRect", CommandFlags.NoPaperSpace)]
        public void RectFreeSymbol()
        {
            // The outline is an axis-aligned rectangle given by two corners.
            CreateFreeSymbol(CmdMode.Rect);
        }

        /// <summary>
        /// Selects which outline collector CreateFreeSymbol calls; the rest of the creation flow is
        /// the same for both values.
        /// </summary>
        enum CmdMode
        {
            Polygon,
            Rect
        }

        /// <summary>
        /// Vertex, base point and attribute collection run inside try, so the finally erases the
        /// guide lines in tempIds on every exit, including the early returns. The block is built
        /// only after that cleanup, and only with at least three vertices, a base point and one
        /// attribute.
        /// </summary>
        private void CreateFreeSymbol(CmdMode mode)
        {
            // Stops before touching the document when the PageCommand initialization reports
            // failure.
            if (!Init())
            {
                return;
            }

            var doc = GcCoreAp.Application.DocumentManager.MdiActiveDocument;
            AcCoreDb.Database db = doc.Database;
            AcCoreEd.Editor ed = doc.Editor;
            var vertex = new List<Point3d>();
            Point3d? basePoint = null;
            var attrs = new List<AcCoreDb.AttributeDefinition>();
            var tempIds = new List<AcCoreDb.ObjectId>();
            // Holds the symbol XData from the attribute dialog; the page symbol step is skipped if
            // it is still null.
            var dicXds = default(PageSymbolXDataIO);
            
            var ucsReseter = new EVNETO.Common.Utility.UCSReseter(doc.Editor);
            PageSymbol pageNodeAdded;


            try
            {
                switch (mode)
                {
                    case CmdMode.Polygon:
                        SelectPolygonPoints(doc, vertex, tempIds);
                        break;

                    case CmdMode.Rect:
                        SelectRect(doc, vertex, tempIds);
                        break;
                }
                // Fewer than three points cannot enclose an area; returning here still runs the
                // finally, which erases any guide lines already drawn.
                if (vertex.Count <= 2)
                    return;
                var pointOptions = new AcCoreEd.PromptPointOptions("\n基点を指示:");

                // The base point becomes both the block origin and the insertion point of the
                // reference, so the symbol stays where it was drawn.
                var ptBase = UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, pointOptions);
                if (ptBase.Status != AcCoreEd.PromptStatus.OK)
                    return;

                basePoint = ptBase.Value;

                // 属性を挿入する
                do
                {
                    // Each pass opens the attribute dialog and gets the ids of attribute
                    // definitions appended while it was open. The loop repeats while none were
                    // collected and the user answers No to aborting; answering Yes leaves attrs
                    // empty, which ends the command at the later check.
                    List<AcCoreDb.ObjectId> ids = InsertAttribute(doc, out dicXds);

                    using (AcCoreDb.Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        foreach (var id in ids)
                        {
                            AcCoreDb.AttributeDefinition attr = trans.GetObject(id, AcCoreDb.OpenMode.ForWrite) as AcCoreDb.AttributeDefinition;
                            // A clone is kept for the block definition and the drawn original is
                            // erased, so the attribute ends up only inside the symbol.
                            attrs.Add(attr.Clone() as AcCoreDb.AttributeDefinition);

                            attr.Erase();
                        }
                        trans.Commit();
                    }

                } while (attrs.Count == 0 &&
                    MessageBox.Show("属性が挿入されていません。\nフリーシンボルの作成を中止しますか？",
                        "確認",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) != DialogResult.Yes);
            }
            finally
            {
                // Guide lines drawn during selection are erased whether selection finished, was
                // cancelled or threw.
                using (var trans = db.TransactionManager.StartTransaction())
                {
                    foreach (var id in tempIds)
                    {
                        // Opened through the transaction manager, which works within the
                        // transaction started just above.
                        db.TransactionManager.GetObject(id, OpenMode.ForWrite).Erase();
                    }
                    trans.Commit();
                }

                // Disposed here so it runs on every exit path out of the prompts.
                ucsReseter.Dispose();
            }

            // An aborted attribute loop reaches this point with attrs empty, and the command then
            // ends without creating anything.
            if (vertex.Count <= 2 || basePoint == null || attrs.Count == 0)
                return;
            
            pageNodeAdded = null;

            // ブロックを作成して配置する
            using (AcCoreDb.Transaction trans = db.TransactionManager.StartTransaction())
            {
                var bt = (AcCoreDb.BlockTable)trans.GetObject(db.BlockTableId, OpenMode.ForWrite);
                var btr = new AcCoreDb.BlockTableRecord();
                // *U is the anonymous-block prefix, so each run adds a new unnamed definition
                // instead of reusing a name.
                btr.Name = "*U"; // ブロック名
                var btrId = bt.Add(btr);
                trans.AddNewlyCreatedDBObject(btr, true);

                // Displacement is origin minus base point. With base (100,50), a vertex at
                // (102,51) becomes (2,1) inside the block, and the reference inserted at (100,50)
                // puts it back at (102,51).
                var moveToOrigin = CoreGeo.Matrix3d.Displacement(CoreGeo.Point3d.Origin - basePoint.Value);

                var moved = vertex.Select(p => p.TransformBy(moveToOrigin));

                var polyline = new AcCoreDb.Polyline();
                moved.Reverse();
                foreach (var mv in moved)
                {
                    // Each vertex is inserted at index 0, so the finished polyline lists the
                    // points from last to first; only X and Y are kept, with zero bulge and width.
                    polyline.AddVertexAt(0, new Point2d(mv.X, mv.Y), 0, 0, 0);
                }

                // Closed joins the last vertex back to the first, so the collectors do not repeat
                // the start point in vertex.
                polyline.Closed = true;
                btr.AppendEntity(polyline);
                trans.AddNewlyCreatedDBObject(polyline, true);

                foreach (var attr in attrs)
                {
                    // Attribute clones get the same displacement so they keep their place relative
                    // to the outline.
                    attr.TransformBy(moveToOrigin);

                    btr.AppendEntity(attr);
                    trans.AddNewlyCreatedDBObject(attr, true);
                }

                var modelSpace = (AcCoreDb.BlockTableRecord)trans.GetObject(db.CurrentSpaceId, OpenMode.ForWrite);
                var br = new BlockReference(basePoint.Value, btrId);

                // The app name has to be registered in the database before XData naming it can be
                // assigned.
                EVNETO.Common.Utility.XDataUtility.RegAppName(db, FreeSymbolAppName);
                var rb = new ResultBuffer();
                EVNETO.Common.Utility.XDataUtility.Add(rb, DxfCode.ExtendedDataRegAppName, FreeSymbolAppName);
                EVNETO.Common.Utility.XDataUtility.Add(rb, DxfCode.ExtendedDataAsciiString, "");
                br.XData = rb;

                // The reference goes into the current space (CurrentSpaceId), whatever the
                // variable name says.
                var pageSymbolId = modelSpace.AppendEntity(br);
                trans.AddNewlyCreatedDBObject(br, true);

                foreach (var attr in attrs)
                {
                    // Each definition gets a matching reference. SetAttributeFromBlock applies the
                    // reference's block transform, so the value appears back at the drawn position
                    // around the base point.
                    var attrRef = new AttributeReference();
                    attrRef.LockPositionInBlock = false;
                    attrRef.Invisible = attr.Invisible;
                    attrRef.Tag = attr.Tag;
                    attrRef.TextString = attr.TextString;

                    attrRef.SetAttributeFromBlock(attr, br.BlockTransform);

                    br.AttributeCollection.AppendAttribute(attrRef);
                    trans.AddNewlyCreatedDBObject(attrRef, true);
                }


                // A page symbol is registered only when a current page exists and XData is
                // available; otherwise the block is placed but nothing else follows.
                PageNode currentPage = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage();
                if (currentPage != null && dicXds != null)
                {
                    var pageSymbol = PageObjectFactory.CreateSymbolFromXData(dicXds, currentPage.Id.Id);
                    if (pageSymbol != null)
                    {
                        // Links the page symbol to the block reference through the reference's
                        // handle.
                        pageSymbol.Handle = pageSymbolId.Handle.ToString();
                        pageSymbol.AppSave(trans, db);
                        pageNodeAdded = pageSymbol;
                    }
                }
                trans.Commit();
            }

            // 配置場所を設定する
            if (pageNodeAdded != null)
            {
                // pageNodeAdded is set only when CurrentPage() returned a page earlier, so the
                // same call is relied on here for the location.
                var currentPage = EVNETOApp.SystemManager.Instance.ProjectTreeManager.CurrentPage();
                using (var trans = db.TransactionManager.StartTransaction())
                {
                    // The location is set in its own transaction, after the page symbol has been
                    // committed.
                    new Helper.LocationFactory().SetLocationToSymbol(trans, db, pageNodeAdded.PageNodeId, pageNodeAdded, currentPage.Location);
                    trans.Commit();
                }

                // シンボル編集を開始する
                CmdEditSymbol.EditSymbol(doc, pageNodeAdded, CurrentPageTransaction);
            }
        }
        #endregion

        #region 内部関数

        /// <summary>
        /// 図形を選択する
        /// </summary>
        private void SelectPolygonPoints(GcCoreAs.Document doc, List<Point3d> vertex, List<AcCoreDb.ObjectId> tempIds)
        {
            var db = doc.Database;
            var ed = doc.Editor;

            // Rubber-band preview drawn while the vertex prompt is active. It draws a segment from
            // the last vertex to the cursor snapped by ToOrthoPoint, using the computed point when
            // the editor has one and the raw cursor otherwise.
            AcCoreEd.PointMonitorEventHandler pointMonitor = (senser, e) =>
            {
                if (vertex.Any())
                {
                    var beforePoint = vertex.Last();
                    var afterPoint = ToOrthoPoint(beforePoint, e.Context.PointComputed ? e.Context.ComputedPoint : e.Context.RawPoint);
                    e.Context.DrawContext.SubEntityTraits.Color = 7;
                    var points = new Point3dCollection();
                    points.Add(beforePoint);
                    points.Add(afterPoint);
                    e.Context.DrawContext.Geometry.Polyline(points, Vector3d.ZAxis, IntPtr.Zero);
                }
            };

            // Each pass prompts for one vertex: Enter closes the outline, Escape ends, and a
            // picked point is snapped, checked and either extends the last guide line or adds a
            // new one. vertex and tempIds grow together, with one fewer line than vertices until
            // the outline closes.
            while (true)
            {
                var ptOption1 = new AcCoreEd.PromptPointOptions("\n頂点を指示:") { AllowNone = true };
                // The monitor is attached only for the length of this prompt.
                ed.PointMonitor += pointMonitor;
                var result = UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, ptOption1);
                ed.PointMonitor -= pointMonitor;

                // Closing on Enter needs at least three guide lines; with fewer, collection just
                // stops.
                if (result.Status == AcCoreEd.PromptStatus.None)
                {
                    // 完了
                    if (tempIds.Count < 3)
                        break;

                    // The last vertex is snapped toward the first, and that closing line is
                    // intersected with the first guide line extended both ways. Example: vertices
                    // (0,0),(10,0),(10,5),(2,5) give closing point (2,0), so the first line's
                    // start and vertex[0] move from (0,0) to (2,0). If the lines do not meet,
                    // nothing is added and the polyline's Closed flag joins the ends.
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        var lastPoint = ToOrthoPoint(vertex.Last(), vertex.First());

                        var closing = new Line(vertex.Last(), lastPoint);
                        var firstLine = trans.GetObject(tempIds.First(), OpenMode.ForRead) as AcCoreDb.Line;

                        var pointsCollection = new Point3dCollection();
                        firstLine.IntersectWith(closing, Intersect.ExtendBoth, pointsCollection, IntPtr.Zero, IntPtr.Zero);

                        if (pointsCollection.Count > 0)
                        {
                            firstLine.UpgradeOpen();
                            firstLine.StartPoint = pointsCollection[0];
                            closing.EndPoint = firstLine.StartPoint;


                            // The closing point is not appended: vertex[0] now equals it and the
                            // polyline is built closed.
                            vertex.RemoveAt(0);
                            vertex.Insert(0, firstLine.StartPoint);

                            var modelSpace = trans.GetObject(db.CurrentSpaceId, AcCoreDb.OpenMode.ForWrite) as AcCoreDb.BlockTableRecord;
                            tempIds.Add(modelSpace.AppendEntity(closing));
                            trans.AddNewlyCreatedDBObject(closing, true);
                            trans.Commit();
                        }
                    }

                    break;
                }
                else if (result.Status == AcCoreEd.PromptStatus.Cancel)
                {
                    // escで閉じたら終了
                    return;
                }
                else if (result.Status == AcCoreEd.PromptStatus.OK)
                {
                    // A click on the last vertex is ignored, so no zero-length segment is drawn.
                    if (vertex.Any() && vertex.Last().IsEqualTo(result.Value))
                        continue;

                    // Every vertex after the first is snapped onto the horizontal or vertical
                    // through the previous one.
                    var realVertex = result.Value;
                    if (vertex.Any())
                        realVertex = ToOrthoPoint(vertex.Last(), realVertex);

                    bool isParallel = false;
                    if (vertex.Count >= 2)
                    {
                        var beforeVertex = vertex[vertex.Count - 2];
                        var currentVertex = vertex[vertex.Count - 1];
                        // Compares the last segment's direction with the new one. A reversal, such
                        // as right then left, doubles back over the line and is rejected; the same
                        // direction only lengthens the last segment.
                        var beforeVec = (currentVertex - beforeVertex).GetNormal();
                        var currentVec = (realVertex - currentVertex).GetNormal();
                        if (beforeVec.IsParallelTo(currentVec))
                        {
                            if (!beforeVec.IsEqualTo(currentVec))
                                continue; // 逆向きの平行の時は選択させない

                            isParallel = true;
                        }
                    }

                    // The first point only starts the outline; no line exists yet.
                    if (!vertex.Any())
                    {
                        vertex.Add(realVertex);
                        continue;
                    }

                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        // Collinear continuation: the last guide line's end and the last vertex
                        // move to the new point instead of adding a vertex, so a straight run
                        // stays one edge.
                        if (isParallel && tempIds.Any())
                        {
                            var parallelLine = trans.GetObject(tempIds.Last(), OpenMode.ForWrite) as AcCoreDb.Line;
                            parallelLine.EndPoint = realVertex;
                            vertex.RemoveAt(vertex.Count - 1);
                            vertex.Add(realVertex);
                        }
                        else
                        {
                            // firstEq records a click that lands on the start point, which closes
                            // the outline.
                            var firstEq = vertex.First().IsEqualTo(realVertex);
                            var isBreak = false;

                            var closing = new Line(vertex.Last(), realVertex);
                            // Tests the new segment against every guide line except the last,
                            // which always touches it at the shared vertex. Lines are checked in
                            // creation order, so the first line is tested before any other.
                            foreach (var obId in tempIds)
                            {
                                if (tempIds.Last() == obId)
                                    continue;

                                var line = trans.GetObject(obId, OpenMode.ForRead) as AcCoreDb.Line;

                                var pointsCollection = new Point3dCollection();
                                line.IntersectWith(closing, Intersect.OnBothOperands, pointsCollection, IntPtr.Zero, IntPtr.Zero);

                                if (pointsCollection.Count > 0)
                                {
                                    // Hitting the first line closes the outline there. The first
                                    // line is trimmed to start at the crossing, vertex[0] moves to
                                    // it, and the new point becomes that crossing.
                                    if (tempIds.First() == obId)
                                    {
                                        line.UpgradeOpen();
                                        line.StartPoint = pointsCollection[0];
                                        closing.EndPoint = line.StartPoint;

                                        vertex.RemoveAt(0);
                                        vertex.Insert(0, line.StartPoint);

                                        realVertex = closing.EndPoint;

                                        firstEq = true;      // 1点目にたどり着いたということだから
                                        break;
                                    }
                                    else
                                    {
                                        isBreak = true;
                                        break; // 他の辺と交差する場合は追加しない
                                    }
                                }
                            }

                            // The segment is kept unless it crossed a middle line; a segment
                            // ending on the start point is kept either way.
                            if (!isBreak || firstEq)
                            {
                                var modelSpace = trans.GetObject(db.CurrentSpaceId, AcCoreDb.OpenMode.ForWrite) as AcCoreDb.BlockTableRecord;
                                tempIds.Add(modelSpace.AppendEntity(closing));
                                trans.AddNewlyCreatedDBObject(closing, true);
                                vertex.Add(realVertex);
                            }
                        }

                        trans.Commit();

                        // Once the last vertex matches the first, the duplicate is dropped,
                        // because the polyline is built closed, and collection ends.
                        if (vertex.Count > 1 && MathUtility.IsEqualPoint3d(vertex.First(), vertex.Last()))
                        {
                            vertex.RemoveAt(vertex.Count - 1);
                            break;
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Snaps ptMouse to the horizontal or vertical through basePoint, whichever is nearer.
        /// Example: base (0,0) and mouse (3,1) give (3,0) at distance 1 against (0,1) at distance
        /// 3. On a tie the horizontal point wins, because only a strictly smaller distance picks
        /// the vertical.
        /// </summary>
        private Point3d ToOrthoPoint(Point3d basePoint, Point3d ptMouse)
        {
            using (var line = new Line(basePoint, basePoint + Vector3d.XAxis))
            {
                // With extend the line acts as infinite, giving the perpendicular foot on the
                // horizontal; the end point is then moved to make the same line vertical.
                var orthoPoint = line.GetClosestPointTo(ptMouse, extend: true);

                line.EndPoint = basePoint + Vector3d.YAxis;
                var orthoPoint2 = line.GetClosestPointTo(ptMouse, extend: true);

                var distance = ptMouse.DistanceTo(orthoPoint);
                if (ptMouse.DistanceTo(orthoPoint2) < distance)
                    return orthoPoint2;

                return orthoPoint;
            }
        }

        /// <summary>
        /// Cancelling either prompt or picking identical corners leaves vertex empty, which
        /// CreateFreeSymbol treats as too few points.
        /// </summary>
        private void SelectRect(GcCoreAs.Document doc, List<Point3d> vertex, List<AcCoreDb.ObjectId> tempIds)
        {
            var db = doc.Database;
            var ed = doc.Editor;

            var ptOption1 = new AcCoreEd.PromptPointOptions("\n1点目を指示:");

            var result = UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, ptOption1);
            if (result.Status != AcCoreEd.PromptStatus.OK)
                return;

            var ptOption2 = new AcCoreEd.PromptCornerOptions("\n対角点を指示:", result.Value);

            var result2 = UsePickOrPromptSelector.GetCornerWithoutObjectSnap(ed, ptOption2);
            if (result2.Status != AcCoreEd.PromptStatus.OK)
                return;

            var point1 = result.Value;
            var point2 = result2.Value;
            if (point1.IsEqualTo(point2))
                return;

            // Corners are sorted into min/max and ordered counter-clockwise from the lower left,
            // with Z forced to 0. Example: picks (5,1) and (2,4) give (2,1),(5,1),(5,4),(2,4).
            var vertex1 = new CoreGeo.Point3d(Math.Min(point1.X, point2.X), Math.Min(point1.Y, point2.Y), 0);
            var vertex2 = new CoreGeo.Point3d(Math.Max(point1.X, point2.X), Math.Min(point1.Y, point2.Y), 0);
            var vertex3 = new CoreGeo.Point3d(Math.Max(point1.X, point2.X), Math.Max(point1.Y, point2.Y), 0);
            var vertex4 = new CoreGeo.Point3d(Math.Min(point1.X, point2.X), Math.Max(point1.Y, point2.Y), 0);

            vertex.Add(vertex1);
            vertex.Add(vertex2);
            vertex.Add(vertex3);
            vertex.Add(vertex4);

            using (Transaction trans = db.TransactionManager.StartTransaction())
            {
                var modelSpace = trans.GetObject(db.CurrentSpaceId, AcCoreDb.OpenMode.ForWrite) as AcCoreDb.BlockTableRecord;

                for (int i = 0; i < vertex.Count; i++)
                {
                    var startPoint = vertex[i];
                    // The modulo wraps the last side back to vertex1, giving four lines for four
                    // vertices.
                    var endPoint = vertex[(i + 1) % vertex.Count];
                    var line = new Line(startPoint, endPoint);
                    tempIds.Add(modelSpace.AppendEntity(line));
                    trans.AddNewlyCreatedDBObject(line, true);
                }
                trans.Commit();
            }
        }

        /// <summary>
        /// Returns ids of attribute definitions appended to the database while the dialog ran. They
        /// are captured by an ObjectAppended handler, not read from the dialog.
        /// </summary>
        private List<AcCoreDb.ObjectId> InsertAttribute(GcCoreAs.Document doc, out PageSymbolXDataIO xdata)
        {
            var attrIds = new List<AcCoreDb.ObjectId>();

            var db = doc.Database;
            var ed = doc.Editor;

            AcCoreDb.ObjectEventHandler callback = (sender, e) =>
            {
                if (e.DBObject is AcCoreDb.AttributeDefinition)
                {
                    // Only ids that are already valid are recorded.
                    if (e.DBObject.ObjectId.IsValid)
                    {
                        attrIds.Add(e.DBObject.ObjectId);
                    }
                }
            };
            // The handler stays attached for the whole dialog session and is removed after the
            // outer transaction ends.
            db.ObjectAppended += callback;

            using (AcCoreDb.Transaction tr = db.TransactionManager.StartTransaction())
            {
                // 属性の作成画面を開く

                var atts = new Dictionary<string, EVNETO.Common.Attribute.AttributeField>();

                var layerNames = DwgInfoUtils.GetLayerNames(tr, db);
                var textStyleNames = DwgInfoUtils.GetTextStyleNames(tr, db);

                // xdata starts as the symbol data stored in the drawing's dictionary and is
                // replaced by the dialog's data only when the user chose to insert attributes.
                xdata = DwgDictionaryUtils.LoadPageSymbolDictionary(db);

                System.Drawing.Point? dialogLocation = null;
                using (var form = new FormCreateSymbol(layerNames, textStyleNames, atts, xdata))
                {
                    using (var trans = db.TransactionManager.StartTransaction())
                    {
                        if (dialogLocation != null)
                        {
                            form.Location = dialogLocation.Value;
                        }

                        // Connection-point editing is turned off in the dialog.
                        form.EnableConnectionPoint = false;
                        form.ShowDialog(doc.Window);

                        if (form.Result == FormCreateSymbol.FormResult.InsertAttribute)
                        {
                            xdata = form.InsertXDatas;

                            // 属性を挿入する
                            CmdCreateSymbol.insertAttributes(trans, doc.Database, ed, form.InsertAtts);
                        }

                        // The inner transaction commits unless the dialog returned None; with None
                        // it is disposed uncommitted and its changes are rolled back.
                        if (form.Result != FormCreateSymbol.FormResult.None)
                        {
                            dialogLocation = form.Location;
                            trans.Commit();
                        }
                    }
                }

                tr.Commit();
            }

            db.ObjectAppended -= callback;

            return attrIds;
        }


        #endregion
    }
}
