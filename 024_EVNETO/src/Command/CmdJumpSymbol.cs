/*
 * Places jump symbols where one wire line crosses others. The user picks an upper wire, then
 * chooses among the lines that truly cross it. At each crossing the upper wire is cut around a
 * circle of the page style's jump radius, and the gap is bridged by an arc registered as a jump
 * segment. OnCommand drives the prompts, SelectUnderLines gathers candidates with HasIntersect,
 * and CreateJumpSegment cuts, draws and links; UpdateReferenceHandle and RefreshReferenceHandle
 * use GetConnectedWires to order a run of parallel pieces end to end and point each inner jump at
 * its neighbours. FlipJumpSymbol swaps an arc's angles so it bulges the other way.
 */
using EVNETO.Command.Helper;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace EVNETO.Command
{
    /// <summary>
    /// Both commands first call Init from the PageCommand base and stop when it fails; the base
    /// also supplies CurrentPageTransaction and _pageInfo used in OnCommand.
    /// </summary>
    class CmdJumpSymbol : Common.Page.PageCommand
    {
        /// <summary>
        /// Shared by both prompts in SelectUnderLines: it matches only Line entities carrying
        /// extended data under the registered application name equal to the Segment class name, so
        /// plain lines without wire data are never offered.
        /// </summary>
        private readonly SelectionFilter SegmentLineFilter = new SelectionFilter(new TypedValue[] {
            new((int)DxfCode.Start, RXObject.GetClass(typeof(Line)).DxfName),
            new((int)DxfCode.ExtendedDataRegAppName, typeof(Segment).Name)
        });
        /// <summary> ジャンプシンボル作成 </summary>
        [CommandMethod("EVNETO", "JumpSymbol", CommandFlags.Modal)]
        public override void OnCommand()
        {
            // コマンドの初期化
            if(Init() == false)
            {
                // Nothing has been prompted or changed yet when initialization fails.
                return;
            }

            // カレントドキュメント、
            Document doc = Application.DocumentManager.MdiActiveDocument;
            // 作図データベース
            Database db = doc.Database;
            // ユーザインターフェース
            Editor ed = doc.Editor;

            // ページノードIDとジャンプシンボルの半径を取得する
            long pageNodeId = base.CurrentPageTransaction.PageNodeId;
            // Each crossing is cut out by a circle of this radius, so the gap left in the upper
            // wire is twice this long; a radius of 2.5 leaves a 5 unit gap.
            var roundR = _pageInfo.StyleType.JumpSymbolRadius;

            #region 上線の選択
            // プロンプト
            PromptEntityOptions optUpperWire = new PromptEntityOptions("\n上側の配線を選択:");
            using (Common.Utility.UCSReseter reset = new(ed))
            {
                // The loop lets the user place jumps on one upper wire after another until Esc.
                // Each pass opens its own transaction, and a continue leaves the using block
                // without Commit, so that pass's work is discarded.
                while (true)
                {
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        PromptEntityResult result = ed.GetEntity(optUpperWire);
                        if (result.Status == PromptStatus.Cancel)
                        {
                            // Escキーがおされた場合はここで中断
                            return;
                        }
                        // Other non-OK statuses, such as a pick on empty space, simply prompt
                        // again.
                        if (result.Status != PromptStatus.OK)
                        {
                            continue;
                        }

                        ObjectId idTop = result.ObjectId;

                        PageObjectFactory factory = new(tr, db, Common.Utility.ProjectUtility.GetPageNodeId(db));
                        // Only picks that the factory resolves to a Segment wire element are
                        // accepted; anything else prompts again without a message.
                        if (factory.GetWireElement(idTop) is not Segment)
                        {
                            continue;

                        }
                        #endregion
                        #region 下側の配線を選択する
                        // Null means the second prompt was not completed and ends the command. An
                        // empty array means no crossing was found, and CreateJumpSegment then
                        // finds no points and changes nothing.
                        ObjectId[] idUnders = SelectUnderLines(doc, idTop);
                        if (idUnders == null)
                        {
                            // ユーザによりキャンセルされた
                            return;
                        }
                        #endregion

                        // 配線の作成
                        CreateJumpSegment(doc, pageNodeId, idTop, idUnders, roundR);

                        // The transactions opened inside SelectUnderLines and CreateJumpSegment
                        // are nested in this one, so their changes become permanent only with this
                        // commit.
                        tr.Commit();
                    }
                }
            }
        }

        #region 下側の配線を選択する
        /// <summary>
        /// Returns the lines the user picks as lower wires, an empty array when nothing crosses the
        /// upper line, or null when the pick is cancelled or fails. Candidates are found in two
        /// stages: a crossing-window selection over the upper line's bounding box, then an exact
        /// intersection test.
        /// </summary>
        private ObjectId[] SelectUnderLines(Document doc, ObjectId idTop)
        {
            Database db = doc.Database;
            Editor ed = doc.Editor;

            List<ObjectId> returnIdUnders = new();

            // Only read from here; the transaction is disposed without Commit.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // カッティングする配線
                Line topLine = tr.GetObject(idTop, OpenMode.ForRead) as Line;

                // 配線の交点を計算するため、上側の配線をExtendsして交差窓を作る
                Extents3d targetExtents = topLine.GeometricExtents;

                #region 交差窓選択
                List<ObjectId> idUnderLines = null;
                // The window catches every wire line whose box overlaps the upper line's box. For
                // a diagonal upper line many of these never actually cross it, hence the
                // HasIntersect test below.
                var selResult = ed.SelectCrossingWindow(targetExtents.MinPoint, targetExtents.MaxPoint, SegmentLineFilter);
                if (selResult.Status == PromptStatus.OK)
                {
                    //交点のあるラインか否か
                    idUnderLines = selResult.Value.GetObjectIds().Where(id => HasIntersect(topLine, id)).ToList();
                    // The upper line lies inside its own window and matches the filter, so it is
                    // removed in case it passed the test.
                    idUnderLines.Remove(topLine.ObjectId);
                }

                // idUnderLines stays null when the window finds nothing and is empty when nothing
                // truly crosses. Both cases return an empty array rather than null, so the caller
                // goes on instead of ending the command.
                if (idUnderLines == null || idUnderLines.Count == 0)
                {
                    ed.WriteMessage("\n交差する配線が見つかりません。");
                    return returnIdUnders.ToArray();
                }
                #endregion

                #region 下側を選択
                // 交差する配線をハイライトして選択する
                List<TypedValue> filterList = new List<TypedValue>();
                // The second prompt keeps the wire-line conditions and adds handle conditions. The
                // entries are ANDed, so only the crossing lines found above can be picked.
                filterList.AddRange(SegmentLineFilter.GetFilter());

                List<TypedValue> targetSegmentMemberFilterList = idUnderLines.Select(id => new TypedValue((int)DxfCode.Handle, id.Handle)).ToList();
                // A single handle needs no grouping. Several handles are wrapped in an OR group so
                // any one of them matches; handles A and B give <OR, A, B, OR> after the line and
                // app-name entries.
                if (targetSegmentMemberFilterList.Count > 1)
                {
                    targetSegmentMemberFilterList.Insert(0, new TypedValue((int)DxfCode.Operator, "<OR"));
                    targetSegmentMemberFilterList.Add(new TypedValue((int)DxfCode.Operator, "OR>"));
                }
                filterList.AddRange(targetSegmentMemberFilterList);

                // The upper line is highlighted only while the user picks lower wires, so they can
                // see which wire will be cut.
                topLine.Highlight();
                var selUnderOptions = new PromptSelectionOptions();
                selUnderOptions.MessageForAdding = "\n下側の配線を選択:";
                selUnderOptions.MessageForRemoval = "\n下側の配線を除外:";
                var selUnderResult = ed.GetSelection(selUnderOptions, new SelectionFilter(filterList.ToArray()));
                topLine.Unhighlight();

                // Any non-OK result, Esc included, returns null, which makes OnCommand end the
                // command.
                if (selUnderResult.Status != PromptStatus.OK)
                {
                    return null;
                }

                return selUnderResult.Value.GetObjectIds();
                #endregion
            }
        }
        #endregion

        #region 配線の作成
        /// <summary>
        /// ジャンプシンボルの作成
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="pageNodeId"></param> 
        /// <param name="idTopLine"></param>
        /// <param name="underLines"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private ObjectId[] CreateJumpSegment(Document doc, long pageNodeId, ObjectId idTopLine, ObjectId[] underLines, double radius)
        {
            //作図DB
            Database db = doc.Database;
            //ユーザーインタフェース
            Editor ed = doc.Editor;
            // Returns the created arc ids, or the given lower-line ids when no usable crossing
            // exists. The first transaction cuts the upper wire and creates arcs and jump
            // segments; the second relinks jumps along the whole parallel run.
            List<ObjectId> circleObjectIds = new();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                //カッティングする配線を読み込み
                Line topLine = tr.GetObject(idTopLine, OpenMode.ForRead) as Line;

                //カッティング配線に交差する配線を全部探して、交点を見つける
                List<Point3d> points = new();
                // Crossings at the upper line's own end points are dropped, because there is no
                // wire beyond them to cut.
                foreach (ObjectId id in underLines)
                {
                    //下線を読み込み
                    Line underLine = tr.GetObject(id, OpenMode.ForRead) as Line;

                    //交点を計算
                    Point3dCollection interPoints = new();
                    topLine.IntersectWith(underLine, Intersect.OnBothOperands, interPoints, IntPtr.Zero, IntPtr.Zero);
                    if (interPoints.Count != 0)
                    {
                        //交点を全部に合併する
                        foreach (Point3d interPoint in interPoints)
                        {
                            if (MathUtility.IsEqualPoint3d(interPoint, topLine.StartPoint) == false &&
                                MathUtility.IsEqualPoint3d(interPoint, topLine.EndPoint) == false)
                            {
                                points.Add(interPoint);
                            }
                        }
                    }
                }

                // With no interior crossing nothing is changed; the transaction is disposed
                // without Commit.
                if (points.Count == 0)
                {
                    return underLines.ToArray();
                }

                //交点を上側配線上のパラメータ順に並べる
                points.Sort(delegate (Point3d a, Point3d b)
                {
                    // Crossings are ordered by parameter along the upper line, from its start
                    // point toward its end point; parameters 7, 2 and 5 are handled as 2, 5, 7.
                    var pPara = topLine.GetParameterAtPoint(a);
                    var enPara = topLine.GetParameterAtPoint(b);
                    var paraDiff = pPara - enPara;
                    if (paraDiff < 0)
                    {
                        return -1;
                    }
                    else if (paraDiff > 0)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                });

                // The upper line is loaded as a Segment so its wire number symbol, points and
                // layer can be carried over to the pieces cut from it.
                var wire = new Segment(idTopLine, pageNodeId);
                wire.AppLoad(tr, db);

                var wireNoSymbol = wire.GetWireNoSymbol(tr, db);

                #region 配線を切る
                // Once any arc exists, segments holds one more entry than arcObjectIds, and the
                // linking loop below relies on this.
                List<ObjectId> arcObjectIds = new();
                List<Segment> segments = new();

                foreach (var point in points)
                {
                    //Create Temp Cirle
                    Circle tmpCircle = new();
                    tmpCircle.Normal = Vector3d.ZAxis;
                    tmpCircle.Center = point;
                    tmpCircle.Radius = radius;

                    //To Get the Start Point and End Point of the Jump Line
                    Point3dCollection interPointWithCircle = new();
                    // The two points where the circle meets the upper line are where the jump
                    // starts and ends.
                    tmpCircle.IntersectWith(topLine, Intersect.OnBothOperands, interPointWithCircle, IntPtr.Zero, IntPtr.Zero);
                    // A crossing closer than the radius to an end of the upper line meets the line
                    // fewer than twice, so no jump is made there; with radius 2, a crossing 1 unit
                    // from the start point is skipped.
                    if (interPointWithCircle.Count == 2)
                    {
                        var sPoint = interPointWithCircle[0];
                        var ePoint = interPointWithCircle[1];

                        //make sure the sPoint before ePoint along with the Topline
                        if (topLine.GetParameterAtPoint(sPoint) > topLine.GetParameterAtPoint(ePoint))
                        {
                            // Swaps the points so that sPoint has the smaller parameter and lies
                            // nearer the line's start.
                            sPoint = interPointWithCircle[1];
                            ePoint = interPointWithCircle[0];
                        }

                        Point3d fromPoint = wire.GetFromPoint();
                        Point3d toPoint = wire.GetToPoint();

                        // The existing wire keeps the part after the gap, from ePoint to its old
                        // end. A new segment takes the part from the wire's old start up to
                        // sPoint, which leaves the gap between sPoint and ePoint for the arc.
                        wire.SetPoints(tr, db, ePoint, toPoint);
                        // 分割線を作成する
                        Segment newSegment = Segment.CreateSegment(tr, db, ed.CurrentUserCoordinateSystem, fromPoint, sPoint, wire.PageNodeId);

                        // The new piece inherits the wire number symbol and layer of the wire it
                        // was cut from before it is saved.
                        newSegment.SetWireNoSymbol(tr, db, wireNoSymbol);
                        newSegment.Layer = wire.Layer;
                        newSegment.AppSave(tr, db);

                        // Moving the shortened wire to the end keeps the list as new pieces
                        // followed by the remainder; after two cuts it reads [first piece, second
                        // piece, wire].
                        segments.Remove(wire);
                        segments.Add(newSegment);
                        segments.Add(wire);

                        //Prepare Jump Line
                        Arc tmpArc = new();
                        tmpArc.Center = tmpCircle.Center;
                        tmpArc.Normal = tmpCircle.Normal;
                        tmpArc.Radius = tmpCircle.Radius;
                        // On a circle the parameter is the angle, so these become the arc's
                        // angles. An arc runs counterclockwise from start to end, which chooses
                        // one of the two half circles.
                        tmpArc.StartAngle = tmpCircle.GetParameterAtPoint(sPoint);
                        tmpArc.EndAngle = tmpCircle.GetParameterAtPoint(ePoint);
                        tmpArc.LayerId = topLine.LayerId;
                        tmpArc.Color = topLine.Color;
                        // The arc takes the wire number symbol's color when one exists and
                        // otherwise the upper line's color.
                        if (wireNoSymbol != null)
                        {
                            tmpArc.Color = wireNoSymbol.CadWireColor;
                        }

                        var ucsUpward = new Vector3d(0, -1, 0);
                        // diffAngle is the counterclockwise angle about Z from straight down to
                        // the line's direction, in 0 to 2π; for values above 0 up to π, with a
                        // small tolerance at π, the angles are swapped. Take a line running +X
                        // through a circle centered at the origin: sPoint (-r,0) is at angle π and
                        // ePoint (r,0) at 0. diffAngle is π/2, so the arc becomes 0 to π and
                        // bulges toward +Y instead of -Y.
                        var diffAngle = ucsUpward.GetAngleTo(ePoint - sPoint, Vector3d.ZAxis);
                        if (diffAngle > 0)
                        {
                            if (MathUtility.IsEqualReal(diffAngle, System.Math.PI, 0.0001) || diffAngle < System.Math.PI)
                            {
                                tmpArc.StartAngle = tmpCircle.GetParameterAtPoint(ePoint);
                                tmpArc.EndAngle = tmpCircle.GetParameterAtPoint(sPoint);
                            }
                        }

                        // The arc goes into the block table record that owns the upper line, so it
                        // lands in the same space.
                        BlockTableRecord btr = tr.GetObject(topLine.OwnerId, OpenMode.ForWrite) as BlockTableRecord;
                        ObjectId newArcId = btr.AppendEntity(tmpArc);
                        tr.AddNewlyCreatedDBObject(tmpArc, true);

                        arcObjectIds.Add(newArcId);

                        tmpCircle.Dispose();
                    }
                }
                #endregion

                // 新しく作成した円弧をジャンプ線として登録する
                for (int i = 0; i < arcObjectIds.Count; i++)
                { 
                    // Arc i bridges the gap between pieces i and i+1; with pieces [p0, p1, wire],
                    // arc 0 links p0 to p1 and arc 1 links p1 to wire.
                    ObjectId id = arcObjectIds[i];
                    circleObjectIds.Add(id);

                    Segment beforeSegment = segments[i];
                    Segment afterSegment = segments[i + 1];

                    // 前後の配線をセット
                    Segment jump = Segment.CreateJumpSegment(id, beforeSegment, afterSegment);
                    // Loading and saving writes the jump's from and to references into the arc's
                    // data.
                    jump.AppLoad(tr, db);
                    jump.AppSave(tr, db);
                }
                // Commits the cuts and arcs before the relinking below reads the pieces back.
                tr.Commit();
            }

            // 前後関係更新
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Reloads the upper wire, now the remainder after the last cut, and relinks every
                // jump segment found in the parallel run around it.
                var topSegment = new Segment(idTopLine, pageNodeId);
                topSegment.AppLoad(tr, db);

                var wireCreator = new EditorWireCreator(tr, db, ed, pageNodeId, DwgInfoUtils.GetLockLayersFilterString(doc.Database));
                UpdateReferenceHandle(tr, db, new List<Segment>() { topSegment }, wireCreator);
                tr.Commit();
            }

            return circleObjectIds.ToArray();
        }
        #endregion

        ///<summary>
        /// 前後関係更新
        /// </summary>
        public static void UpdateReferenceHandle(Transaction tr, Database db, IEnumerable<Segment> segments, EditorWireCreator wireCreator)
        {
            // Distinct keeps a segment passed more than once from being processed again.
            foreach(var segment in segments.Distinct())
            {
                var connectedWires = GetConnectedWires(segment,  wireCreator);
                // A jump needs a neighbour on each side, so runs shorter than three are skipped
                // and only inner positions are visited; in [A, J, B] only J at index 1 is linked
                // to A and B.
                if (connectedWires.Count >= 3)
                {
                    for (int i = 1; i < connectedWires.Count - 1; i++)
                    {
                        var wire = connectedWires[i];
                        if (wire.IsJumpSegment) 
                        {
                            wire.SetFromSegment(connectedWires[i - 1]);
                            wire.SetToSegment(connectedWires[i + 1]);
                            wire.AppSave(tr, db);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ジャンプシンボルの前後関係更新
        /// </summary>
        public static void RefreshReferenceHandle(long pageNodeId ,Document doc)
        {
            // Rebuilds the from and to references of every jump segment on the page from the
            // current geometry, all in one transaction.
            Database db = doc.Database;
            Editor ed = doc.Editor;

            using(Transaction tr = db.TransactionManager.StartTransaction())
            {
                #region ジャンプシンボルを探す
                List<Segment> refreshElements = new();

                // 全図面図形を検索して対象図形を取得
                foreach (var entity in DwgInfoUtils.IterateModelSpace(tr, db, true))
                {
                    // Only lines and arcs can be wire segments here, and entities that do not load
                    // as a live jump segment are skipped.
                    if (entity is Line or Arc)
                    {
                        var segment = new Segment(entity.ObjectId, pageNodeId);
                        if (segment.AppLoad(tr, db) && !segment.IsDeleted && segment.IsJumpSegment)
                        {
                            refreshElements.Add(segment);
                        }
                    }
                }
                #endregion

                var wireCreator = new EditorWireCreator(tr, db, ed, pageNodeId, DwgInfoUtils.GetLockLayersFilterString(db));

                // 接続している配線ごとにまとめて処理する
                List<List<Segment>> segments = new List<List<Segment>>();
                foreach (var element in refreshElements)
                {
                    // A jump already contained in an earlier run is skipped, so a run holding
                    // several jumps is collected only once.
                    if (segments.SelectMany(x => x).Contains(element))
                    {
                        continue;
                    }

                    var connectedWires = GetConnectedWires(element, wireCreator);
                    segments.Add(connectedWires);
                }


                foreach (var connectedWires in segments)
                {
                    // Same relinking as UpdateReferenceHandle: each inner jump gets the pieces on
                    // either side of it.
                    if (connectedWires.Count >= 3)
                    {
                        for (int i = 1; i < connectedWires.Count - 1; i++)
                        {
                            var wire = connectedWires[i];
                            if (wire.IsJumpSegment)
                            {
                                wire.SetFromSegment(connectedWires[i - 1]);
                                wire.SetToSegment(connectedWires[i + 1]);
                                wire.AppSave(tr, db);
                            }
                        }
                    }
                }
                tr.Commit();
            }


            
        }

        /// <summary>
        /// 交点のあるラインであるか
        /// </summary>
        /// <param name="topLine"></param>
        /// <param name="idUnder"></param>
        /// <returns></returns>
        private bool HasIntersect(Line topLine, ObjectId idUnder)
        {
            // A null line or an invalid id counts as no crossing.
            if(topLine == null || !idUnder.IsValid)
            {
                return false;
            }

            int hasIntersectCount = 0;
            // The candidate is read in its own short transaction from the candidate's database and
            // disposed without Commit.
            using(Transaction tr = idUnder.Database.TransactionManager.StartTransaction())
            {
                Line underLine = tr.GetObject(idUnder,OpenMode.ForRead) as Line;
                if(underLine == null)
                {
                    // Entities that are not Line objects count as no crossing.
                    return false;
                }

                Point3dCollection interPoints = new();
                topLine.IntersectWith(underLine,Intersect.OnBothOperands,interPoints,IntPtr.Zero,IntPtr.Zero);

                // A point at an end of either line is a touch, not a crossing, as with a wire that
                // ends on the upper line; at least one interior point must remain for the result
                // to be true.
                foreach(Point3d interPoint in interPoints)
                {
                    // 配線自体と始点・終点は交点としない
                    if (MathUtility.IsEqualPoint3d(interPoint, topLine.StartPoint) == false &&
                        MathUtility.IsEqualPoint3d(interPoint, topLine.EndPoint) == false &&
                        MathUtility.IsEqualPoint3d(interPoint, underLine.StartPoint) == false &&
                        MathUtility.IsEqualPoint3d(interPoint, underLine.EndPoint) == false)
                    {
                        hasIntersectCount++;
                    }
                }
            }
            return hasIntersectCount > 0;
        }

        /// <summary>
        /// 指定した配線に接続している平行な配線を端から順に並べて返す
        /// </summary>
        /// <param name="seg"></param>
        /// <param name="wireCreator"></param>
        /// <returns></returns>
        public static List<Segment> GetConnectedWires(Segment seg, EditorWireCreator wireCreator)
        {
            // The pool is every Segment the wire creator returns for seg's wire, minus seg itself.
            // Pieces are removed as they are taken, so the two walks below never reuse one.
            var wires = wireCreator.GetWire(seg).OfType<Segment>().ToList();
            wires.Remove(seg);

            System.Action<List<Segment>, Point3d> getConnectedWires = delegate (List<Segment> connWires, Point3d startPt)
            {
                // Walks from startPt one piece at a time. It stops when no piece or more than one
                // piece touches the point, meaning an open end or a branch, or when the single
                // touching piece is not parallel to seg; otherwise it takes the piece and
                // continues from its far end.
                while (true)
                {
                    var nextWires = wires.Where(s => MathUtility.IsEqualPoint3d(s.GetFromPoint(), startPt) || MathUtility.IsEqualPoint3d(s.GetToPoint(), startPt));

                    if (nextWires.Count() != 1)
                    {
                        break;
                    }

                    var nextWire = nextWires.First();
                    if (!nextWire.IsParalle(seg))
                    {
                        break;
                    }

                    connWires.Add(nextWire);
                    wires.Remove(nextWire);

                    // The far end is the piece's To point when its From point touched, and its
                    // From point otherwise.
                    startPt = MathUtility.IsEqualPoint3d(nextWire.GetFromPoint(), startPt) ? nextWire.GetToPoint() : nextWire.GetFromPoint();
                }

            };

            // FromSide
            List<Segment> beforeWires = new List<Segment>();
            var startPt = seg.GetFromPoint();
            getConnectedWires(beforeWires, startPt);

            // ToSide
            List<Segment> afterWires = new List<Segment>();
            startPt = seg.GetToPoint();
            getConnectedWires(afterWires, startPt);

            // 結果取得
            beforeWires.Reverse();
            beforeWires.Add(seg);
            beforeWires.AddRange(afterWires);

            return beforeWires;
        }

        /// <summary>
        /// ジャンプシンボルの向きを反転する
        /// </summary>
        [CommandMethod("EVNETO", "FlipJumpSymbol", CommandFlags.Modal)]
        public void FlipJumpSymbol()
        {
            // コマンドの初期化
            if (Init() == false)
            {
                return;
            }

            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;

            // 単数選択のプロンプトセット
            PromptSelectionOptions opt = new PromptSelectionOptions();
            // Each pass lets the user pick one arc carrying Segment data. The loop repeats until
            // Esc, and other non-OK results just prompt again.
            opt.SingleOnly = true;
            opt.MessageForAdding = "\nジャンプシンボルを選択:";

            // 単数選択のフィルタセット
            SelectionFilter filter = new SelectionFilter(new TypedValue[] {
                new TypedValue((int)DxfCode.Start, RXObject.GetClass(typeof(Arc)).DxfName),
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(Segment).Name)
            });

            // 対象図形をユーザーに選択させます。
            while (true)
            {

                // 図形単数選択
                PromptSelectionResult selResult = ed.GetSelection(opt, filter);

                // キャンセルされたらやめる
                if (selResult.Status == PromptStatus.Cancel)
                {
                    // 選択中断
                    break;
                }
                else if (selResult.Status == PromptStatus.OK)
                {
                    // 選択された円弧の開始角度と終了角度を入れ替える
                    if (selResult.Value.GetObjectIds() is { Length: > 0 } && selResult.Value.GetObjectIds().FirstOrDefault() is { } id)
                    {
                        // Swapping the angles makes the arc cover the other half of its circle
                        // while keeping the same end points; an arc from 0 to π, above its chord,
                        // becomes π to 0, below it.
                        using (Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            if (tr.GetObject(id, OpenMode.ForWrite) is Arc arc)
                            {
                                var tmp = arc.StartAngle;
                                arc.StartAngle = arc.EndAngle;
                                arc.EndAngle = tmp;
                            }

                            // Commits even when the id did not open as an Arc, in which case
                            // nothing was changed.
                            tr.Commit();
                        }
                    }
                }
            }
        }
    }
}
