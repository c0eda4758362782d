/*
 * Draws a sample report form into a drawing: the data classes carry form and output settings, and
 * ReportFormTool.CreateForm turns a ReportFormInfo into a record row of plain texts, a sample
 * output row of attribute definitions, vertical separator lines and rectangular frames, all
 * starting at the origin. Each row object queues geometry through Add and writes it only when
 * Create runs inside the caller's transaction. SetFormSymbol sends every new id into one of two
 * lists, chosen by the row's constructor flag. Ids in the clone list are also saved as
 * ReportCloneSymbol. The tool then copies both lists and the combined frame extents.
 * ReportFormRectInner works separately, selecting marked polylines through an Editor and splitting
 * lines that cross them.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.Attribute;
using EVNETO.Common.Utility;
using EVNETO.PageObject;
using EVNETO.ProjectObject;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EVNETO.PageObject
{
    /// <summary>
    /// IJ帳票情報
    /// </summary>
    public class ReportFormInfo
    {
        /// <summary>
        /// 名称欄カテゴリ
        /// </summary>
        public SheetAttribute.Category CategoryType;
        /// <summary>
        /// リストの並び方向
        /// </summary>
        public SheetAttribute.Direction Direction;

        /// <summary>
        /// 属性リスト
        /// </summary>
        public List<ReportAttribute> AryAttr = new List<ReportAttribute>();

        /// <summary>
        /// 属性一覧
        /// </summary>
        public Dictionary<string, AttributeField> AttInfo = new Dictionary<string, AttributeField>();
    }

    /// <summary>
    /// IJ帳票属性情報
    /// </summary>
    public class ReportAttribute : AttributeField
    {
        /// <summary>
        /// 列幅
        /// </summary>
        public double ColumnWidth = 10;
    }

    /// <summary>
    /// 出力情報
    /// </summary>
    public class OutputInfo
    {
        /// <summary>
        /// 情報タイプ
        /// </summary>
        public SheetAttribute.Category TypeCategory;

        /// <summary>
        /// 出力タイプ
        /// </summary>
        public SheetAttribute.Output TypeOutput;

        /// <summary>
        /// 格納場所属性
        /// </summary>
        public List<string> Locations = new List<string>();

        /// <summary>
        /// 帳票タグ属性
        /// </summary>
        public List<string> Tags = new List<string>();

        /// <summary>
        /// IJ帳票ファイルパス
        /// </summary>
        public string FormPath = "";

        /// <summary>
        /// 出力先パス
        /// </summary>
        public string OutputPath = "";

        /// <summary>
        /// 表分割の設定情報
        /// </summary>
        public TableDivideSettingInfo TableDivideSetting;

        /// <summary>
        /// オプション帳票に含めるかどうか  
        /// </summary>
        public bool IncludeOptions = false;
    }

    /// <summary>
    /// Every flag starts false, every count starts at -1 and the start letter starts empty until a
    /// caller sets them.
    /// </summary>
    public class TableDivideSettingInfo
    {
        /// <summary>
        /// 表を分割するかどうか
        /// </summary>
        public bool DivideTable = false;

        /// <summary>
        /// 指定した行数で分割
        /// </summary>
        public bool RowNumFix = false;

        /// <summary>
        /// 指定した行数
        /// </summary>
        public int FixedRowCount = -1;

        /// <summary>
        /// ページごとの表数
        /// </summary>
        public int NumLimTableInPage = -1;

        /// <summary>
        /// 指定した行数が合った場合、同じページで次の表を作成するか、新しいページを追加し作成するか。
        /// </summary>
        public bool DivideToSame = false;

        /// <summary>
        /// ページごとの表数で切る
        /// </summary>
        public bool LimTableInPage = false;

        /// <summary>
        /// ページ名
        /// </summary>
        public bool PageNameSeq = false;

        /// <summary>
        /// 「ページ名（数値）」
        /// </summary>
        public bool NumberSeq = false;

        /// <summary>
        /// 開始数
        /// </summary>
        public int StartNum = -1;

        /// <summary>
        /// ページの桁数
        /// </summary>
        public int NumDigit = -1;

        /// <summary>
        /// ページ名のアルファベット開始数
        /// </summary>
        public string StartAlphabet = "";
    }

    /// <summary>
    /// Base for one group of form entities; the constructor flag fixes, for the object's lifetime,
    /// whether created ids are marked as clone symbols or only collected as title ids.
    /// </summary>
    public abstract class ReportFormRow
    {
        protected ReportFormRow(bool isSymbol)
        {
            _isFormSymbol = isSymbol;
        }
        /// <summary>
        /// Ids that SetFormSymbol has saved as ReportCloneSymbol; ReportFormTool copies this list
        /// after Create.
        /// </summary>
        public List<ObjectId> AryCloneId = new List<ObjectId>();
        /// <summary>
        /// Ids collected without any clone data written to them.
        /// </summary>
        public List<ObjectId> AryTitleId = new List<ObjectId>();

        protected bool _isFormSymbol;

        /// <summary>
        /// Wraps one id in a list so both overloads share the same routing.
        /// </summary>
        protected void SetFormSymbol(Transaction tr, Database db, ObjectId id)
        {
            List<ObjectId> list = new List<ObjectId>();
            list.Add(id);
            SetFormSymbol(tr, db, list);
        }

        protected void SetFormSymbol(Transaction tr, Database db, List<ObjectId> ids)
        {
            // With the flag set, each id is first saved through ReportCloneSymbol.AppSave and then
            // appended to AryCloneId; otherwise ids only go into AryTitleId. An empty list changes
            // neither.
            if (_isFormSymbol == true)
            {
                foreach(var id in ids)
                {
                    // 帳票に必要なのはフィールド参照以下なので全属性も作らない
                    new ReportCloneSymbol(id).AppSave(tr,db);
                }
                AryCloneId.AddRange(ids);
            }
            else
            {
                AryTitleId.AddRange(ids);
            }
        }

        /// <summary>
        /// Implementations must add their entities in the given transaction and pass the ids
        /// through SetFormSymbol so the owner can collect them afterwards.
        /// </summary>
        public abstract void Create(Transaction tr ,Database db);
    }

    /// <summary>
    /// One row of attribute definitions with an optional frame; the public constructor makes its
    /// entities clone symbols.
    /// </summary>
    public class ReportFormAttrLine : ReportFormRow
    {
        /// <summary>
        /// Frame of the row; because Extents3d is a value type, callers grow it by calling Set and
        /// AddPoint on this field directly, and leaving it at its default value means no frame is
        /// drawn.
        /// </summary>
        public Extents3d rect;

        public ReportFormAttrLine() : base(true)
        {
        }

        // 派生クラスも同様に記号化する場合
        protected ReportFormAttrLine(bool isSymbol) : base(isSymbol)
        {
        }
        
        /// <summary>
        /// Entries queued by Add; nothing reaches the drawing until Create.
        /// </summary>
        protected List<AttributeField> aryAttr = new List<AttributeField>();
        
        public virtual void Add(Point3d pt, string tag, string text)
        {
            aryAttr.Add(new AttributeField()
            {
                IsDisplay = true,
                IsInsert = true,
                Tag = tag,
                TextString = text,
                Position = pt,
                Justify = AttachmentPoint.BaseAlign
            });
        }

        public override void Create(Transaction tr, Database db)
        {
            AttributeFactory factory = new AttributeFactory();
            Action<EVNETO.Common.Attribute.AttributeField> afterCreate = (EVNETO.Common.Attribute.AttributeField att) =>
            {

            };
            // The factory builds definitions for every queued entry, and the empty callback does
            // no extra work per entry; the new ids are read back from factory.ObjectIds.
            factory.CreateAttributes(tr, db, aryAttr, afterCreate, false);
            double maxHeight = DwgInfoUtils.GetStringStyleMaxHeight(db);

            // 記号化+CloneSymbol
            double scale = db.Dimscale == 0 ? 1 : db.Dimscale;
            // A Dimscale of 0 counts as 1, and only scales above 1 shrink the height: a style
            // height of 5 with Dimscale 2 gives 2.5, while Dimscale 0.5 keeps 5.
            if(scale > 1)
            {
                maxHeight = maxHeight / scale;
            }
            // Ids that are not attribute definitions keep their height but are still routed by
            // SetFormSymbol below.
            foreach (var id in factory.ObjectIds)
            {
                var attriDef = tr.GetObject(id, OpenMode.ForWrite) as AttributeDefinition;
                if (attriDef != null)
                {
                    attriDef.Height = maxHeight;
                }
            }
           
            SetFormSymbol(tr, db, factory.ObjectIds);

            // The frame is created last, so its id follows the attribute ids in the list.
            CreateRect(tr, db);
        }

        protected void CreateRect(Transaction tr, Database db)
        {
            // An untouched rect means the row has no frame.
            if (rect == default(Extents3d))
            {
                return;
            }

            using (Polyline poly = new Polyline())
            {
                // Each vertex is inserted at index 0, so the stored order ends up reversed:
                // (min.X, max.Y), max, (max.X, min.Y), min. Closing the polyline still yields the
                // same rectangle.
                poly.AddVertexAt(0, new Point2d(rect.MinPoint.X, rect.MinPoint.Y), 0, 0, 0);
                poly.AddVertexAt(0, new Point2d(rect.MaxPoint.X, rect.MinPoint.Y), 0, 0, 0);
                poly.AddVertexAt(0, new Point2d(rect.MaxPoint.X, rect.MaxPoint.Y), 0, 0, 0);
                poly.AddVertexAt(0, new Point2d(rect.MinPoint.X, rect.MaxPoint.Y), 0, 0, 0);
                poly.Closed = true;
                var id = DwgInfoUtils.AddDatabaseEntity(tr, db, poly);
                SetFormSymbol(tr, db, id);
            }
        }
    }

    /// <summary>
    /// Reuses Add and rect from the attribute row but writes plain texts, and passes false so texts
    /// and frame land in AryTitleId without clone data.
    /// </summary>
    public class ReportFormText : ReportFormAttrLine
    {
        public ReportFormText() : base(false)
        {
        }
        public override void Create(Transaction tr, Database db)
        {
            // Same height rule as the attribute row: Dimscale 0 counts as 1 and only scales above
            // 1 divide.
            double maxHeight = DwgInfoUtils.GetStringStyleMaxHeight(db);

            // 記号化+CloneSymbol
            double scale = db.Dimscale == 0 ? 1 : db.Dimscale;
            if(scale > 1)
            {
                maxHeight = maxHeight / scale;
            }
            foreach (var att in aryAttr)
            {
                // Each queued entry becomes a middle-centered text at its position showing its
                // TextString; the tag is not used here.
                ObjectId textId = DwgInfoUtils.CreateText(tr, db, att.Position, att.TextString, AttachmentPoint.MiddleCenter);
                Entity ent = tr.GetObject(textId, OpenMode.ForWrite) as Entity;
                if (ent != null)
                {
                    // The created entity is checked against three text types in turn; any other
                    // type keeps its height but is still routed.
                    AttributeDefinition attriDef = ent as AttributeDefinition;
                    if (attriDef != null)
                    {
                        attriDef.Height = maxHeight;
                    }
                    else
                    {
                        DBText dBText = ent as DBText;
                        if (dBText != null)
                        {
                            dBText.Height = maxHeight;
                        }
                        else
                        {
                            MText mText = ent as MText;
                            if (mText != null)
                            {
                                // MText with zero height is left alone to avoid dividing by zero;
                                // otherwise width scales with the height, e.g. height 10 to 2.5
                                // gives ratio 0.25 and width 40 becomes 10.
                                if (mText.TextHeight > 0)
                                {
                                    double ratio = maxHeight / mText.TextHeight;
                                    mText.TextHeight = maxHeight;
                                    mText.Width = mText.Width * ratio;
                                }
                            }
                        }
                    }
                }
                SetFormSymbol(tr, db, textId);
            }
            CreateRect(tr, db);
        }
    }

    /// <summary>
    /// Plain line segments whose clone or title routing is chosen by the caller.
    /// </summary>
    public class ReportFormLine : ReportFormRow
    {
        public ReportFormLine(bool isSymbol) : base(isSymbol)
        {
        }

        private List<LineSegment3d> aryLine = new List<LineSegment3d>();

        public void Add(Point3d ptStart, Point3d ptEnd)
        {
            aryLine.Add(new LineSegment3d(ptStart, ptEnd));
        }
        
        public override void Create(Transaction tr, Database db)
        {
            // Each queued segment becomes one Line, with ids routed in the order the segments were
            // added.
            foreach (var line in aryLine)
            {
                var id = DwgInfoUtils.CreateLine(tr, db, line.StartPoint, line.EndPoint);
                SetFormSymbol(tr, db, id);
            }
        }
    }

    /// <summary>
    /// Splits lines that cross marked frame polylines and marks as clone symbols the pieces lying
    /// inside a frame.
    /// </summary>
    public class ReportFormRectInner : ReportFormRow
    {
        protected Editor editor;

        public ReportFormRectInner(Editor ed) : base(true)
        {
            editor = ed;
        }

        public override void Create(Transaction tr, Database db)
        {
            // Selects lightweight polylines carrying extended data registered under the
            // ReportCloneSymbol type name.
            SelectionFilter filter = new SelectionFilter(new TypedValue[]
            {
                new TypedValue((int)DxfCode.Start, "LWPOLYLINE"),
                new TypedValue((int)DxfCode.ExtendedDataRegAppName, typeof(ReportCloneSymbol).Name)
            });

            // dbの範囲にポリラインが１つだけ存在することを想定
            var ids = GetCrossWind(db.Extmin, db.Extmax, filter);
            // A selection that did not return OK, such as when nothing is found, ends the method
            // with no changes.
            if (ids == null)
            {
                return;
            }

            foreach(var id in ids)
            {
                var poly = tr.GetObject(id, OpenMode.ForRead) as Polyline;
                if (poly == null)
                {
                    continue;
                }

                SelectionFilter lineFilter = new SelectionFilter(new TypedValue[]
                {
                    new TypedValue( (int)DxfCode.Start, "LINE" )
                });

                // The crossing window uses the polyline's bounding box, so it can return lines
                // that never meet the outline; the segment intersection test below narrows them.
                var crossLines = GetCrossWind(poly.GeometricExtents.MinPoint, poly.GeometricExtents.MaxPoint, lineFilter);
                List<Point3d> polyVertex ;
                if (crossLines != null)
                {
                    // Vertices are read once per polyline and reused by IsInnser for every piece
                    // of every line.
                    polyVertex = GetPolylineVertex(poly);

                    foreach (var crossLineId in crossLines)
                    {
                        var line = tr.GetObject(crossLineId, OpenMode.ForRead) as Line;
                        if(line == null)
                        {
                            continue;
                        }

                        List<Point3d> aryPoint = new List<Point3d>();

                        LineSegment3d lineSegment = new LineSegment3d(line.StartPoint, line.EndPoint);
                        for (int i = 0; i < poly.NumberOfVertices; ++i)
                        {
                            Point3d[] pointinside = lineSegment.IntersectWith( poly.GetLineSegmentAt(i));
                            if (pointinside != null
                                && pointinside.Count() > 0)
                            {
                                foreach (var intersectPoint in pointinside)
                                {
                                    // Intersections at the line's own endpoints are dropped, so a
                                    // line that merely ends on the frame is not split.
                                    if (!intersectPoint.IsEqualTo(line.StartPoint)
                                        && !intersectPoint.IsEqualTo(line.EndPoint))
                                    {
                                        aryPoint.Add(intersectPoint);
                                    }
                                }
                            }
                        }
                        // 線の切断が起こる場合のみ
                        if (aryPoint.Count > 0)
                        {
                            // Only lines with at least one interior crossing are split; the rest
                            // are left untouched and unmarked.
                            SplitLine(tr, db, line, aryPoint, polyVertex);
                        }
                    }
                }
            }
        }

        protected List<Point3d> GetPolylineVertex(Polyline poly)
        {
            List<Point3d> aryVertex = new List<Point3d>();
            for(int i = 0; i < poly.NumberOfVertices; ++i)
            {
                aryVertex.Add(poly.GetPoint3dAt(i));
            }
            return aryVertex;
        }
        /// <summary>
        /// A piece counts as inside only when both endpoints pass MathUtility.IsPointInPolygon
        /// against the frame vertices.
        /// </summary>
        protected bool IsInnser(List<Point3d> polyVertex, Point3d pt1, Point3d pt2)
        {
            return MathUtility.IsPointInPolygon(pt1, polyVertex)
                    && MathUtility.IsPointInPolygon(pt2, polyVertex);
        }
        /// <summary>
        /// Shortens the existing line to its first split point and adds new lines for the remaining
        /// pieces, marking only the pieces inside the frame. For example, (0,0)-(10,0) split at
        /// (3,0) becomes (0,0)-(3,0) plus a new (3,0)-(10,0).
        /// </summary>
        protected IList<ObjectId> SplitLine(Transaction tr, Database db, Line line, List<Point3d> arySplitPoint, List<Point3d> polyVertex)
        {
            List<ObjectId> aryLine = new List<ObjectId>();
            // Sorting by distance from the start point makes the first element the split nearest
            // the start.
            arySplitPoint.Sort(new Comparison<Point3d>((Point3d pt1, Point3d pt2) =>
            {
                return pt1.DistanceTo(line.StartPoint).CompareTo(pt2.DistanceTo(line.StartPoint));
            }));
            bool first = true;
            Point3d startPoint = Point3d.Origin;
            // The original end is saved before the line is shortened, because the final piece must
            // reach it.
            Point3d endPoint = line.EndPoint;
            foreach (var splitPoint in arySplitPoint)
            {
                if (first)
                {
                    // The line was opened for read, so it is upgraded just long enough to move its
                    // end point.
                    line.UpgradeOpen();
                    line.EndPoint = splitPoint;
                    line.DowngradeOpen();

                    startPoint = splitPoint;
                    first = false;
                    if (IsInnser(polyVertex, line.StartPoint, line.EndPoint))
                    {
                        SetFormSymbol(tr, db, line.Id);
                    }
                    aryLine.Add(line.Id);
                    continue;
                }
                // Each later split point yields a new line ending at that point.
                using (Line tmpLine = new Line(startPoint, splitPoint))
                {
                    var id = DwgInfoUtils.AddDatabaseEntity(tr, db, tmpLine);
                    if (IsInnser(polyVertex, tmpLine.StartPoint, tmpLine.EndPoint))
                    {
                        SetFormSymbol(tr, db, id);
                    }
                    aryLine.Add(id);
                }
            }

            // The last piece runs from the farthest split point to the saved original end; with
            // one split point the loop only shortens the original line.
            using (Line tmpLine = new Line(arySplitPoint.Last(), endPoint))
            {
                var id = DwgInfoUtils.AddDatabaseEntity(tr, db, tmpLine);
                if (IsInnser(polyVertex, tmpLine.StartPoint, tmpLine.EndPoint))
                {
                    SetFormSymbol(tr, db, id);
                }
                aryLine.Add(id);
            }
            // Ids of all pieces are returned in order, though Create does not use them.
            return aryLine;
        }

        /// <summary>
        /// Runs a crossing-window selection through the Editor given to the constructor and returns
        /// null on any status other than OK.
        /// </summary>
        protected ObjectId[] GetCrossWind(Point3d min, Point3d max, SelectionFilter filter)
        {
            PromptSelectionResult selectSymbol = editor.SelectCrossingWindow(min, max, filter);
            if (selectSymbol.Status != PromptStatus.OK)
            {
                return null;
            }
            return selectSymbol.Value.GetObjectIds();
        }
    }

    /// <summary>
    /// Builds the whole sample form, collects the ids of every entity created and records the area
    /// the form covers.
    /// </summary>
    public class ReportFormTool
    {
        public ObjectIdCollection AryCloneId = new ObjectIdCollection();
        public ObjectIdCollection AryTitleId = new ObjectIdCollection();

        public Extents3d Extent;

        /// <summary>
        /// Row height is twice the scaled text height: style height 5 with Dimscale 2 gives 2.5, so
        /// rows are 5 high.
        /// </summary>
        public static double GetRowHeight(Database db)
        {
            double maxHeight = DwgInfoUtils.GetStringStyleMaxHeight(db);
            double scale = db.Dimscale == 0 ? 1 : db.Dimscale;
            if (scale > 1)
            {
                maxHeight /= scale;
            }
            return maxHeight * 2;
        }

        /// <summary>
        /// Lays out one column per attribute from the origin, with the record row at y 0 to height
        /// and the output row one height below or above it, then creates the four groups in order.
        /// With widths 10 and 20, height 5 and Lower, the record texts sit at (5,2.5) and (20,2.5),
        /// the output texts at (5,-2.5) and (20,-2.5), and a separator runs along x = 10.
        /// </summary>
        public void CreateForm(Transaction tr, Database db, ReportFormInfo info)
        {
            Point3d startPoint = Point3d.Origin;
            double height = GetRowHeight(db);
            // Lower puts the output row below the record row (-1); any other direction puts it
            // above (+1).
            double ratio = (info.Direction == EVNETO.ProjectObject.SheetAttribute.Direction.Lower
                ? -1 : 1);
            Vector3d dir = new Vector3d(0, height, 0);

            // 記録部分に名称欄帳票を作成
            ReportFormText recordRep = new ReportFormText();
            // 出力見本に表示する属性
            ReportFormAttrLine outputReport = new ReportFormAttrLine();
            // 記録部分の線
            ReportFormLine recordLineRep = new ReportFormLine(false);
            // 出力見本の線
            ReportFormLine outLineRep = new ReportFormLine(true);
            
            // Both frames start as single points and grow through AddPoint as columns are added;
            // with no attributes they stay points.
            recordRep.rect.Set(startPoint, startPoint);
            outputReport.rect.Set(startPoint + dir * ratio, startPoint + dir * ratio);
            
            bool first = true;
            foreach (var att in info.AryAttr)
            {
                Vector3d width = new Vector3d(att.ColumnWidth, 0, 0);
               
                // 記録部分のXを求める
                recordRep.Add(startPoint + width / 2 + dir / 2, att.Tag, att.TextString);
                // Each output attribute gets the tag plus "_1" and shows the source tag name as
                // its text.
                outputReport.Add(startPoint + dir * ratio + width / 2 + dir / 2, att.Tag + "_1",
                    att.Tag);

                // No separator is drawn before the first column, because the frame's left edge
                // already covers it.
                if (!first)
                {
                    // 記録部分の線
                    if(info.Direction == EVNETO.ProjectObject.SheetAttribute.Direction.Lower)
                    {
                        // For Lower, the record separator spans 0 to height and the output
                        // separator spans 0 to -height.
                        recordLineRep.Add(startPoint + dir, startPoint);
                        outLineRep.Add(startPoint, startPoint - dir);
                    }
                    else
                    {
                        // Otherwise the output separator spans height to twice the height, above
                        // the record row.
                        recordLineRep.Add(startPoint, startPoint + dir);
                        outLineRep.Add(startPoint + dir, startPoint + dir*2);
                    }
                }
                else
                {
                    first = false;
                }
                // Moving to the column's right edge before AddPoint makes each frame reach that
                // edge.
                startPoint += width;
                recordRep.rect.AddPoint(startPoint + dir);
                // Adding dir and dir times ratio gives the output row's far corner: y 0 for Lower
                // and twice the height otherwise.
                outputReport.rect.AddPoint(startPoint + dir + dir * ratio);
            }
            // Copies one group's title and clone ids into the tool's collections; it must run
            // after that group's Create.
            Action<ReportFormRow> addIds = (ReportFormRow rep) =>
            {
                foreach(ObjectId id in rep.AryTitleId)
                {
                    AryTitleId.Add(id);
                }
                foreach(ObjectId id in rep.AryCloneId)
                {
                    AryCloneId.Add(id);
                }
            };

            // Record texts, output attributes, record lines and output lines are created and
            // collected in this order.
            recordRep.Create(tr, db);
            addIds(recordRep);
            outputReport.Create(tr, db);
            addIds(outputReport);
            recordLineRep.Create(tr, db);
            addIds(recordLineRep);
            outLineRep.Create(tr, db);
            addIds(outLineRep);

            // Extent is the union of the record and output frames, e.g. (0,-5) to (30,5) in the
            // example above.
            Extent = new Extents3d(recordRep.rect.MinPoint, recordRep.rect.MaxPoint);
            Extent.AddExtents(outputReport.rect);
        }
    }
}
