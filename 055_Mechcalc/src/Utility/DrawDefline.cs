/*
 * Lets a user define a beam on a drawing, place supports and loads along it as block references,
 * draw the resulting bending-moment and deflection curves, and fill in a results table. The beam
 * is either drawn as a new Line or picked. ChangeUcs then sets a coordinate system whose origin is
 * the left end of the beam and whose X axis runs along it, and symbol placement, graphs and stored
 * X positions all work in that frame. Each placed symbol becomes a Siji in SijiList, which holds
 * positions and load values, and ApplyHandles rebuilds that list from stored handles. CreateGraphs
 * must run before CreateTable, because the table reads the maximum values and scales that
 * CreateGraphs sets, and Dispose restores the UCS captured in the constructor.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mechcalc.Dwg;
using Mechcalc.Enum;
using Mechcalc.Model;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace Mechcalc.Utility;

using static Itjp.Ijcad.Geometry.Point3d;

/// <summary>
/// Holds the user's original UCS and the annotation scale for as long as it lives; disposing it
/// puts back the UCS that was current at construction.
/// </summary>
class DrawDefline : IDisposable
{
    /// <summary>
    /// Object ids of one drawn curve: its polyline, its label text and any ring markers placed on
    /// it.
    /// </summary>
    public class GraphIds
    {
        public ObjectId PolylineId { get; set; }
        public ObjectId TextId { get; set; }
        public List<ObjectId> KyokutiIds { get; private set; }
        public GraphIds()
        {
            KyokutiIds = new();
        }
        /// <summary>
        /// Returns the polyline and text ids followed by every marker id, so CreateGraphs can move
        /// all parts of a curve into the beam frame in one pass.
        /// </summary>
        public List<ObjectId> ToIds()
        {
            var ids = new List<ObjectId>(){PolylineId, TextId};
            ids.AddRange(KyokutiIds);
            return ids;
        }
        /// <summary>
        /// Only the polyline and text ids; the marker rings are left out.
        /// </summary>
        public List<ObjectId> ToIdsExceptKyokuti()
        {
            return new List<ObjectId>(){PolylineId, TextId};
        }
    }

    private readonly Itjp.Ijcad.ApplicationServices.Document _doc;
    private readonly XData.CalcValues _calcValues;
    /// <summary>
    /// UCS that was current when this object was built; CreateTable and Dispose set it back.
    /// </summary>
    private readonly Matrix3d _ucsOrg;
    /// <summary>
    /// Multiplier taken from CANNOSCALEVALUE and applied to symbol and table block scale, label
    /// height and marker size, so they keep the same printed size at any annotation scale.
    /// </summary>
    private readonly double _scale;

    #region Property

    public ObjectId LineId { get; set; }
    public Point3d LineStart { get; set; }
    public Point3d LineEnd { get; set; }
    /// <summary>
    /// Recomputed from the endpoints on each read; it is also the upper bound when a symbol is
    /// dragged along the beam.
    /// </summary>
    public double LineLen => (LineEnd - LineStart).Length;

    /// <summary>
    /// Supports and loads on the beam in insertion order; each PosX is a distance along the beam
    /// frame's X axis from LineStart.
    /// </summary>
    public List<Siji> SijiList { get; set; }

    /// <summary>
    /// Set only when CreateGraphs draws the matching curve; curves that are not drawn leave these
    /// unassigned.
    /// </summary>
    public GraphIds GraphMb { get; set; }
    public GraphIds GraphMb1 { get; set; }
    public GraphIds GraphMb2 { get; set; }
    public GraphIds GraphS { get; set; }
    public GraphIds GraphS1 { get; set; }
    public GraphIds GraphS2 { get; set; }

    /// <summary>
    /// Results table block reference; while it is valid, CreateTable updates that table instead of
    /// inserting another.
    /// </summary>
    public ObjectId BlockId { get; set; }

    #endregion

    #region Properties for Defline

    /// <summary>
    /// Angle of the load direction measured from the normal to MainAngle1, mirrored by CreateGraphs
    /// when it exceeds π/2; its sine and cosine split Mb into two component curves. Sox plays the
    /// same role for TawamiAngle and the deflection curves.
    /// </summary>
    private double Fox { get; set; }
    private double Sox { get; set; }
    public DefLineData Data { get; set; }
    /// <summary>
    /// Filled by CreateGraphs and read by SetAttributeToTable; null! only silences the nullable
    /// checks until then.
    /// </summary>
    public ValueEx Mbres { get; set; } = null!;
    public ValueEx MaxMb1 { get; set; } = null!;
    public ValueEx MaxMb2 { get; set; } = null!;
    public ValueEx Sres { get; set; } = null!;
    public ValueEx MaxS1 { get; set; } = null!;
    public ValueEx MaxS2 { get; set; } = null!;
    public ValueEx Res { get; set; } = null!;
    public ValueEx RePerRes { get; set; } = null!;
    /// <summary>
    /// Drawing units per unit of Mb and of deflection, as chosen at the CreateGraphs prompts; both
    /// are also written to the table as ratios.
    /// </summary>
    private double MbScale { get; set; }
    private double SScale { get; set; }

    #endregion

    #region Constructor

    /// <summary>
    /// Only captures the UCS and reads the annotation scale; the drawing is not touched here.
    /// </summary>
    public DrawDefline(Itjp.Ijcad.ApplicationServices.Document doc, XData.CalcValues calcValues)
    {
        _doc = doc;
        _calcValues = calcValues;
        _ucsOrg = doc.Editor.CurrentUserCoordinateSystem;
        SijiList = new List<Siji>();
        Data = new DefLineData();

        var val = Itjp.Ijcad.ApplicationServices.Core.Application.GetSystemVariable("CANNOSCALEVALUE").ToString();
        // CANNOSCALEVALUE is the annotation scale ratio, so its reciprocal gives the drawing
        // multiplier: 0.01 gives 100 and 1 gives 1. A value that does not parse falls back to 1.
        _scale = double.TryParse(val, out var a) ? 1 / a : 1;
    }

    #endregion

    #region IDisposable member

    /// <summary>
    /// Restores the UCS saved at construction, undoing the beam frame set by ChangeUcs.
    /// </summary>
    public void Dispose()
    {
        _doc.Editor.CurrentUserCoordinateSystem = _ucsOrg;
    }

    #endregion

    /// <summary>
    /// Either draws a new beam from two picked points and returns true with selectedLineId left
    /// Null, or, after the E keyword or Enter, lets the user pick an existing Line and returns its
    /// id without setting LineStart, LineEnd or the UCS. Returns false when a prompt is cancelled.
    /// </summary>
    public bool CreateLine(out ObjectId selectedLineId)
    {
        // Ortho mode is forced on so the second point lies straight across or straight up from the
        // first; the finally block restores the saved value on every exit, early returns included.
        var o = Itjp.Ijcad.ApplicationServices.Core.Application.GetSystemVariable("ORTHOMODE");
        Itjp.Ijcad.ApplicationServices.Core.Application.SetSystemVariable("ORTHOMODE", 1);
        try
        {
        // Assigned first so the out parameter has a value on every return path.
        selectedLineId = ObjectId.Null;
        var db = _doc.Database;
        // AllowNone lets a bare Enter fall through to the existing-line branch, exactly as the E
        // keyword does.
        var opt = new PromptPointOptions("\n始点を指定　または　[既存の梁(E)]") { AllowNone = true };
        opt.Keywords.Add("E");
        var res1 = _doc.Editor.GetPoint(opt);
        if (res1.Status == PromptStatus.OK)
        {
            var opt1 = new PromptPointOptions("\n終点を指定")
            {
                UseBasePoint = true, 
                BasePoint = res1.Value, 
                UseDashedLine = true
            };
            var res2 = _doc.Editor.GetPoint(opt1);
            if (res2.Status != PromptStatus.OK)
            {
                return false;
            }

            // GetPoint returns UCS coordinates; transforming by the saved UCS matrix gives the
            // world coordinates the new Line needs.
            LineStart = res1.Value.TransformBy(_ucsOrg);
            LineEnd = res2.Value.TransformBy(_ucsOrg);

            using var tr = db.TransactionManager.StartTransaction();
            using var tb = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
            using var btr = tr.GetObject(tb![BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
            using var line = new Line(LineStart, LineEnd);
            btr!.AppendEntity(line);
            tr.AddNewlyCreatedDBObject(line, true);
            LineId = line.ObjectId;
            var prop = new Property(PropertyType.Hari);
            prop.SetProperty(line);
            tr.Commit();

            // Only a newly drawn beam gets the beam frame here; the existing-line branch does not
            // set it.
            ChangeUcs();
        }
        else if (res1.Status == PromptStatus.Keyword || res1.Status == PromptStatus.None)
        {
            // Repeats until a Line is picked or the prompt is cancelled; if the picked object is
            // not a Line, a message is printed and the user is asked again.
            for (;;)
            {
                var opt1 = new PromptEntityOptions("\n梁上の線を選択");
                opt1.AddAllowedClass(typeof(Line), true);
                var res = _doc.Editor.GetEntity(opt1);
                if (res.Status != PromptStatus.OK)
                {
                    return false;
                }
                using var tr = db.TransactionManager.StartTransaction();
                using var obj = tr.GetObject(res.ObjectId, OpenMode.ForRead);
                if (obj as Line is null)
                {
                    _doc.Editor.WriteMessage("\n無効なオブジェクトが選択されました。");
                    continue;
                }
                selectedLineId = obj.ObjectId;
                break;
            }
        }
        else
        {
            // Any other status from the first prompt, such as a cancel, ends the command with
            // false.
            return false;
        }
        return true;
        }
        finally
        {
            Itjp.Ijcad.ApplicationServices.Core.Application.SetSystemVariable("ORTHOMODE", o);
        }
    }

    /// <summary>
    /// Makes LineStart the left end and sets a UCS with its origin at LineStart and its X axis
    /// along the beam, so a position on the beam becomes a plain X value. LineStart and LineEnd
    /// must be set before the call.
    /// </summary>
    private void ChangeUcs()
    {
        //始点が右にあったら始点と終点を入れ替える
        if (!MathEx.Equal(LineStart.X, LineEnd.X)) {
            // A vertical beam, whose ends have equal X within MathEx tolerance, is never swapped
            // and keeps its picked direction. Example: start (100,0) and end (0,100) are swapped
            // to start (0,100) and end (100,0).
            if (LineEnd.X < LineStart.X) 
            {
                (LineStart, LineEnd) = (LineEnd, LineStart);
            }
        }

        Logger.Log.DebugFormat("LineStart={0}, LineEnd={1}, LineLen={2}", LineStart, LineEnd, LineLen);

        //UCSを座標系を設定する
        var rot = Matrix3d.Rotation(Math.Atan2(LineEnd.Y - LineStart.Y, LineEnd.X - LineStart.X),
            Vector3d.ZAxis,
            Origin);
        // Rotation about the world origin by the beam angle, followed by a move to LineStart. For
        // the swapped example the angle is atan2(-100, 100) = -45° and the UCS origin lands at
        // (0,100).
        var mat = rot.PreMultiplyBy(Matrix3d.Displacement(LineStart.GetAsVector()));
        _doc.Editor.CurrentUserCoordinateSystem = mat;
        // Redraws the screen so the new UCS takes effect before the next prompt.
        _doc.Editor.UpdateScreen();
    }

    #region Apply XData

    /// <summary>
    /// Rebuilds LineId, the endpoints, SijiList and the table reference from saved handles, then
    /// sets the beam frame. Load values are recovered from each symbol's attribute text. Erased or
    /// invalid handles are ignored, and a symbol whose reading throws is reported and skipped.
    /// </summary>
    public void ApplyHandles(XDataDefline.Handles handles)
    {
        var db = _doc.Database;
        // Converts the handle to an id without creating one; LineId must name a Line, because the
        // cast result is dereferenced.
        LineId = db.GetObjectId(false,handles.Line, 0);
        using (var tr = db.TransactionManager.StartTransaction())
        using (var line = tr.GetObject(LineId, OpenMode.ForRead) as Line)
        {
            LineStart = line!.StartPoint;
            LineEnd = line.EndPoint;
        }

        // The UCS must be in place before the loop below, which reads positions in the beam frame.
        ChangeUcs();

        // This transaction is never committed, so the TransformBy below is rolled back when it is
        // disposed and the blocks stay where they are; the transform only serves to read positions
        // and rotations in beam coordinates.
        using (var tr = db.TransactionManager.StartTransaction())
        {
            var ucs = _doc.Editor.CurrentUserCoordinateSystem;
            foreach (var objHandle in handles.BlockItems)
            {
                var blockId = db.GetObjectId(false, objHandle, 0);
                if (blockId.IsValid && !blockId.IsErased)
                {
                    try
                    {
                        using var blkRef = tr.GetObject(blockId, OpenMode.ForWrite) as BlockReference;
                        // Moving the reference by the inverse UCS makes Position.X the distance
                        // along the beam from LineStart and Rotation the angle from the beam axis.
                        blkRef!.TransformBy(ucs.Inverse());
                        var atts = new Dictionary<string, string>();
                        foreach (ObjectId attId in blkRef.AttributeCollection)
                        {
                            using var tr1 = tr.GetObject(attId, OpenMode.ForRead) as AttributeReference;
                            // Dictionary.Add throws on a repeated tag, and the catch below then
                            // skips this symbol with an error message.
                            atts.Add(tr1!.Tag, tr1.TextString);
                        }
                        var siji = new Siji(blkRef.Name){ObjId = blkRef.ObjectId, BlkId = blkRef.BlockTableRecord, PosX = blkRef.Position.X};
                        if (siji.Type == SijiType.F)
                        {
                            siji.Rotation = blkRef.Rotation;
                            var fr = double.Parse(atts["FR"]);
                            // Same split as CreateF: FR 1000 at rotation π/2 gives Fx ≈ 0 and Fz =
                            // -1000. FR must parse as a number, or the symbol is skipped through
                            // the catch.
                            siji.Fx = -fr * Math.Cos(siji.Rotation);
                            siji.Fz = -fr * Math.Sin(siji.Rotation);
                        }
                        else if (siji.Type == SijiType.DStart)
                        {
                            using var dbCol = new DBObjectCollection();
                            double endPosX = 0;
                            // A distributed-load block holds one nested arrow reference per
                            // division. Exploding it yields those references already placed in the
                            // beam frame, and the right-most X becomes the end of the load: left
                            // 100, span 100 and _scale 2 put the last arrow at 300. Starting from
                            // 0 means a set of only negative positions gives 0.
                            blkRef.Explode(dbCol);
                            foreach (var m in dbCol)
                            {
                                if (m is BlockReference s)
                                {
                                    var left = s.Position.X;
                                    endPosX = Math.Max(endPosX, left);
                                }
                            }
                            siji.EndPosX = endPosX;
                            // The intensity is stored negated, as CreateD stores it.
                            siji.Fz = -double.Parse(atts["GLEICHLAST"]);
                        }
                        else if (siji.Type == SijiType.M)
                        {
                            // Moments are stored with the sign as entered.
                            siji.M = double.Parse(atts["EINZELMOMENT"]);
                        }
                        SijiList.Add(siji);
                    }
                    catch (Exception e)
                    {
                        // The error is reported and reading continues with the next handle.
                        Message.Error(_doc.Editor, e);
                    }
                }
            }
        }
        // A zero handle means no table exists yet; BlockId then stays Null and CreateTable inserts
        // a new table.
        if (handles.Block.Value != 0)
        {
            var blockId = db.GetObjectId(false,handles.Block, 0);
            if (blockId.IsValid && !blockId.IsErased)
            {
                BlockId = blockId;
            }
        }
    }

    #endregion

    #region Create Symbols

    /// <summary>
    /// Inserts a symbol block at the world origin, scales it and rotates it by degree, lets the
    /// user drag it along the beam, and returns its Siji with PosX set. On cancel it returns null,
    /// and the new reference is discarded because the transaction is disposed without a commit.
    /// </summary>
    private Siji? CreateSiji(SijiType type, int degree=0, string prompt="挿入点を指定")
    {
        using var doc = new Mechcalc.Dwg.Dwg();
        using var tr = doc.Db.TransactionManager.StartTransaction();

        var siji = new Siji(type);
        var blockName = siji.GetBlockName(LineLen);
        var blkId = doc.InsertBlock(blockName);

        using var btl = tr.GetObject(doc.Db.BlockTableId, OpenMode.ForRead) as BlockTable;
        using var btr = tr.GetObject(btl![BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        using var blkRef = new BlockReference(Origin, blkId);
        btr!.AppendEntity(blkRef);
        tr.AddNewlyCreatedDBObject(blkRef, true);

        var prop = new Property(PropertyType.Siji);
        prop.SetProperty(blkRef);

        // Scale is set before the rotation and the drag so the preview already shows the final
        // size.
        blkRef.ScaleFactors = new Scale3d(_scale);
        siji.ObjId = blkRef.ObjectId;
        siji.BlkId = blkId;

        // The rotation about the world origin happens before any UCS transform, so degree ends up
        // measured from the beam axis once the drag matrix, which includes the UCS, is applied.
        // Loads pass 90 here.
        blkRef.TransformBy(Matrix3d.Rotation(degree * Math.PI / 180,
                            Vector3d.ZAxis,
                            Origin));
        using var jig = new PreviewSiji(_doc.Editor, LineLen, blkRef, prompt);
        // The drag ends when the user picks a point or types a distance.
        var res = _doc.Editor.Drag(jig);
        if (res.Status != PromptStatus.OK)
        {
            return null;
        }
        // A left button held at this moment means the drag ended with a pick, so the clamped
        // cursor projection from jig.Mat is used. Otherwise the typed distance is applied along
        // the beam from LineStart: typing 500 moves the block 500 units along the UCS X axis.
        if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
        {
            blkRef.TransformBy(jig.Mat);
        }
        else
        {
            var ucs = _doc.Editor.CurrentUserCoordinateSystem;
            var m = Matrix3d.Displacement(new Vector3d(jig.Dist,0,0)).PreMultiplyBy(ucs);
            blkRef.TransformBy(m);
        }

        // Converted back to beam coordinates so PosX is the distance from LineStart.
        var pos1 = blkRef.Position.TransformBy(_doc.Editor.CurrentUserCoordinateSystem.Inverse());
        siji.PosX = pos1.X;

        tr.Commit();

        return siji;
    }

    /// <summary>
    /// Places a new symbol of the given type at distance x along the beam without prompting and
    /// returns its Siji with PosX set; the result is never null.
    /// </summary>
    private Siji ReplaceSiji(SijiType type, string blockName, double x)
    {
        using var doc = new Mechcalc.Dwg.Dwg();
        using var tr = doc.Db.TransactionManager.StartTransaction();

        // For DStart the name is the definition CreateD has just built, so an existing definition
        // is looked up first; other types go straight to InsertBlock, as does a DStart lookup that
        // yields an invalid id.
        var blkId = type == SijiType.DStart ? doc.GetBlockId(blockName) : ObjectId.Null;
        if (!blkId.IsValid)
        {
            blkId = doc.InsertBlock(blockName);
        }

        using var btl = tr.GetObject(doc.Db.BlockTableId, OpenMode.ForRead) as BlockTable;
        using var btr = tr.GetObject(btl![BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        using var blkRef = new BlockReference(Origin, blkId);
        btr!.AppendEntity(blkRef);
        tr.AddNewlyCreatedDBObject(blkRef, true);

        var prop = new Property(PropertyType.Siji);
        prop.SetProperty(blkRef);

        blkRef.ScaleFactors = new Scale3d(_scale);
        var newSiji = new Siji(type){ObjId = blkRef.ObjectId, BlkId = blkId};

        var ucs = _doc.Editor.CurrentUserCoordinateSystem;
        var m = Matrix3d.Displacement(new Vector3d(x,0,0)).PreMultiplyBy(ucs);
        blkRef.TransformBy(m);

        var pos1 = blkRef.Position.TransformBy(_doc.Editor.CurrentUserCoordinateSystem.Inverse());
        newSiji.PosX = pos1.X;

        tr.Commit();

        return newSiji;
    }

    /// <summary>
    /// 固定支持を挿入します。
    /// </summary>
    public void CreateFixed()
    {
        // A fixed support dropped in the right half of the beam is erased and rebuilt at the same
        // X from the block name the placed Siji now reports. Example: on a 2000 beam, PosX 1500
        // triggers the rebuild and PosX 1000 does not.
        var siji = CreateSiji(SijiType.Fixed);
        if (siji is null)
        {
            return;
        }
        // 右側に作図されたら反転させる
        if (siji.PosX > LineLen / 2)
        {
            // Erased in its own committed transaction before ReplaceSiji opens another.
            using var tr1 = _doc.Database.TransactionManager.StartTransaction();
            using var blk = tr1.GetObject(siji.ObjId, OpenMode.ForWrite) as BlockReference;
            blk!.Erase();
            tr1.Commit();

            siji = ReplaceSiji(SijiType.Fixed, siji.GetBlockName(LineLen), siji.PosX);
        }

        SijiList.Add(siji);
        Logger.Log.DebugFormat("CreateSiji siji={0}", siji);
    }

    /// <summary>
    /// 支持を挿入します。
    /// </summary>
    public void CreateSupport()
    {
        // Same flow as CreateFixed without the right-half rebuild; a cancelled drag adds nothing
        // to SijiList.
        var siji = CreateSiji(SijiType.Support);
        if (siji is null)
        {
            return;
        }
        SijiList.Add(siji);
        Logger.Log.DebugFormat("CreateSiji siji={0}", siji);
    }

    /// <summary>
    /// 移動拘束支持を挿入します。
    /// </summary>
    public void CreateMoveSupport()
    {
        var siji = CreateSiji(SijiType.MoveSupport);
        if (siji is null)
        {
            return;
        }
        SijiList.Add(siji);
        Logger.Log.DebugFormat("CreateSiji siji={0}", siji);
    }

    /// <summary>
    /// 案内支持を挿入します。
    /// </summary>
    public void CreateGuide()
    {
        var siji = CreateSiji(SijiType.Guide);
        if (siji is null)
        {
            return;
        }
        SijiList.Add(siji);
        Logger.Log.DebugFormat("CreateSiji siji={0}", siji);
    }

    /// <summary>
    /// 集中荷重を挿入します。
    /// </summary>
    public void CreateF()
    {
        // Placed at 90°, after which the user sets the angle and then the force; cancelling either
        // prompt erases the block and adds nothing to SijiList.
        var siji = CreateSiji(SijiType.F, 90);
        if (siji is null)
        {
            return;
        }

        // 回転を入力
        double ang;
        using (var tr = _doc.Database.TransactionManager.StartTransaction())
        using (var blkRef = tr.GetObject(siji.ObjId, OpenMode.ForWrite) as BlockReference)
        {
            // The base point is given in UCS coordinates, which the angle prompt expects, so its
            // rubber band starts at the symbol.
            var prompt = new PromptAngleOptions("\n回転角度を指定")
            {
                UseBasePoint = true,
                BasePoint = blkRef!.Position.TransformBy(_doc.Editor.CurrentUserCoordinateSystem.Inverse()),
                AllowNone = true
            };
            var res = _doc.Editor.GetAngle(prompt);
            // Enter (None) is accepted and keeps the default; any other non-OK status removes the
            // symbol.
            if (res.Status != PromptStatus.OK && res.Status != PromptStatus.None)
            {
                blkRef.Erase();
                tr.Commit();
                return;
            }
            var m = _doc.Editor.CurrentUserCoordinateSystem;
            // Rotation is assigned while the block sits in beam coordinates, so ang is measured
            // from the beam axis, and then the UCS is applied again. Enter gives π/2.
            blkRef.TransformBy(m.Inverse());
            ang = (res.Status == PromptStatus.OK ? res.Value : Math.PI * 0.5);
            blkRef.Rotation = ang;
            blkRef.TransformBy(m);
            tr.Commit();
        }

        // Fを入力
        double val = 1000;
        // On cancel, InputKaju erases the block, so returning here leaves nothing behind.
        if (!InputKaju(siji.ObjId, "集中荷重(N)", ref val, "FR"))
        {
            return;
        }

        siji.Rotation = ang;
        // The force is split by the rotation and negated: val 1000 at ang π/3 gives Fx = -500 and
        // Fz ≈ -866.
        siji.Fx = -val * Math.Cos(ang);
        siji.Fz = -val * Math.Sin(ang);
        SijiList.Add(siji);
        Logger.Log.DebugFormat("CreateSiji siji={0}", siji);
    }

    /// <summary>
    /// 分布荷重を挿入します。
    /// </summary>
    public void CreateD()
    {
        // Builds a distributed load from two picks. A new block definition with arrows spread over
        // the span is generated, both pick symbols are erased, one reference to the new definition
        // is placed at the left end, and then the intensity is asked for.
        var db = _doc.Database;

        var sijiStart = CreateSiji(SijiType.DStart);
        if (sijiStart is null)
        {
            return;
        }

        var sijiEnd = CreateSiji(SijiType.DEnd, 90, "終点を指定");
        if (sijiEnd is null)
        {
            // Cancelling the end point removes the start symbol, so no half-built load remains.
            using var tr = db.TransactionManager.StartTransaction();
            using var blk = tr.GetObject(sijiStart.ObjId, OpenMode.ForWrite);
            blk!.Erase();
            tr.Commit();
            return;
        }

        var left = Math.Min(sijiStart.PosX, sijiEnd.PosX);
        var right = Math.Max(sijiStart.PosX, sijiEnd.PosX);
        // Divided by _scale because the definition is drawn in unscaled units and its reference is
        // later scaled by _scale. Example: picks at 300 and 100 with _scale 2 give left 100, right
        // 300 and length 100.
        var length = (right - left) / _scale;

        // ブロック定義を作成
        string name;
        using (var tr = db.TransactionManager.StartTransaction())
        {
        using var bt = tr.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;

        // 次に使用する通し番号を取得
        var no = -1;
        // Splits a name into everything up to its last non-digit and the trailing digits:
        // "GEFBWQ12" gives key "GEFBWQ" and number 12. A name made only of digits does not match,
        // because the key needs a non-digit.
        var re = new Regex(@"(?<Key>.*\D)(?<No>\d+$)");
        foreach (var o in bt!)
        {
            using var obj = tr.GetObject(o, OpenMode.ForRead) as BlockTableRecord;
            var m = re.Match(obj!.Name);
            if (!m.Success) continue;
            var key = m.Result("${Key}");
            var strNo = m.Result("${No}");
            // Only the key GEFBWQ counts, in any letter case, and the highest number wins: with
            // GEFBWQ3 and gefbwq7 present, no is 7; with neither, no stays -1 and the suffix
            // becomes 0.
            if (key.Equals("GEFBWQ", StringComparison.CurrentCultureIgnoreCase) && int.TryParse(strNo, out var n))
            {
                no = Math.Max(no, n);
            }
        }

            using var btr = new BlockTableRecord();
            // The next number is appended to the name GetBlockName returns for the DStart Siji.
            name = sijiStart.GetBlockName(LineLen) + (no + 1);
            btr.Name = name;
            btr.Origin = new Point3d(0, 0, 0);

            // 梁配置用の荷重ブロックを作図
            var count = (int) (length / 15 + 0.00001);
            // Roughly one division per 15 units. The tiny offset keeps a quotient that rounding
            // left just below a whole number from losing a division, and spans under 15 still get
            // one division. For length 100, count is 6.
            if (count == 0)
            {
                count = 1;
            }
            var qLen = length / count;
            for (var i = 0; i <= count; i++)
            {
                // Draws count + 1 arrows. With length 100 and count 6 they sit at 0, 16.67, …
                // 83.33, and the last is placed exactly at length, so rounding in qLen * count
                // cannot leave it short.
                var px = i < count ? qLen * i : length;
                using var blk = new BlockReference(new Point3d(px,0,0), sijiStart.BlkId);
                // Color index 0 (ByBlock) and layer 0 let the nested arrows take their color from
                // the reference that holds them.
                blk.ColorIndex = 0;
                blk.Layer = "0";
                blk.Rotation = Math.PI * 0.5;
                btr.AppendEntity(blk);
            }

            // ふた補助
            var wp1 = new Point3d(0,22.5,0);
            // A thin filled band from y 22.5 to 25 spans the whole load.
            var wp2 = new Point3d(length,22.5,0);
            var wp3 = new Point3d(0,25,0);
            var wp4 = new Point3d(length,25,0);
            using (var solid = new Solid(wp1, wp2, wp3, wp4))
            {
                solid.ColorIndex = 0;
                solid.Layer = "0";
                btr.AppendEntity(solid);
            }

            // 属性を作成
            using var tag = new AttributeDefinition();
            var textStyleId = (db.TextStyleTableId.GetObject(OpenMode.ForRead) as TextStyleTable)!["STANDARD"];
            tag.ColorIndex = 0;
            tag.Layer = "0";
            tag.Tag = "GLEICHLAST";
            tag.Prompt = "分布荷重";
            tag.TextStyleId = textStyleId;
            tag.Height = 3.5;     //文字の高さ
            tag.Justify = AttachmentPoint.BaseLeft;       //文字の左揃えの位置を変更
            // Placed at mid-span above the band. GLEICHLAST is the tag that InputKaju writes and
            // ApplyHandles reads back as the intensity.
            tag.AlignmentPoint = new Point3d(length/2, 28.37, 0); //文字の左揃えの位置を変更
            btr.AppendEntity(tag);

            // ブロック定義を追加
            bt!.UpgradeOpen();
            // The table is opened for write only after the scan; the record is added before
            // AddNewlyCreatedDBObject registers it.
            bt.Add(btr);
            tr.AddNewlyCreatedDBObject(btr, true);

            // 作図時に作成した下のブロックを削除
            using (var blk = tr.GetObject(sijiStart.ObjId, OpenMode.ForWrite) as BlockReference)
            {
                // The two pick symbols are removed once the definition exists, since only their X
                // values were needed.
                blk!.Erase();
            }
            using (var blk = tr.GetObject(sijiEnd.ObjId, OpenMode.ForWrite) as BlockReference)
            {
                blk!.Erase();
            }

            tr.Commit();
        }

        // 開始の図形を新しく作成したブロックに差し替える
        var newSiji = ReplaceSiji(SijiType.DStart, name, left);
        // ReplaceSiji finds the new definition by name and places it at left.
        if (newSiji is null)
        {
            return;
        }

        // Fを入力
        var val = 50.0;
        // On cancel, InputKaju erases the new reference; the generated definition stays in the
        // block table.
        if (!InputKaju(newSiji.ObjId, "分布荷重(N/mm)", ref val, "GLEICHLAST"))
        {
            return;
        }

        // EndPosX is the right edge in beam coordinates, matching what ApplyHandles derives from
        // the arrows.
        newSiji.Fz = -val;
        newSiji.EndPosX = right;
        SijiList.Add(newSiji);

        Logger.Log.DebugFormat("CreateSiji sijiStart={0}", newSiji);
    }

    /// <summary>
    /// 曲げモーメントを挿入します。
    /// </summary>
    public void CreateM()
    {
        // Placed at 90°, and the default moment offered is 10.
        var siji = CreateSiji(SijiType.M, 90);
        if (siji is null) return;

        var val = 10.0;
        if (!InputKaju(siji.ObjId, "曲げモーメント(Nm)", ref val, "EINZELMOMENT"))
        {
            return;
        }

        siji.M = val;
        SijiList.Add(siji);
        Logger.Log.DebugFormat("CreateSiji siji={0}", siji);
    }

    /// <summary>
    /// 荷重の値を入力します。
    /// </summary>
    private bool InputKaju(ObjectId id, string msg, ref double val, string tag, bool isUpdate = false)
    {
        // Asks for a load value with the current val shown as the default, writes it into the
        // attribute named by tag, and returns it through val. On cancel it returns false. When not
        // updating, the block is also erased, which removes a newly placed symbol; EditSiji passes
        // isUpdate so the existing symbol survives.
        using (var tr = _doc.Database.TransactionManager.StartTransaction())
        using (var blk = tr.GetObject(id, OpenMode.ForWrite) as BlockReference)
        {
            // The <val> part shows the default, and Enter (None) keeps it.
            var opt = new PromptDoubleOptions($"\n{msg} <{val}>")
            {
                AllowNone = true
            };
            var res = _doc.Editor.GetDouble(opt);
            if (res.Status != PromptStatus.OK && res.Status != PromptStatus.None)
            {
                if (!isUpdate) 
                {
                    blk!.Erase();
                    tr.Commit();
                }
                return false;
            }
            if (res.Status == PromptStatus.OK)
            {
                val = res.Value;
            }

            // Written with at most three decimals: 1234.5678 becomes "1234.568" and 50 becomes
            // "50"; val itself keeps full precision.
            SetAttributeToSiji(tr, blk!, tag, val.ToString("0.###"));
            tr.Commit();
        }
        return true;
    }

    /// <summary>
    /// Writes value into the attribute named by tag. A reference with no attributes yet gets one
    /// per non-constant definition, matched case-insensitively and set to rotation 0. Otherwise the
    /// existing attributes are matched by exact tag.
    /// </summary>
    private void SetAttributeToSiji(Transaction tr, BlockReference blkRef, string tag, string value)
    {
        // 属性を持っていない時
        if (blkRef.AttributeCollection.Count == 0)
        {
            using var btr = tr.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            // With no attribute definitions, the value is not stored anywhere on the block.
            if (!btr!.HasAttributeDefinitions) return;

            // 属性を複製
            foreach (var id in btr)
            {
                using var dbObj = tr.GetObject(id, OpenMode.ForRead);
                if (dbObj as AttributeDefinition is not { } attDef) continue;
                if (attDef.Constant) continue;
                using var attRef = new AttributeReference();
                attRef.SetAttributeFromBlock(attDef, blkRef.BlockTransform);
                attRef.Position = attDef.Position.TransformBy(blkRef.BlockTransform);
                // Overrides the rotation SetAttributeFromBlock derived from the block transform,
                // so the text lies horizontal whatever the symbol's rotation.
                attRef.Rotation = 0;
                if (attDef.Tag.Equals(tag, StringComparison.CurrentCultureIgnoreCase))
                {
                    attRef.TextString = value;
                }
                blkRef.AttributeCollection.AppendAttribute(attRef);
                tr.AddNewlyCreatedDBObject(attRef, true);
            }
            return;
        }

        // 値を設定
        foreach (ObjectId attId in blkRef.AttributeCollection)
        {
            using var attRef = tr.GetObject(attId, OpenMode.ForWrite) as AttributeReference;
            // Exact, case-sensitive tag comparison.
            if (attRef!.Tag == tag)
            {
                attRef.TextString = value;
            }
        }
    }

    /// <summary>
    /// 算定結果を荷重に設定します。
    /// </summary>
    public void SetResultToSiji()
    {
        // Writes results into every support symbol. Each Fixed, Support, MoveSupport or Guide
        // reference is pointed at the definition InsertBlock returns for its name, and its GEFBWY,
        // GEFBWX and GEFBWM attributes receive the absolute sum of load and reaction. Loads are
        // left untouched.
        using var doc = new Mechcalc.Dwg.Dwg();

        using var tr = doc.Db.TransactionManager.StartTransaction();

        foreach (var siji in SijiList)
        {
            if (siji.Type is SijiType.Fixed or SijiType.Support or SijiType.MoveSupport or SijiType.Guide)
            {
                var blockName = siji.GetBlockName(LineLen);
                var blkId = doc.InsertBlock(blockName);
                using var blkRef = tr.GetObject(siji.ObjId, OpenMode.ForWrite) as BlockReference;
                // Example: Fz 0 and Rfz -250 give GEFBWY the ValueEx text of 250 followed by "
                // [N]"; the moment entry gets " [Nm]".
                var values = new Dictionary<string, string>
                {
                    {"GEFBWY", new ValueEx(Math.Abs(siji.Fz + siji.Rfz), ValueCategory.SijiFM) + " [N]"},
                    {"GEFBWX", new ValueEx(Math.Abs(siji.Fx + siji.Rfx), ValueCategory.SijiFM) + " [N]"},
                    {"GEFBWM", new ValueEx(Math.Abs(siji.M + siji.Rm), ValueCategory.SijiFM) + " [Nm]"}
                };
                // Switches the reference to the definition id returned above.
                blkRef!.BlockTableRecord = blkId;
                // 属性を持っていない時
                if (blkRef.AttributeCollection.Count == 0)
                {
                    using var btr = tr.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
                    // continue skips only this support; the rest are still processed.
                    if (!btr!.HasAttributeDefinitions) continue;

                    // 属性を複製
                    foreach (var id in btr)
                    {
                        using var dbObj = tr.GetObject(id, OpenMode.ForRead);
                        if (dbObj as AttributeDefinition is not { } attDef) continue;
                        if (attDef.Constant) continue;
                        using var attRef = new AttributeReference();
                        attRef.SetAttributeFromBlock(attDef, blkRef.BlockTransform);
                        attRef.Position = attDef.Position.TransformBy(blkRef.BlockTransform);
                        // Attributes whose tags are not in the dictionary keep the definition's
                        // default text.
                        if (values.ContainsKey(attDef.Tag))
                        {
                            attRef.TextString = values[attDef.Tag];
                        }
                        blkRef.AttributeCollection.AppendAttribute(attRef);
                        tr.AddNewlyCreatedDBObject(attRef, true);
                    }
                    continue;
                }

                // 値を設定
                foreach (ObjectId attId in blkRef.AttributeCollection)
                {
                    using var attRef = tr.GetObject(attId, OpenMode.ForWrite) as AttributeReference;
                    if (values.ContainsKey(attRef!.Tag))
                    {
                        var val = values[attRef.Tag];
                        attRef.TextString = val;
                    }
                }
            }
        }
        tr.Commit();
    }

    #endregion

    #region Create Defline

    /// <summary>
    /// Formats a scale as a ratio with 1 on the smaller side: 4 gives "4:1" and 0.25 gives "1:4". A
    /// value of exactly 1 takes the second branch. ValueEx's Scale category formats the number.
    /// </summary>
    private string ToRatioString(double d)
    {
        if (d > 1)
        {
            var res = new ValueEx(d, ValueCategory.Scale);
            return $"{res}:1";
        }
        else
        {
            var res = new ValueEx(1/d, ValueCategory.Scale);
            return $"1:{res}";
        }
    }

    /// <summary>
    /// Computes the maximum moment, deflection and stress values, asks for the two drawing scales
    /// and draws the selected curves in the beam frame. Returns false, before anything is drawn, if
    /// either scale prompt is cancelled.
    /// </summary>
    public bool CreateGraphs(DefLine defLine)
    {
        var db = _doc.Database;

        // 各軸のx軸に対する角度を計算する
        var diff = _calcValues.FAngle.Value - (_calcValues.MainAngle1.Value + Math.PI / 2);
        // A normalized angle above π/2 is mirrored, so 2π/3 becomes π/3.
        Fox = MathEx.NormalizeHalfAngle(diff);
        if (Fox > Math.PI / 2)
        {
            Fox = Math.PI - Fox;
        }
        var diff2 = _calcValues.TawamiAngle.Value - (_calcValues.MainAngle1.Value + Math.PI / 2);
        Sox = MathEx.NormalizeHalfAngle(diff2);
        if (Sox > Math.PI / 2)
        {
            Sox = Math.PI - Sox;
        }

        Mbres = new ValueEx(defLine.MbMax, ValueCategory.Defline);
        // Mb is split into two components: MbMax 100 with Fox π/6 gives Mb1 50 and Mb2 about 86.6.
        // The deflection is split the same way using Sox.
        MaxMb1 = new ValueEx(Math.Abs(defLine.MbMax * Math.Sin(Fox)), ValueCategory.Defline);
        MaxMb2 = new ValueEx(Math.Abs(defLine.MbMax * Math.Cos(Fox)), ValueCategory.Defline);
        Sres = new ValueEx(defLine.SMax, ValueCategory.Defline);
        MaxS1 = new ValueEx(Math.Abs(defLine.SMax * Math.Sin(Sox)), ValueCategory.Defline);
        MaxS2 = new ValueEx(Math.Abs(defLine.SMax * Math.Cos(Sox)), ValueCategory.Defline);

        // Bending stress is the moment times the larger edge distance divided by Ieff, with the
        // moment multiplied by 1000 to turn Nm into Nmm. Example: Mb 100, Ieff 1e6 and edge 50
        // give 5.
        var res = (Mbres.Value * 1000) / _calcValues.Ieff.Value * Math.Max(_calcValues.Sc.Value, _calcValues.St.Value);

        Res = new ValueEx(res, ValueCategory.Defline);

        // Ratio of Re to the stress; a zero stress gives 0 instead of a division by zero. Example:
        // Re 235 and stress 5 give 47.
        var resp = Math.Abs(res) < double.Epsilon ? 0 : double.Parse(Data.Material.Re) / res;

        RePerRes = new ValueEx(resp, ValueCategory.Defline);

        // Asks for a scale with the default shown as a ratio. It accepts a plain positive number,
        // an empty entry for the default, or "a:b" with both parts positive: "1:50" gives 0.02 and
        // "2" gives 2. Zero, negative or unreadable entries ask again, and a cancel throws, which
        // the caller turns into false.
        Func<string, double, double> getScale = (string s, double d) =>
        {
            var msg = string.Format("\n{0} <{1}>", s, ToRatioString(d));
            for (;;) { 
                var prompt = new PromptStringOptions(msg) { AllowSpaces = true };
                var res1 = _doc.Editor.GetString(prompt);
                if (res1.Status != PromptStatus.OK) throw new Exception("キャンセル");

                if (double.TryParse(res1.StringResult, out var value))
                {
                    if (value > 0) return value;
                    continue;
                }

                if (res1.StringResult.Length == 0) return d;

                var nums = res1.StringResult.Split(':');
                if (nums.Length == 2 && double.TryParse(nums[0], out var value1) && double.TryParse(nums[1], out var value2)
                    && value1 > 0 && value2 > 0)
                {
                    return value1 / value2;
                }
            }
        };

        try{
        // The default scales make the curve peak at a quarter of the beam length for Mb and an
        // eighth for deflection: a 2000 beam with MbMax 500 gives 1. A zero maximum falls back to
        // 1.
        var defscMb = Math.Abs(defLine.MbMax) < double.Epsilon 
            ? 1
            : LineLen / 4 / defLine.MbMax;
        var defscS = Math.Abs(defLine.SMax) < double.Epsilon 
            ? 1
            : LineLen / 8 / defLine.SMax;
        MbScale = getScale("曲げモーメント線の尺度を入力 (作図単位:Nm)", defscMb);
        SScale = getScale("たわみの尺度を入力 (作図単位:mm)", defscS);
        }catch(Exception) {return false;}

        using var tr1 = db.TransactionManager.StartTransaction();
        using var tb = tr1.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;
        using var btr = tr1.GetObject(tb![BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;

        var ids = new List<ObjectId>();
        // Data flags choose which curves to draw; component curves are drawn only together with
        // their resultant.
        if (Data.IsDrawMb)
        {
            var mbpScale = MbScale;
            var mbp = new Property(PropertyType.Polyline1);
            // Each curve gets its own textPos fraction, so the labels sit at different points
            // along the beam.
            GraphMb = CreateGraphItems(tr1, btr!, defLine.MbPoints, mbpScale, mbp, "Mbres", 0.45);
            ids.AddRange(GraphMb.ToIds());
            if (Data.IsDraw1)
            {
                // Component curves reuse the resultant points with the scale multiplied by sin or
                // cos, matching MaxMb1 and MaxMb2.
                var mbpScale1 = MbScale * Math.Sin(Fox);
                var mbp1 = new Property(PropertyType.Polyline1);
                GraphMb1 = CreateGraphItems(tr1, btr!, defLine.MbPoints, mbpScale1, mbp1, "Mb1", 0.15);
                ids.AddRange(GraphMb1.ToIds());
            }
            if (Data.IsDraw2)
            {
                var mbpScale2 = MbScale * Math.Cos(Fox);
                var mbp2 = new Property(PropertyType.Polyline1);
                GraphMb2 = CreateGraphItems(tr1, btr!, defLine.MbPoints, mbpScale2, mbp2, "Mb2", 0.3);
                ids.AddRange(GraphMb2.ToIds());
            }
        }

        if (Data.IsDrawS)
        {
            var sScale = SScale;
            var sp = new Property(PropertyType.Polyline2);
            // Only deflection curves receive ring markers at the KyokutiPoints.
            GraphS = CreateGraphItems(tr1, btr!, defLine.SPoints, sScale, sp, "Sres", 0.9,
                defLine.KyokutiPoints);
            ids.AddRange(GraphS.ToIds());
            if (Data.IsDraw1)
            {
                var sScale1 = SScale * Math.Sin(Sox);
                var sp1 = new Property(PropertyType.Polyline2);
                GraphS1 = CreateGraphItems(tr1, btr!, defLine.SPoints, sScale1, sp1, "S1", 0.6,
                    defLine.KyokutiPoints);
                ids.AddRange(GraphS1.ToIds());
            }
            if (Data.IsDraw2)
            {
                var sScale2 = SScale * Math.Cos(Sox);
                var sp2 = new Property(PropertyType.Polyline2);
                GraphS2 = CreateGraphItems(tr1, btr!, defLine.SPoints, sScale2, sp2, "S2", 0.75,
                    defLine.KyokutiPoints);
                ids.AddRange(GraphS2.ToIds());
            }
        }

        // Everything was built in beam coordinates; one pass with the UCS matrix carries every
        // curve, label and marker onto the beam in world space.
        var ucs = _doc.Editor.CurrentUserCoordinateSystem;
        foreach (var id in ids)
        {
            using var d = tr1.GetObject(id, OpenMode.ForWrite);
            if (d as Entity is not { } a) continue;
            a.TransformBy(ucs);
        }

        tr1.Commit();

        return true;
    }

    /// <summary>
    /// Adds a curve polyline, its label and optional ring markers to the given record in beam
    /// coordinates, and returns their ids. Point X values are multiplied by 1000 and Y values by
    /// scale.
    /// </summary>
    private GraphIds CreateGraphItems(Transaction tr, BlockTableRecord acBlkTblRec,
        List<Point2d> points, double scale, Property prop, string label, double textPos,
        List<MinMaxPoint>? kyokutiPoints=null)
    {
        var graphIds = new GraphIds();
        // The label goes where the curve first passes this fraction of the beam length.
        var textLength = LineLen * textPos;

        var textPos2d = Point2d.Origin;
        double textAngle = 0;
        using (var poly = new Polyline())
        {
            acBlkTblRec.AppendEntity(poly);
            tr.AddNewlyCreatedDBObject(poly, true);
            graphIds.PolylineId = poly.ObjectId;
            prop.SetProperty(poly);
            var i = 0;
            var prev = Point2d.Origin;
            foreach (var p in points)
            {
                var pos = new Point2d(p.X * 1000, p.Y * scale);
                poly.AddVertexAt(i++, pos, 0, 0, 0);
                // On the first segment that crosses textLength, the label point is interpolated
                // along it: prev (800,20), pos (1000,60) and textLength 900 give factor 0.5 and
                // point (900,40), with the segment's angle. If no vertex passes textLength, the
                // label stays at the origin with angle 0.
                if (textPos2d == Point2d.Origin && pos.X > textLength + 0.00001)
                {
                    var vt = pos - prev;
                    textAngle = vt.Angle;
                    textPos2d = prev + (textLength - prev.X) / (pos.X - prev.X) * vt;
                }
                prev = pos;
            }
        }

        using (var text = new DBText())
        {
            acBlkTblRec.AppendEntity(text);
            tr.AddNewlyCreatedDBObject(text, true);
            graphIds.TextId = text.ObjectId;
            // The label is lifted 1.75·_scale perpendicular to the segment and right-aligned, so
            // its text ends at the crossing point, set off the curve.
            var vec = new Vector2d(0, 1.75 * _scale).RotateBy(textAngle);
            var textPos3d = textPos2d + vec;
            text.AlignmentPoint = new Point3d(textPos3d.X, textPos3d.Y, 0);
            text.TextString = label;
            text.Justify = AttachmentPoint.BaseRight;
            text.Height = 3.5*_scale;
            var prop1 = new Property(PropertyType.PolylineText);
            prop1.SetProperty(text);
            text.Rotation = textAngle;
        }

        // Markers are skipped for a zero scale, where a component curve lies flat on the beam.
        if (!MathEx.IsZero(scale) && kyokutiPoints != null)
        {
            var prop1 = new Property(PropertyType.Donut);
            foreach (var kp in kyokutiPoints)
            {
                // Two vertices, each with bulge 1, form two half circles, so each marker is a ring
                // centred on its point. LW = (1 + 2) / 2 · 50 = 75, so the ring is 150·_scale
                // across and (2 − 1)·_scale wide.
                using var poly = new Polyline(2);
                acBlkTblRec.AppendEntity(poly);
                tr.AddNewlyCreatedDBObject(poly, true);
                graphIds.KyokutiIds.Add(poly.ObjectId);
                prop1.SetProperty(poly);

                //幅100mmの太線を作成
                const double A = 1.0;                          //外部幅
                const double B = 2.0;                          //内幅
                const double LW = (A + B) / 2 * 50;             //幅の中心(倍の100になるので、半分に修正)
                // The marker uses the point's X and Z, converted the same way as the curve
                // vertices.
                var pos = new Point2d(kp.X * 1000 + LW * _scale, kp.Z * scale);
                var pos1 = new Point2d(kp.X * 1000 - LW * _scale, kp.Z * scale);
                poly.AddVertexAt(0, pos, 1, 0, 0);      //幅を反映
                poly.AddVertexAt(1, pos1, 1, 0, 0);      //幅を反映
                poly.Closed = true;
                poly.ConstantWidth = Math.Abs(B - A)*_scale;       //幅をセット
            }
        }
        return graphIds;
    }

    #endregion

    #region Create Table

    /// <summary>
    /// Inserts the results table once, or updates the existing one when BlockId is valid. A new
    /// table is dragged into place in the user's original UCS and filled with the values
    /// CreateGraphs set.
    /// </summary>
    public bool CreateTable()
    {
        if (BlockId.IsValid)
        {
            UpdateTable(BlockId);
            return true;
        }

        // The original UCS is restored so the table is placed in the user's frame rather than
        // along the beam.
        _doc.Editor.CurrentUserCoordinateSystem = _ucsOrg;

        using var doc = new Mechcalc.Dwg.Dwg();
        using var tr = doc.Db.TransactionManager.StartTransaction();

        var blkId = doc.InsertBlock("gefdlrtm");

        using var bt = tr.GetObject(doc.Db.BlockTableId, OpenMode.ForRead) as BlockTable;
        using var btr = tr.GetObject(bt![BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
        using var blkRef = new BlockReference(Origin, blkId);
        btr!.AppendEntity(blkRef);
        tr.AddNewlyCreatedDBObject(blkRef, true);
        BlockId = blkRef.ObjectId;
        var prop = new Property(PropertyType.Table);
        prop.SetProperty(blkRef);

        blkRef.ScaleFactors = new Scale3d(_scale);

        var ucs = _doc.Editor.CurrentUserCoordinateSystem;
        var moveFunc = Matrix3d.Identity;
        // The sampler stores each transform in moveFunc so the last preview position can be
        // applied after the drag. The loop below repeats the drag until it returns OK, so Enter or
        // a cancel asks again.
        var prompt = new PromptDragOptions(SelectionSet.FromObjectIds(new[] {blkRef.ObjectId}), "\n挿入点を指定：",
            (Point3d current, ref Matrix3d xform) =>
            {
                xform = Matrix3d.Displacement(current - Origin).PreMultiplyBy(ucs);
                moveFunc = xform;
                return SamplerStatus.OK;
            })
        {AllowNone = true};
        while (_doc.Editor.Drag(prompt).Status != PromptStatus.OK) ;
        blkRef.TransformBy(moveFunc);

        SetAttributeToTable(tr, blkRef);

        tr.Commit();
        return true;
    }

    /// <summary>
    /// Refreshes the attribute values of an existing table without moving it.
    /// </summary>
    public void UpdateTable(ObjectId id)
    {
        using var doc = new Mechcalc.Dwg.Dwg();
        using var tr = doc.Db.TransactionManager.StartTransaction();
        using var blkRef = tr.GetObject(id, OpenMode.ForRead) as BlockReference;
        SetAttributeToTable(tr, blkRef!);
        tr.Commit();
    }

    /// <summary>
    /// Fills the table attributes from the calculation values, maximums and scales. On the first
    /// fill the attributes are created from the definitions, and each matching definition's prompt
    /// is rewritten as well; later fills only change the text. Tags ending in {n} have their width
    /// narrowed by GetWidthFactor.
    /// </summary>
    private void SetAttributeToTable(Transaction tr, BlockReference blkRef)
    {
#pragma warning disable IDE0028
        // Keys are attribute tags; Item1 is the text to show and Item2 the prompt for the
        // definition. GEFBRAND shows whichever of Sc and St is larger.
        var values = new Dictionary<string, Tuple<string, string>>()
        {
            {"TITLE{35}",       Tuple.Create(Data.Title, "説明")},
            {"GEFBI1",          Tuple.Create($"{_calcValues.I1}", "慣性モーメント　I1")},
            {"GEFBI2",          Tuple.Create($"{_calcValues.I2}", "慣性モーメント　I2")},
            {"GEFBIE",          Tuple.Create($"{_calcValues.Ieff}", "慣性モーメント　Ieff")},
            {"GEFBRAND",        Tuple.Create($"{(_calcValues.Sc.Value > _calcValues.St.Value ? _calcValues.Sc : _calcValues.St)}", "最大境界距離")},
            {"GEFBSICH",        Tuple.Create($"{RePerRes}", "安全係数")},
            {"GEFBSIGM",        Tuple.Create(Data.Material.Re, "降伏点 Re")},
            {"GEFBE",           Tuple.Create(Data.Material.E, "縦弾性係数 E")},
            {"GEFBMATE{16}",    Tuple.Create(Data.Material.MaterialName, "材料")},
            {"GEFBMDUR1",       Tuple.Create($"{MaxS1}", "最大たわみ　S1")},
            {"GEFBMMAX1",       Tuple.Create($"{MaxMb1}", "最大曲げモーメント　Mb1")},
            {"GEFBMDUR2",       Tuple.Create($"{MaxS2}", "最大たわみ　S2")},
            {"GEFBMMAX2",       Tuple.Create($"{MaxMb2}", "最大曲げモーメント　Mb2")},
            {"GEFBSPAN",        Tuple.Create($"{Res}", "最大応力　Res")},
            {"GEFBMDUR",        Tuple.Create($"{Sres}", "最大たわみ　Sres")},
            {"GEFBMMAX",        Tuple.Create($"{Mbres}", "最大曲げモーメント　Mbres")},
            {"GEFBMASSD",       Tuple.Create($"{ToRatioString(SScale)}", "たわみの尺度")},
            {"GEFBMASSM",       Tuple.Create($"{ToRatioString(MbScale)}", "曲げモーメント線の尺度")}
        };
#pragma warning restore IDE0028

        // 属性を持っていない時
        if (blkRef.AttributeCollection.Count == 0)
        {
            using var btr = tr.GetObject(blkRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            if (!btr!.HasAttributeDefinitions) return;

            // 属性を複製
            foreach (var id in btr)
            {
                using var dbObj = tr.GetObject(id, OpenMode.ForRead);
                if (dbObj as AttributeDefinition is not { } attDef) continue;
                if (attDef.Constant) continue;
                using var attRef = new AttributeReference();
                attRef.SetAttributeFromBlock(attDef, blkRef.BlockTransform);
                attRef.Position = attDef.Position.TransformBy(blkRef.BlockTransform);
                if (values.TryGetValue(attDef.Tag, out var value))
                {
                    attRef.TextString = value.Item1;
                    // The definition was opened for read and must be upgraded before its prompt
                    // can change.
                    attDef.UpgradeOpen();
                    attDef.Prompt = value.Item2;
                    attRef.WidthFactor = GetWidthFactor(attRef);
                }
                blkRef.AttributeCollection.AppendAttribute(attRef);
                tr.AddNewlyCreatedDBObject(attRef, true);
            }
            return;
        }

        // 値を設定
        foreach (ObjectId attId in blkRef.AttributeCollection)
        {
            using var attRef = tr.GetObject(attId, OpenMode.ForWrite) as AttributeReference;
            // Attributes with tags not in the dictionary keep their text.
            if (values.ContainsKey(attRef!.Tag))
            {
                var val = values[attRef.Tag];
                attRef.TextString = val.Item1;
                attRef.WidthFactor = GetWidthFactor(attRef);
            }
        }
    }

    /// <summary>
    /// 表の文字がはみ出しさないように補正値を返します。
    /// </summary>
    /// <param name="attRef"></param>
    /// <returns></returns>
    private double GetWidthFactor(AttributeReference attRef)
    {
        // Returns a width factor that keeps the text within n character heights, where n comes
        // from a tag ending in "{n}". Other tags, and text without bounds, keep their current
        // factor.
        var org = attRef.WidthFactor;

        if(!Regex.IsMatch(attRef.Tag,"{[0-9]+}$")){
            return org;
        }
        if(attRef.Bounds == null){
             return org;
        }

        //一旦、m_oAttRefの文字の横幅係数を1にして、文字の長さを測る
        attRef.WidthFactor = 1.0;
        // Measured at factor 1, so the ratio below is relative to the text's natural width; the
        // attribute keeps factor 1 until the caller assigns the result.
        var ext = attRef.Bounds.Value;
        var txtLen = ext.MaxPoint.X - ext.MinPoint.X;

        //変数に格納されている文字数に合わせて変更
        var pos = attRef.Tag.LastIndexOf("{", StringComparison.Ordinal) + 1;
        // Reads the digits between the last "{" and the final character: "TITLE{35}" gives 35.
        if(!double.TryParse(attRef.Tag.Substring(pos, attRef.Tag.Length - pos - 1),out var len)) {
            return org;
        }
        // Example: n 35 and height 3.5 allow 122.5 units, so text 245 wide gets 0.5. Text that
        // fits never gets less than 1, and an original factor above 1 is kept.
        var small = len * attRef.Height / txtLen;
        return (small < 1) ? small : org > 1 ? org : 1;
    }

    #endregion
    #region Edit

    /// <summary>
    /// Lets the user pick a placed load and enter a new value. Picks of supports or unknown objects
    /// print a message and ask again, and an empty or cancelled pick ends the command.
    /// </summary>
    public void EditSiji()
    {
        for (;;)
        {
            var opt = new PromptEntityOptions("\n図形を選択");
            opt.AllowNone = true;
            var res = _doc.Editor.GetEntity(opt);
            if (res.Status != PromptStatus.OK)
            {
                return;
            }
            // Only F, DStart and M entries are editable, since supports carry no entered value.
            var siji = SijiList.FirstOrDefault(a => a.ObjId == res.ObjectId && (a.Type == SijiType.F || a.Type == SijiType.DStart || a.Type == SijiType.M));
            if (siji is not null)
            {
                if (siji.Type == SijiType.F)
                {
                    // The default shown is the fixed starting value, not the symbol's current
                    // value; isUpdate keeps the symbol if the value prompt is cancelled.
                    double val = 1000;
                    if (!InputKaju(siji.ObjId, "集中荷重(N)", ref val, "FR", true))
                    {
                        return;
                    }
                    // The stored rotation is reused, so only the magnitude changes.
                    siji.Fx = -val * Math.Cos(siji.Rotation);
                    siji.Fz = -val * Math.Sin(siji.Rotation);
                }
                else if (siji.Type == SijiType.DStart)
                {
                    double val = 50;
                    if (!InputKaju(siji.ObjId, "分布荷重(N/mm)", ref val, "GLEICHLAST", true))
                    {
                        return;
                    }
                    siji.Fz = -val;
                }
                else if (siji.Type == SijiType.M)
                {
                    double val = 10;
                    if (!InputKaju(siji.ObjId, "曲げモーメント(Nm)", ref val, "EINZELMOMENT", true))
                    {
                        return;
                    }
                    siji.M = val;
                }
                return;
            }
            _doc.Editor.WriteMessage("\n無効なオブジェクトが選択されました。");
        }
    }

    /// <summary>
    /// Removes a picked support or load from both the drawing and SijiList; picks of other objects
    /// print a message and ask again.
    /// </summary>
    public void DeleteSiji()
    {
        for (;;)
        {
            var opt = new PromptEntityOptions("\n支持または荷重を選択");
            opt.AllowNone = true;
            var res = _doc.Editor.GetEntity(opt);
            if (res.Status != PromptStatus.OK)
            {
                return;
            }
            var siji = SijiList.FirstOrDefault(a => a.ObjId == res.ObjectId);
            if (siji is not null)
            {
                using (var tr = _doc.Database.TransactionManager.StartTransaction())
                using (var ent = tr.GetObject(siji.ObjId, OpenMode.ForWrite) as BlockReference)
                {
                    // Only the reference is erased; a distributed load's generated definition
                    // stays in the block table.
                    ent!.Erase();
                    SijiList.Remove(siji);
                    tr.Commit();
                }
                return;
            }
            _doc.Editor.WriteMessage("\n無効なオブジェクトが選択されました。");
        }
    }
    #endregion

    #region Jig

    /// <summary>
    /// プレビュー用のJIGクラスです。
    /// </summary>
    private class PreviewSiji : DrawJig, IDisposable
    {
        /// <summary>
        /// The UCS is fixed at construction, so clamping and the base point use the beam frame that
        /// was current when CreateSiji started the drag.
        /// </summary>
        private readonly Editor _editor;
        private readonly Matrix3d _ucs;
        private readonly Matrix3d _ucsInv;
        private readonly double _len;
        private readonly Entity _entity;
        private readonly string _prompt;
        /// <summary>
        /// Last cursor point reported by PointMonitor, in world coordinates; Mat projects it onto
        /// the beam.
        /// </summary>
        private Point3d _computedPoint;

        /// <summary>
        /// Distance from the beam start returned by the last Sampler call; CreateSiji uses it when
        /// the drag ends with a typed value.
        /// </summary>
        public double Dist { get; set; }

        public PreviewSiji(Editor editor, double len, Entity entity, string prompt)
        {
            _editor = editor;
            _ucs = _editor.CurrentUserCoordinateSystem;
            _ucsInv = _editor.CurrentUserCoordinateSystem.Inverse();
            _len = len;
            _entity = entity;
            _prompt = prompt;
            // Because the handler is attached here, the jig must be disposed to detach it;
            // CreateSiji does this through its using declaration.
            _editor.PointMonitor += EditorOnPointMonitor;
        }

        public void Dispose()
        {
            _editor.PointMonitor -= EditorOnPointMonitor;
        }

        private void EditorOnPointMonitor(object sender, PointMonitorEventArgs e)
        {
            _computedPoint = e.Context.ComputedPoint;
        }

        public Matrix3d Mat
        {
            get
            {
                var pos1 = _computedPoint.TransformBy(_ucsInv);
                // Projects the cursor onto the beam's X axis and clamps it to 0..len: on a 2000
                // beam, local X 2500 gives 2000 and -30 gives 0. Y and Z are dropped so the symbol
                // stays on the beam.
                return Matrix3d.Displacement(new Vector3d(pos1.X < 0 ? 0 : pos1.X > _len ? _len : pos1.X,0,0)).PreMultiplyBy(_ucs);
            }
        }

        protected override SamplerStatus Sampler(JigPrompts prompts)
        {
            // The base point is the beam start in world coordinates, so both the rubber band and a
            // typed distance are measured from LineStart.
            var opt = new JigPromptDistanceOptions($"\n{_prompt} or 基点からの距離を入力")
            {
                UseBasePoint = true,
                BasePoint = Origin.TransformBy(_ucs),
                DefaultValue = 0,
                Cursor = CursorType.RectangularCursor
            };
            var res = prompts.AcquireDistance(opt);
            if (res.Status != PromptStatus.OK)
            {
                return SamplerStatus.Cancel;
            }
            // Returns OK whether or not the distance changed since the last call.
            Dist = res.Value;
            return SamplerStatus.OK;
        }

        protected override bool WorldDraw(Itjp.Ijcad.GraphicsInterface.WorldDraw draw)
        {
            // With no geometry to draw into, the call ends without drawing.
            if (draw.Geometry is null)
                return true;

            // A transformed clone is drawn, so the real reference, still at the origin, is not
            // moved by the preview.
            using var ent = (Entity)_entity.Clone();
            ent.Visible = true;

            var m = Mat;
            ent.TransformBy(m);

            draw.Geometry.Draw(ent);

            return true;
        }
    }
    #endregion
}
