/*
 * Implements the TwistSymbol command, which cuts a wiring line around a picked point and bridges
 * the gap with a V-shaped polyline. The user first picks a Line that carries Segment xdata. A
 * circle whose diameter is the style's twist width is centred on that pick, and its two crossings
 * with the line become the cut points. A live PointMonitor preview then lets the user place the
 * V's apex along the perpendicular bisector of the cut. One transaction appends the polyline and
 * moves the original segment to start at the second cut. In the same transaction it creates a jump
 * segment from the old start to the first cut, with the same wire number symbol and layer, and
 * links both segments and the polyline through a jump-segment record.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.Runtime;
using Document = Itjp.Ijcad.ApplicationServices.Document;

using EVNETO.PageObject;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Interaction;
using EVNETO.ProjectObject;
using Color = Itjp.Ijcad.Colors.Color;

namespace EVNETO.Command
{
    /// <summary>
    /// Reads _pageInfo and CurrentPageTransaction, so these are used only after Init has returned
    /// true.
    /// </summary>
    class CmdTwist : PageCommand
    {
        [CommandMethod("EVNETO", "TwistSymbol", CommandFlags.NoPaperSpace)]
        public override void OnCommand()
        {
            if (Init() == false) {
                return;
            }

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            long pageId = CurrentPageTransaction.PageNodeId;
            double twistWidth = _pageInfo.StyleType.TwistSymbolWidth;
            // Clamps the width so the circle radius stays positive, e.g. a width of 0 becomes 0.1,
            // giving a radius of 0.05.
            twistWidth = Math.Max(twistWidth, 0.1);

            // 対象の配線を取得する
            PromptEntityOptions opt = new PromptEntityOptions("\n対象の配線を選択:");

            ObjectId segmId = ObjectId.Null;
            Point3d pt;
            using (new EVNETO.Common.Utility.UCSReseter(ed))
            {
                // Repeats the prompt until a Line with Segment xdata is picked; Cancel ends the
                // command, and any other status or an unsuitable entity asks again.
                while (true)
                {
                    var res = ed.GetEntity(opt);

                    if (res.Status == PromptStatus.Cancel) {
                        return;
                    }

                    if (res.Status == PromptStatus.OK)
                    {
                        segmId = res.ObjectId;
                        pt = res.PickedPoint;
                        if (DwgInfoUtils.IsObjectClass(segmId, typeof(Line)))
                        {
                            using (var tran = db.TransactionManager.StartTransaction())
                            {
                                var line = tran.GetObject(segmId, OpenMode.ForRead) as Line;
                                if (line == null) {
                                    continue;
                                }

                                // Xdata registered under the Segment type name is what marks a
                                // Line as a wiring segment; plain lines are rejected and the
                                // prompt repeats.
                                var app = line.GetXDataForApplication(typeof(PageObject.Segment).Name);
                                if (app == null) {
                                    continue;
                                }

                                // Leaves the loop with segmId and pt set; the transaction only
                                // read data, so it ends without Commit.
                                break;
                            }
                        }
                    }
                }
            }

            // 対象を切断した２つの配線になるようツイスト処理をおこなう
            {
                var crosses = new List<Point3d>();

                ObjectId spaceId = ObjectId.Null;
                ObjectId layerId = ObjectId.Null;
                Color color = Color.FromColorIndex(ColorMethod.ByLayer, 256);

                PageObject.Segment pageSegmNew = null;
                PageObject.WireNoSymbol wireNoSym = null;
                using (var tran = db.TransactionManager.StartTransaction())
                {
                    var line = tran.GetObject(segmId, OpenMode.ForRead) as Line;
                    spaceId = line.BlockId;
                    layerId = line.LayerId;
                    color = line.Color;

                    // Projects the pick onto the segment itself, without extension, so the
                    // circle's centre lies on the line.
                    pt = line.GetClosestPointTo(pt, extend: false);

                    var crossPoints = new Point3dCollection();
                    // The circle's crossings lie half the width on each side of pt, e.g. pt (10,0)
                    // on a line (0,0)-(20,0) with width 2 gives (9,0) and (11,0); near a line end
                    // only one crossing may fall on both operands.
                    using (var circle = new Circle(pt, Vector3d.ZAxis, twistWidth * 0.5)) {
                        line.IntersectWith(circle, Intersect.OnBothOperands, crossPoints, IntPtr.Zero, IntPtr.Zero);
                    }
                    foreach (Point3d item in crossPoints) {
                        crosses.Add(item);
                    }

                    if (2 == crosses.Count)
                    {
                        // 始端から終端の順に並び替える
                        crosses.Sort((Point3d a, Point3d b) => {
                            // Compares by curve parameter, not by coordinates, so the order
                            // follows the line's start-to-end direction whatever its orientation.
                            double pa = line.GetParameterAtPoint(a);
                            double pb = line.GetParameterAtPoint(b);
                            double d = pa - pb;
                            if (d < 0) {
                                return -1;
                            }
                            if (d > 0) {
                                return 1;
                            }
                            return 0;
                        });

                        ///////////////////////////////////////////////////////////////////////////////////
                        // ツイスト線を新規に挿入する

                        // ページ配線を取得して、配線番号シンボルを取得しておく
                        pageSegmNew = new Segment(segmId, pageId);
                        // The Segment is built and loaded here, before any geometry changes, so
                        // its wire number symbol can be captured for the jump segment made later.
                        pageSegmNew.AppLoad(tran, db);

                        wireNoSym = pageSegmNew.GetWireNoSymbol(tran, db);
                    }
                }

                // Fewer or more than two crossings means the twist does not fit on the line, so
                // the command ends with nothing changed.
                if (2 != crosses.Count) {
                    return;
                }

                // ツイストで動いて足りなくなった部分を挿入する
                var newPt1 = crosses[0];
                var newPt2 = crosses[1];
                // Midpoint of the cut, e.g. (9,0) and (11,0) give (10,0).
                var ptMid = newPt1 + (newPt2 - newPt1) * 0.5;
                // Temporary line used only for projection; after the 90° turn about ptMid it
                // becomes the perpendicular bisector, e.g. (10,-1)-(10,1).
                var ortho = new Line(newPt1, newPt2);
                // ptMidに回転中心がある +90度回転の回転行列を作成する
                Matrix3d xform = Matrix3d.Rotation(Math.PI * 0.5, Vector3d.ZAxis, ptMid);
                ortho.TransformBy(xform);   // 回転を適用する

                // プレビュー線をつけてリアルタイムに直交線と配線を表示する
                var symPoints = new Point3dCollection();
                // Projects the cursor onto the bisector extended without limit, so the apex slides
                // along it; when the projection equals ptMid, symPoints stays empty and nothing is
                // drawn.
                PointMonitorEventHandler handler = (object senser, PointMonitorEventArgs e) => {
                    var pos = ortho.GetClosestPointTo(e.Context.ComputedPoint, extend: true);

                    symPoints.Clear();
                    if (false == ptMid.IsEqualPoint3d(pos))
                    {
                        symPoints.Add(newPt1);
                        symPoints.Add(pos);
                        symPoints.Add(newPt2);

                        e.Context.DrawContext.SubEntityTraits.Color = (short)color.ColorIndex;
                        e.Context.DrawContext.Geometry.Polyline(symPoints, Vector3d.ZAxis, IntPtr.Zero);
                    }
                };
                // The handler is attached only for the point prompt below and detached right after
                // it.
                ed.PointMonitor += handler;
                PromptPointResult ppr = null;
                using (new EVNETO.Common.Utility.UCSReseter(ed))
                {
                    // Asks again while an OK point projects onto ptMid, because symPoints is then
                    // empty and no V could be built.
                    do {
                        ppr = UsePickOrPromptSelector.GetPointWithoutObjectSnap(ed, new PromptPointOptions("\n位置を指定:"));
                    } while (ppr.Status == PromptStatus.OK && symPoints.Count == 0);
                }
                // symPoints keeps the points from the last monitor call, and these, not ppr.Value,
                // become the polyline's vertices.
                ed.PointMonitor -= handler;
                ortho.Dispose();

                if (ppr.Status == PromptStatus.Cancel) {
                    return;
                }
                // Any result other than OK, not only Cancel, ends without changes.
                if (ppr.Status != PromptStatus.OK) {
                    return;
                }

                using (var tran = db.TransactionManager.StartTransaction())
                {
                    // The polyline goes into the same block table record that owns the picked
                    // line.
                    var space = tran.GetObject(spaceId, OpenMode.ForWrite) as BlockTableRecord;

                    ObjectId insertId = ObjectId.Null;
                    var pts = symPoints;
                    var polyline = new Polyline();
                    // Vertices are added in the order cut1, apex, cut2, with Z dropped; StartPoint
                    // is therefore the first cut and EndPoint the second.
                    for (int i = 0; i < pts.Count; i++)
                    {
                        var tmpPt = pts[i];
                        polyline.AddVertexAt(i, new Point2d(tmpPt.X, tmpPt.Y), bulge: 0, startWidth: 0, endWidth: 0);
                    }
                    polyline.LayerId = layerId;
                    polyline.Color = color;
                    insertId = space.AppendEntity(polyline);
                    tran.AddNewlyCreatedDBObject(polyline, add: true);

                    // 現在のページ用線データの座標を更新する
                    var oldFromPos = pageSegmNew.GetFromPoint();
                    var oldToPos = pageSegmNew.GetToPoint();

                    // The original segment keeps its old end and now starts at the second cut,
                    // e.g. (11,0)-(20,0).
                    pageSegmNew.SetPoints(tran, db, polyline.EndPoint, oldToPos);

                    ////////////////////////////////////////////////////////////////////////////////
                    // パーツ間飛ばし線を作成する
                    var jumpSegm = Segment.CreateSegment(tran, db, ed.CurrentUserCoordinateSystem, oldFromPos, polyline.StartPoint, pageSegmNew.PageNodeId);
                    jumpSegm.SetWireNoSymbol(tran, db, wireNoSym);
                    jumpSegm.Layer = pageSegmNew.Layer;
                    jumpSegm.AppSave(tran, db);

                    // 飛ばし線図面の線リンク共通属性を作成
                    var jumpSegmXRef = Segment.CreateJumpSegment(insertId, jumpSegm, pageSegmNew);
                    jumpSegmXRef.AppLoad(tran, db);
                    jumpSegmXRef.AppSave(tran, db);

                    // This single Commit covers the polyline, the moved segment and both new
                    // records; if an exception is thrown earlier, none of them is kept.
                    tran.Commit();
                }
            }
        }
    }
}
