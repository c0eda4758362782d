/*
 * Provides the drawing commands that create, edit, regenerate and erase cabinets and their inner
 * boards on the current page. Each cabinet and board is kept as a block definition plus one block
 * reference. The command methods find the page reactor or the active document, get the
 * CabinetManager for the project database and let the user pick a shape. They then call the static
 * helpers, which show a modal form, rebuild block contents inside transactions and persist the
 * shape through Save. CreateCabinetBlockTableRecord draws the flat views of a cabinet (front, top,
 * bottom, sides, door) as tagged polylines, dimensions, board references and hidden outlines. It
 * then calls ApplyMultiView to project the devices on each board onto the other faces. Adding,
 * editing or erasing a board redraws its parent cabinet, because the cabinet block holds its own
 * copies of the boards.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Utility;

using EVNETO.Common.Attribute;
using EVNETO.Common.Interaction;
using EVNETO.Catalog;
using EVNETO.DBManager;
using EVNETO.Reactor;
using EVNETO.PageObject;

using Itjp.Ijcad.Colors;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.Runtime;
using Itjp.Ijcad.ApplicationServices;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// テスト・デバッグ用コマンドクラス
    /// </summary>
    class CmdCabinet
    {
        #region AddCabinet

        /// <summary>
        /// Starts a new CabinetShape that knows only the current page id, then runs it through the
        /// shared edit flow. That flow shows the form and, on OK, builds the block and lets the
        /// user drag the reference into place.
        /// </summary>
        [CommandMethodAttribute("AddCabinet")]
        public static void AddCabinet()
        {
            var pageReactor = EVNETO.Reactor.EVNETOPageObjectManager.Current;
            // Without a current page reactor there is no page id or project database path, so the
            // command ends silently.
            if (pageReactor == null)
            {
                return;
            }

            long pageId = pageReactor.PageNodeId;

            // The manager is looked up by the project database path, so every command on pages of
            // the same project gets the cabinet list for that path.
            var cabiMgr = CabinetManager.GetManager(pageReactor.ProjectDBPath);
            // The return value is ignored; a cancelled form or a cancelled placement simply leaves
            // nothing in the drawing.
            EditCabinet(new CabinetShape() { PageNodeId = pageId }, cabiMgr);
        }

        #endregion

        #region EditCabinet

        /// <summary>
        /// Instance command that edits an existing cabinet. The page id and project path come from
        /// the active document rather than the page reactor, and the user picks the cabinet through
        /// SelectCabinet.
        /// </summary>
        [CommandMethodAttribute("EditCabinet")]
        public void EditCabinet()
        {
            Document activeDoc = Application.DocumentManager.MdiActiveDocument;

            long pageId;
            string projPath;
            // A false result means no project database or page id could be resolved for the
            // document, so there is nothing to edit.
            if (!ProjectUtility.GetProjDBAndPageID(activeDoc, out pageId, out projPath))
            {
                return;
            }

            var cabiMgr = CabinetManager.GetManager(projPath);

            var cabi = cabiMgr.SelectCabinet(activeDoc);
            // Null means the user picked nothing or picked something that is not a known cabinet,
            // and the command ends.
            if (cabi == null)
            {
                return;
            }

            EditCabinet(cabi, cabiMgr);
        }

        /// <summary>
        /// Returns true only when the cabinet was placed or found, saved, added to the manager and
        /// committed. It returns false for a null shape, a dialog closed with anything but OK, or a
        /// cancelled placement drag.
        /// </summary>
        public static bool EditCabinet(CabinetShape cabi, CabinetManager cabiMgr)
        {
            if (cabi == null)
            {
                return false;
            }

            Document activeDoc = Application.DocumentManager.MdiActiveDocument;
            Database db = activeDoc.Database;

            // The option string stored on the shape is parsed into catalog attributes that the
            // form is opened with.
            var attr = CatalogItemAttribute.FromString(cabi.Option);

            using (var frmCabi = new FormCabinet(cabi, attr))
            {
                // Every other cabinet's name is handed to the form; the edited shape is excluded
                // by reference comparison. The Where/Select query is deferred, so it is evaluated
                // whenever the form enumerates it.
                frmCabi.RegisteredNames = cabiMgr.CabinetShapes.Where(x => x != cabi).Select(x => x.Name);

                List<string> dimstyles = new List<string>();
                // Read-only transaction used just to list dimension styles; it is disposed without
                // Commit because nothing is changed.
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    dimstyles.AddRange(
                        DwgInfoUtils.GetSymbolTableNames(tr, db.DimStyleTableId));
                    using (var recCurrentDimStyle = tr.GetObject(db.Dimstyle, OpenMode.ForRead) as DimStyleTableRecord)
                    {
                        // Remove followed by Insert(0) moves the current dimension style to the
                        // front without duplicating it, e.g. [A, B, C] with B current becomes [B,
                        // A, C].
                        dimstyles.Remove(recCurrentDimStyle.Name);
                        dimstyles.Insert(0, recCurrentDimStyle.Name);
                    }
                }

                frmCabi.DimStyles = dimstyles;

                // Any result other than OK returns before the drawing is touched.
                if (Application.ShowModalDialog(frmCabi) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
                // Outer transaction for the whole rebuild. The helpers below open nested
                // transactions and commit them into this one, so when this transaction is disposed
                // without Commit (placement cancelled) their changes are rolled back with it.
                using (var tr = db.TransactionManager.StartTransaction())
                {
                    foreach (var board in cabi)
                    {
                        // Only door-top boards are tied to the cabinet's door size; every other
                        // board keeps the size set on it.
                        if (board.Face == CabinetShape.eFace.eDoorTop)
                        {
                            // Resizing happens only when a size differs beyond the IsEqualReal
                            // tolerance, so an unchanged door does not trigger a board rebuild.
                            if (!MathUtility.IsEqualReal(board.W, cabi.DoorW)
                                || !MathUtility.IsEqualReal(board.H, cabi.DoorH))
                            {
                                board.W = cabi.DoorW;
                                board.H = cabi.DoorH;
                                // The two-argument overload is used, so the board's linetype scale
                                // comes from the page scale ratio.
                                CreateBoardBlock(db, board); //ここで寸法が更新される
                                board.Save(db);
                            }
                        }
                    }

                    //OKなら、２Ｄバージョン生成＆キャビネット図形再生成
                    var cabiId = CreateCabinetBlockTableRecord(db, cabi);

                    // Opened for read only; it is upgraded to write later, and only if a new
                    // reference has to be appended.
                    var recBTR_Current = tr.GetObject(
                        DwgInfoUtils.GetBlockTableRecordId(db, null, false),
                        OpenMode.ForRead) as BlockTableRecord;


                    var objId = ObjectId.Null;

                    // A shape with a valid id maps its saved handle back to an ObjectId. If that
                    // reference has been erased, ToObjectId can give an invalid id, and the code
                    // then falls through to the placement drag.
                    if (cabi.EVNETOId.IsValid)
                    {
                        objId = DwgInfoUtils.ToObjectId(db, cabi.Handle);
                    }
                    else
                    {
                        // With no valid id, the current space is scanned for a reference to the
                        // same definition, and the first match is taken. This means a second
                        // reference is not placed when the block is already inserted.
                        foreach (ObjectId id in recBTR_Current)
                        {
                            if (DwgInfoUtils.IsObjectClass(id, typeof(BlockReference)))
                            {
                                var blk = tr.GetObject(id, OpenMode.ForRead, false, true) as BlockReference;
                                if (blk.BlockTableRecord == cabiId)
                                {
                                    objId = id;
                                    break;
                                }
                            }
                        }

                    }

                    // Stays 1.0 for actual-scale drawings; otherwise the page scale ratio is used
                    // as a uniform reference scale, e.g. a ratio of 50 gives Scale3d(50).
                    double lineScale = 1.0;

                    if (!objId.IsValid)
                    {
                        // If the drag is cancelled, the reference never enters the database and is
                        // just disposed at the end of this block.
                        using (var blockRef = new BlockReference(Point3d.Origin, cabiId))
                        {
                            if (!DwgInfoUtils.IsActualScale(tr, db))
                            {
                                lineScale = DwgInfoUtils.GetPageScaleRatio(cabiMgr.DBPath, cabi.PageNodeId);
                            }
                            blockRef.ScaleFactors = new Scale3d(lineScale);

                            // The jig only drags the reference; appending it to the space is done
                            // here, after an OK status.
                            var jigpp = new BlockJig(blockRef, addBlock:false);

                            var status = UsePickOrPromptSelector.DragWithoutObjectSnap(activeDoc.Editor, jigpp);
                            // Any status other than OK leaves objId null, so the method skips
                            // saving and returns false without committing.
                            if (status.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
                            {
                                recBTR_Current.UpgradeOpen();
                                objId = recBTR_Current.AppendEntity(blockRef);
                                tr.AddNewlyCreatedDBObject(blockRef, true);
                            }
                        }
                    }

                    if (objId.IsValid)
                    {
                        // The shape records its reference and is registered with the manager
                        // before Commit, so both happen only for a placed or found cabinet.
                        cabi.Save(objId);
                        cabiMgr.Add(cabi);

                        tr.Commit();
                        return true;
                    }
                }
            }

            // Reached on a cancelled placement; the outer transaction was disposed without Commit.
            return false;
        }
        #endregion

        #region AddBoard

        /// <summary>
        /// Picks a cabinet on the page's document and passes the result on unchecked. AddBoardImpl
        /// accepts null, and the board is then not attached to any cabinet.
        /// </summary>
        [CommandMethodAttribute("AddBoard")]
        public void AddBoard()
        {
            var pageReactor = EVNETO.Reactor.EVNETOPageObjectManager.Current;
            if (pageReactor == null)
            {
                return;
            }
            var cabiMgr = CabinetManager.GetManager(pageReactor.ProjectDBPath);
            var cabi = cabiMgr.SelectCabinet(pageReactor.Document);

            AddBoardImpl(cabi);
        }

        /// <summary>
        /// Flow: show the form for a new board → attach it to the cabinet and turn on the matching
        /// face → redraw the cabinet → build the board block → find or drag its reference. If no
        /// reference results, the cabinet change is undone and the block definition erased. On
        /// success, board editing is started for the new reference.
        /// </summary>
        public static void AddBoardImpl(CabinetShape cabi)
        {
            var pageReactor = EVNETO.Reactor.EVNETOPageObjectManager.Current;
            if (pageReactor == null)
            {
                return;
            }

            Document activeDoc = pageReactor.Document;
            long pageId = pageReactor.PageNodeId;
            string projPath = pageReactor.ProjectDBPath;
            Database db = activeDoc.Database;

            // The board is created with the picked cabinet as parent even when that is null or a
            // dummy cabinet.
            var board = new InnerBoard(cabi);
            using (var frmBoard = new FormBoard(board))
            {
                if (Application.ShowModalDialog(frmBoard) != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
            }

            // Null and dummy cabinets are skipped here: the board is not added to their list, no
            // face is switched on and nothing is redrawn.
            if (cabi != null && !cabi.IsDummy)
            {
                cabi.Add(board);

                // A right or left board switches on that side view, and a door or door-top board
                // switches on the door view. Any other face, including front, leaves the cabinet
                // flags as they were.
                switch (board.Face)
                {
                    case CabinetShape.eFace.eRight:
                        cabi.Right = true;
                        break;
                    case CabinetShape.eFace.eLeft:
                        cabi.Left = true;
                        break;
                    case CabinetShape.eFace.eDoor:
                    case CabinetShape.eFace.eDoorTop:
                        cabi.Door = true;
                        break;
                }

                // The cabinet is redrawn and saved before the board's own reference exists, so the
                // cabinet block already contains the new board.
                CreateCabinetBlockTableRecord(db, cabi);
                cabi.Save(db);
            }

            double lineScale = 1.0;
            // Short transaction used only to read the scale setting; it is never committed.
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                if (!DwgInfoUtils.IsActualScale(tr, db))
                {
                    lineScale = DwgInfoUtils.GetPageScaleRatio(projPath, pageId);
                }
            }

            // The board block is built with the same scale that the reference below will carry.
            var idBlockDef = CreateBoardBlock(db, board, lineScale);

            var objId = ObjectId.Null;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                // Current space is opened for write up front, since a new board reference may be
                // appended to it.
                var recBTR_Current = tr.GetObject(db.CurrentSpaceId, OpenMode.ForWrite) as BlockTableRecord;

                if (board.EVNETOId.IsValid)
                {
                    objId = DwgInfoUtils.ToObjectId(db, board.Handle);
                }
                else
                {
                    foreach (ObjectId id in recBTR_Current)
                    {
                        if (DwgInfoUtils.IsObjectClass(id, typeof(BlockReference)))
                        {
                            var blk = tr.GetObject(id, OpenMode.ForRead, false, true) as BlockReference;
                            // The first reference in the current space whose definition is the
                            // board block is taken as the board's reference.
                            if (blk.BlockTableRecord == idBlockDef)
                            {
                                objId = blk.ObjectId;
                                break;
                            }
                        }
                    }
                }

                // When no reference exists, the user drags a new one, scaled by lineScale, into
                // place.
                if (!objId.IsValid)
                {
                    var blockRef = new BlockReference(Point3d.Origin, idBlockDef);
                    blockRef.ScaleFactors = new Scale3d(lineScale);

                    var jigpp = new BlockJig(blockRef, addBlock:false);

                    var status = UsePickOrPromptSelector.DragWithoutObjectSnap(activeDoc.Editor, jigpp);
                    if (status.Status == Itjp.Ijcad.EditorInput.PromptStatus.OK)
                    {
                        objId = recBTR_Current.AppendEntity(blockRef);
                        tr.AddNewlyCreatedDBObject(blockRef, true);
                    }
                }

                if (objId.IsValid)
                {
                    board.Save(objId);
                }
                else
                {
                    // Rollback path when no reference resulted: the board leaves the cabinet, the
                    // cabinet is redrawn and saved without it, and the board's block definition is
                    // erased. Commit still runs, so this undo is stored as well.
                    if (cabi != null && !cabi.IsDummy)
                    {
                        cabi.Remove(board);
                        CreateCabinetBlockTableRecord(db, cabi);
                        cabi.Save(db);
                    }

                    var recBlock = tr.GetObject(idBlockDef, OpenMode.ForWrite) as BlockTableRecord;
                    if (recBlock != null)
                    {
                        recBlock.Erase();
                    }
                }

                tr.Commit();
            }

            // Board editing starts only after Commit, so the handle passed refers to a reference
            // that is already in the database.
            if (objId.IsValid)
            {
                DBTreeManager.Instance.StartBoardEdit(objId.Handle.ToString());
            }
        }
        #endregion

        #region EditBoard

        /// <summary>
        /// Picks a board and hands it on unchecked; EditBoardImpl returns false for null.
        /// </summary>
        [CommandMethodAttribute("EditBoard")]
        /// <summary>
        /// 部材の属性変更コマンド。
        /// どこかからの呼び出しがやってくるのかと思って、置いています。
        /// </summary>
        public void EditBoard()
        {
            var pageReactor = EVNETO.Reactor.EVNETOPageObjectManager.Current;
            if (pageReactor == null)
            {
                return;
            }

            Document activeDoc = pageReactor.Document;
            Database db = activeDoc.Database;

            var cabiMgr = CabinetManager.GetManager(pageReactor.ProjectDBPath);

            var board = cabiMgr.SelectBoard(activeDoc);

            EditBoardImpl(board, db);
        }

        /// <summary>
        /// Returns false for a null board or a cancelled form, otherwise true. The board's
        /// reference is not moved; only the parent cabinet's drawing and the board's block contents
        /// are rebuilt.
        /// </summary>
        public static bool EditBoardImpl(InnerBoard board, Database db)
        {
            if (board == null)
            {
                return false;
            }
            var cabi = board.Parent;
            // The board's option string is parsed into catalog attributes that the form is opened
            // with, as for cabinets.
            var attr = CatalogItemAttribute.FromString(board.Option);

            using (var frmBoard = new FormBoard(board, attr))
            {
                if (Application.ShowModalDialog(frmBoard) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            // Same face switching as in AddBoardImpl; a board whose face changed to a side or door
            // turns that view on, but no view is ever switched off here.
            if (cabi != null && !cabi.IsDummy)
            {
                switch (board.Face)
                {
                    case CabinetShape.eFace.eRight:
                        cabi.Right = true;
                        break;
                    case CabinetShape.eFace.eLeft:
                        cabi.Left = true;
                        break;
                    case CabinetShape.eFace.eDoor:
                    case CabinetShape.eFace.eDoorTop:
                        cabi.Door = true;
                        break;
                }

                CreateCabinetBlockTableRecord(db, cabi);
                cabi.Save(db);
            }

            // Runs after the cabinet redraw, which also rebuilds this board's block with the
            // cabinet reference's scale. This call rebuilds it again with the page scale ratio, so
            // that linetype scale is the one that remains.
            CreateBoardBlock(db, board);
            board.Save(db);

            return true;
        }

        #endregion

        #region 図形生成

        /// <summary>
        /// Finds or creates the cabinet's block definition, erases everything in it and redraws
        /// every view, dimension and board from the shape's current values. Returns the definition
        /// id, or ObjectId.Null for a null shape.
        /// </summary>
        public static ObjectId CreateCabinetBlockTableRecord(Database db, CabinetShape cabi)
        {
            var id2DCabiDef = ObjectId.Null;

            if (cabi == null)
            {
                return id2DCabiDef;
            }

            // Stays 1.0 unless the drawing is not actual scale and the cabinet already has a
            // reference. In that case the reference's X scale is used for board blocks and hidden
            // outlines drawn inside the definition.
            double blockScale = 1.0;

            using (var tr = db.TransactionManager.StartTransaction())
            {
                BlockTableRecord recBTR_Cabi = null;

                if (cabi.EVNETOId.IsValid)
                {
                    //一度削除している可能性がある。
                    var objId = DwgInfoUtils.ToObjectId(db, cabi.Handle);

                    if (objId.IsValid)
                    {
                        var blk = tr.GetObject(objId, OpenMode.ForRead, false, true) as BlockReference;
                        id2DCabiDef = blk.BlockTableRecord;
                        if (!DwgInfoUtils.IsActualScale(tr, db))
                        {
                            var scale = blk.ScaleFactors;
                            blockScale = scale.X;
                        }
                        recBTR_Cabi = tr.GetObject(id2DCabiDef, OpenMode.ForWrite) as BlockTableRecord;
                        // Renaming keeps the reused definition's name in step with BlockName if
                        // the shape's name has changed.
                        recBTR_Cabi.Name = cabi.BlockName;
                    }
                }
                if (!id2DCabiDef.IsValid)
                {
                    // Used when the shape has no valid id or its saved reference no longer
                    // resolves.
                    id2DCabiDef = DwgInfoUtils.GetBlockTableRecordId(db, cabi.BlockName, true);
                    recBTR_Cabi = tr.GetObject(id2DCabiDef, OpenMode.ForWrite) as BlockTableRecord;
                }

                // Every entity in the definition is erased, board references included; each is
                // forced open even on locked layers, so nothing from the previous drawing
                // survives.
                foreach (ObjectId id in recBTR_Cabi)
                {
                    var ent = tr.GetObject(id, OpenMode.ForWrite, false, true) as Entity;
                    if (ent != null)
                    {
                        ent.Erase();
                    }
                }

                // View layout around the front rectangle (W×H at the origin). With W=600, H=800,
                // Pitch=100, DoorD=20, D=400 and FrameD=400: the top strip starts at y=920, the
                // bottom strip spans y=-500..-100, the right strip starts at x=720, and the left
                // strip spans x=-500..-100.
                var lFront = CreateRectVertex(Point3d.Origin, cabi.W, cabi.H);
                var lTop = CreateRectVertex(new Point3d(0, cabi.H + cabi.Pitch + cabi.DoorD, 0)
                    , cabi.W, cabi.FrameD);
                var lBottom = CreateRectVertex(new Point3d(0, -cabi.Pitch - cabi.D, 0)
                     , cabi.W, cabi.FrameD);
                var lRight = CreateRectVertex(new Point3d(cabi.W + cabi.Pitch + cabi.DoorD, 0, 0)
                    , cabi.FrameD, cabi.H);
                var lLeft = CreateRectVertex(new Point3d(-cabi.D - cabi.Pitch, 0, 0)
                     , cabi.FrameD, cabi.H);
                // Half the difference between cabinet and door size centres the door, e.g. W=600
                // and DoorW=560 give offsetx=20.
                var offsetx = (cabi.W - cabi.DoorW) * 0.5;
                var offsety = (cabi.H - cabi.DoorH) * 0.5;
                // The door view is drawn left of the front, and a further Pitch+D to the left when
                // the left view is shown. With the numbers above and Left on, x=-1180, so the door
                // spans -1180..-620 and clears the left strip at -500..-100; with Left off, it
                // spans -680..-120.
                var lDoor = CreateRectVertex(new Point3d(
                    (cabi.Left ? -cabi.Pitch - cabi.D : 0) - cabi.Pitch - cabi.W + offsetx, offsety, 0)
                    , cabi.DoorW, cabi.DoorH);
                // Door edge strips, DoorD thick, in the gap beside each front edge. The right one
                // spans x=W+Pitch..W+Pitch+DoorD, which ends exactly where the right strip starts,
                // and the top one ends where the top strip starts.
                var lDoorR = CreateRectVertex(new Point3d(cabi.W + cabi.Pitch, offsety, 0)
                    , cabi.DoorD, cabi.DoorH);
                var lDoorL = CreateRectVertex(new Point3d(-cabi.Pitch - cabi.DoorD, offsety, 0)
                    , cabi.DoorD, cabi.DoorH);
                var lDoorT = CreateRectVertex(new Point3d(offsetx, cabi.H + cabi.Pitch, 0)
                    , cabi.DoorW, cabi.DoorD);
                var lDoorB = CreateRectVertex(new Point3d(offsetx, -cabi.Pitch - cabi.DoorD, 0)
                    , cabi.DoorW, cabi.DoorD);


                // The application name must be registered before XData under it can be attached to
                // the polylines below.
                XDataUtility.RegAppName(db, "CabinetFace");

                // Each view is a closed polyline tagged with CabinetFace XData holding the face
                // enum's text. Door edge strips carry their side's face combined with eDoor.
                Action<List<Point3d>, CabinetShape.eFace> addPoly = (vertex, face) =>
                    {
                        Polyline pl = CreatePolyline(vertex);
                        var buf = new ResultBuffer();
                        XDataUtility.Add(buf, DxfCode.ExtendedDataRegAppName, "CabinetFace");
                        XDataUtility.Add(buf, DxfCode.ExtendedDataAsciiString, face.ToString());
                        pl.XData = buf;
                        recBTR_Cabi.AppendEntity(pl);
                        tr.AddNewlyCreatedDBObject(pl, true);
                    };

                // The front view is always drawn; each other view and its door strip only when its
                // flag is on.
                addPoly(lFront, CabinetShape.eFace.eFront);
                if (cabi.Top)
                {
                    addPoly(lTop, CabinetShape.eFace.eTop);
                    addPoly(lDoorT, CabinetShape.eFace.eTop | CabinetShape.eFace.eDoor);

                }
                if (cabi.Bottom)
                {
                    addPoly(lBottom, CabinetShape.eFace.eBottom);
                    addPoly(lDoorB, CabinetShape.eFace.eBottom | CabinetShape.eFace.eDoor);
                }
                if (cabi.Right)
                {
                    addPoly(lRight, CabinetShape.eFace.eRight);
                    addPoly(lDoorR, CabinetShape.eFace.eRight | CabinetShape.eFace.eDoor);
                }
                if (cabi.Left)
                {
                    addPoly(lLeft, CabinetShape.eFace.eLeft);
                    addPoly(lDoorL, CabinetShape.eFace.eLeft | CabinetShape.eFace.eDoor);
                }
                if (cabi.Door)
                {
                    addPoly(lDoor, CabinetShape.eFace.eDoor);
                }

                // The cabinet's own dimension style is used only when DrawDim is set. A name that
                // does not resolve falls back to the drawing's current style.
                var dimStyleId = db.Dimstyle;
                if (cabi.DrawDim)
                {
                    dimStyleId = DwgInfoUtils.GetSymbolTableRecordId(db.DimStyleTableId, cabi.DimStyle);
                }

                if (!dimStyleId.IsValid)
                {
                    dimStyleId = db.Dimstyle;
                }

                // Does nothing unless DrawDim is set. Otherwise it adds a rotated dimension
                // between p1 and p2 with its line through dimPt; the text "<>" shows the measured
                // length, and the size follows the cabinet's DimScale.
                Action<Point3d, Point3d, Point3d, double> addElev = (p1, p2, dimPt, ang) =>
                {
                    if (!cabi.DrawDim)
                    {
                        return;
                    }
                    using (var dim = new RotatedDimension(ang, p1, p2,
                        dimPt, "<>", dimStyleId))
                    {
                        dim.Dimscale = cabi.DimScale;
                        recBTR_Cabi.AppendEntity(dim);
                        tr.AddNewlyCreatedDBObject(dim, true);
                    }
                };

                // Dimension lines sit half a pitch outside the edge they measure, e.g. Pitch=100
                // puts them 50 units away.
                var shift = cabi.Pitch * 0.5;

                //入り隅寸法-front
                var lDat = cabi.Right ? lRight : lFront;
                {
                    var p1 = lDat.GetRBPoint();
                    var p2 = lDat.GetRTPoint();
                    var p3 = new Point3d(p1.X + shift, p1.Y, 0);
                    addElev(p1, p2, p3, Math.PI * 0.5);
                }
                //幅寸法-front
                {
                    var p1 = lFront.GetLBPoint();
                    var p2 = lFront.GetRBPoint();
                    var p3 = new Point3d(p1.X, p1.Y - shift, 0);
                    addElev(p1, p2, p3, 0);
                }
                //ビジョン寸法-left right
                if (cabi.Right || cabi.Left)
                {
                    var lDatV = cabi.Right ? lRight : lLeft;
                    var p1 = lDatV.GetLBPoint();
                    var p2 = lDatV.GetRBPoint();
                    var p3 = new Point3d(p1.X, p1.Y - shift, 0);
                    addElev(p1, p2, p3, 0);
                    var dimY = p3.Y;

                    var lDatDoor = cabi.Right ? lDoorR : lDoorL;
                    var p4 = lDatDoor.GetLBPoint();
                    var p5 = lDatDoor.GetRBPoint();
                    if (cabi.Right)
                    {
                        // For the right side, the door strip's two points are swapped, which
                        // reverses that dimension's measuring direction.
                        Misc.Swap(ref p4, ref p5);
                    }
                    addElev(p4, p5, new Point3d(p4.X, dimY, 0), 0);
                }
                //ビジョン寸法-top bottom
                else if (cabi.Top || cabi.Bottom)
                {
                    var lDatV = cabi.Top ? lTop : lBottom;
                    var p1 = lDatV.GetRBPoint();
                    var p2 = lDatV.GetRTPoint();
                    var p3 = new Point3d(p1.X + shift, p1.Y, 0);
                    addElev(p1, p2, p3, Math.PI * 0.5);
                    var dimX = p3.X;

                    var lDatDoor = cabi.Top ? lDoorT : lDoorB;
                    var p4 = lDatDoor.GetRBPoint();
                    var p5 = lDatDoor.GetRTPoint();
                    if (cabi.Top)
                    {
                        Misc.Swap(ref p4, ref p5);
                    }
                    addElev(p4, p5, new Point3d(dimX, p4.Y, 0), Math.PI * 0.5);
                }

                //ドア寸法-front
                if (cabi.Door)
                {
                    var lDatD = lDoor;
                    var p1 = lDatD.GetLBPoint();
                    var p2 = lDatD.GetLTPoint();
                    var p3 = new Point3d(p1.X - shift, p1.Y, 0);
                    addElev(p1, p2, p3, Math.PI * 0.5);

                    //ビジョン下げ
                    p1 = lDatD.GetLBPoint();
                    p2 = lDatD.GetRBPoint();
                    var y = p1.Y - shift;
                    p3 = new Point3d(p1.X, y, 0);
                    addElev(p1, p2, p3, 0);
                }


                // Hidden linetype id used for board references and outlines; AppendBoardPolyline
                // skips it if it is not valid.
                var idHidden = LineTypeUtility.GetHidden(db);

                // Board outlines carry XData under XD_BOARD, so that name is registered before any
                // outline is added.
                XDataUtility.RegAppName(db, InnerBoard.XD_BOARD);
                // Rebuilds the board's block at blockScale, inserts a reference at pos, applies
                // the given transform and, when asked, gives the reference the hidden linetype.
                // The board block's own geometry is ByBlock, so it takes this linetype.
                Action<Point3d, InnerBoard, Matrix3d, bool> addBoard = (pos, board, trans, isHiddenLine) =>
                    {
                        var blkBoard = CreateBoardBlock(db, board, blockScale);
                        var blkRef = new BlockReference(pos, blkBoard);
                        blkRef.TransformBy(trans);
                        if(isHiddenLine)
                        {
                            blkRef.LinetypeId = idHidden;
                        }
                        recBTR_Cabi.AppendEntity(blkRef);
                        tr.AddNewlyCreatedDBObject(blkRef, true);
                    };

                cabi.SortBoards();
                var identity = Matrix3d.Identity;
                // Front view pass. Front and door-top boards are inserted as block references,
                // while right and left boards show only as T×H outlines measured in from the
                // front's right or left edge by Z.
                foreach (var brd in cabi)
                {
                    if (brd.Face == CabinetShape.eFace.eFront)
                    {
                        // Offset from the front's LT point by (X, -Y, Z-D). For example,
                        // LT=(0,800) with X=50, Y=100, Z=30 and D=400 gives (50,700,-370). Y grows
                        // downward because the board profile hangs below its insertion point.
                        var pt = lFront.GetLTPoint().Move(brd.X, -brd.Y, -cabi.D + brd.Z);

                        addBoard(pt, brd, identity, true);
                    }
                    else if (brd.Face == CabinetShape.eFace.eRight)
                    {
                        var dr = lFront.GetRTPoint();
                        // Right board seen edge-on in the front view. With RT=(600,800), Z=0,
                        // T=18, Y=0 and H=800, the outline's LB is (582,0), so it sits flush with
                        // the right edge.
                        var vertex = CreateRectVertex(new Point3d(dr.X - brd.Z - brd.T, dr.Y - brd.Y - brd.H, 0),
                            brd.T, brd.H);
                        AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                    }
                    else if (brd.Face == CabinetShape.eFace.eLeft)
                    {
                        var dr = lFront.GetLTPoint();
                        var vertex = CreateRectVertex(new Point3d(dr.X + brd.Z, dr.Y - brd.Y - brd.H, 0),
                            brd.T, brd.H);
                        AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                    }
                    else if (brd.Face == CabinetShape.eFace.eDoorTop)
                    {
                        var pt = lDoor.GetLTPoint().Move(brd.X, -brd.Y, -cabi.D + brd.Z);
                        addBoard(pt, brd, identity, true);
                    }
                }
                // Right view pass. Right boards are inserted mirrored about the strip's vertical
                // centre line, front boards appear as edge-on outlines, and door boards as
                // outlines placed from the strip's left edge minus DoorD.
                if (cabi.Right)
                {
                    var ext = ToExtents(lRight);

                    foreach (var brd in cabi)
                    {
                        if (brd.Face == CabinetShape.eFace.eRight)
                        {
                            var pos = new Point3d(ext.MinPoint.X + brd.X, ext.MaxPoint.Y - brd.Y, brd.Z);
                            var trans = Matrix3d.Identity;
                            // Only the mirror matrix is kept, so disposing the temporary line
                            // afterwards does not affect it.
                            using (var line = GetCenterLineV(ext))
                            {
                                trans = Matrix3d.Mirroring(line);
                            }
                            addBoard(pos, brd, trans, true);
                        }
                        else if (brd.Face == CabinetShape.eFace.eFront)
                        {
                            //キャビネット内部のRIGHT見え側
                            var dr = lRight.GetRTPoint();
                            var vertex = CreateRectVertex(new Point3d(dr.X - brd.Z - brd.T, dr.Y - brd.Y - brd.H, 0),
                                brd.T, brd.H);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eDoor)
                        {
                            //mini 神殿 右面(外側)
                            var vertex = CreateRectVertex(new Point3d(ext.MinPoint.X - cabi.DoorD + brd.Z, offsety + cabi.DoorH - brd.Y - brd.H, 0),
                                brd.T, brd.H);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                    }
                }
                // Left view pass, laid out like the right pass but measured from the left strip's
                // left edge. Door boards are placed from its right edge plus DoorD.
                if (cabi.Left)
                {
                    var ext = ToExtents(lLeft);

                    foreach (var brd in cabi)
                    {
                        if (brd.Face == CabinetShape.eFace.eLeft)
                        {
                            var pos = new Point3d(ext.MinPoint.X + brd.X, ext.MaxPoint.Y - brd.Y, brd.Z);
                            var trans = Matrix3d.Identity;
                            using (var line = GetCenterLineV(ext))
                            {
                                trans = Matrix3d.Mirroring(line);
                            }
                            addBoard(pos, brd, trans, true);
                        }
                        else if (brd.Face == CabinetShape.eFace.eFront)
                        {
                            var dr = lLeft.GetLTPoint();
                            var vertex = CreateRectVertex(new Point3d(dr.X + brd.Z, dr.Y - brd.Y - brd.H, 0),
                                brd.T, brd.H);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eDoor)
                        {
                            var vertex = CreateRectVertex(new Point3d(ext.MaxPoint.X + cabi.DoorD - brd.Z - brd.T, offsety + cabi.DoorH - brd.Y - brd.H, 0),
                                brd.T, brd.H);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                    }
                }
                // Door view pass: door boards are inserted from the door's top-left corner with Z
                // negated and no mirroring.
                if (cabi.Door)
                {
                    var ext = ToExtents(lDoor);

                    foreach (var brd in cabi)
                    {
                        if (brd.Face == CabinetShape.eFace.eDoor)
                        {
                            var pos = new Point3d(ext.MinPoint.X + brd.X, ext.MaxPoint.Y - brd.Y, -brd.Z);
                            addBoard(pos, brd, identity, true);
                        }
                    }
                }
                // Top view pass. Front boards show as W×T strips measured down from the strip's
                // top edge by Z, side boards as T×W strips, and door boards as W×T strips placed
                // DoorD below the strip's bottom edge.
                if (cabi.Top)
                {
                    var ext = ToExtents(lTop);

                    foreach (var brd in cabi)
                    {
                        if (brd.Face == CabinetShape.eFace.eFront)
                        {
                            var dr = new Point3d(ext.MinPoint.X, ext.MaxPoint.Y, 0);
                            var vertex = CreateRectVertex(new Point3d(dr.X + brd.X, dr.Y - brd.Z - brd.T, 0),
                                brd.W, brd.T);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eRight)
                        {
                            var dr = ext.MaxPoint;
                            var vertex = CreateRectVertex(new Point3d(dr.X - brd.Z - brd.T, dr.Y - brd.X - brd.W, 0),
                                brd.T, brd.W);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eLeft)
                        {
                            var vertex = CreateRectVertex(new Point3d(ext.MinPoint.X + brd.Z, ext.MinPoint.Y + brd.X, 0),
                                brd.T, brd.W);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eDoor)
                        {
                            var vertex = CreateRectVertex(new Point3d(ext.MinPoint.X + offsetx + brd.X, ext.MinPoint.Y - cabi.DoorD + brd.Z, 0),
                                brd.W, brd.T);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                    }
                }
                // Bottom view pass. Front and side boards use the top-view placement and are then
                // mirrored about the strip's horizontal centre line. Door boards are not mirrored
                // and are placed from the strip's top edge plus DoorD.
                if (cabi.Bottom)
                {
                    var ext = ToExtents(lBottom);

                    var mirror = Matrix3d.Identity;
                    using (var line = GetCenterLineH(ext))
                    {
                        mirror = Matrix3d.Mirroring(line);
                    }

                    foreach (var brd in cabi)
                    {
                        if (brd.Face == CabinetShape.eFace.eFront)
                        {
                            var dr = new Point3d(ext.MinPoint.X, ext.MaxPoint.Y, 0);
                            var vertex = CreateRectVertex(new Point3d(dr.X + brd.X, dr.Y - brd.Z - brd.T, 0),
                                brd.W, brd.T).ConvertAll(p => p.TransformBy(mirror));
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eRight)
                        {
                            var dr = ext.MaxPoint;
                            var vertex = CreateRectVertex(new Point3d(dr.X - brd.Z - brd.T, dr.Y - brd.X - brd.W, 0),
                                brd.T, brd.W).ConvertAll(p => p.TransformBy(mirror));
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eLeft)
                        {
                            var vertex = CreateRectVertex(new Point3d(ext.MinPoint.X + brd.Z, ext.MinPoint.Y + brd.X, 0),
                                brd.T, brd.W).ConvertAll(p => p.TransformBy(mirror));
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                        else if (brd.Face == CabinetShape.eFace.eDoor)
                        {
                            var vertex = CreateRectVertex(new Point3d(ext.MinPoint.X + offsetx + brd.X, ext.MaxPoint.Y + cabi.DoorD - brd.Z - brd.T, 0),
                                brd.W, brd.T);
                            AppendBoardPolyline(tr, recBTR_Cabi, vertex, brd, idHidden, blockScale);
                        }
                    }
                }

                //平面図形が完成したので、多面をあてはめる
                foreach (var board in cabi)
                {
                    ApplyMultiView(tr, recBTR_Cabi, board, cabi.Faces);
                }

                tr.Commit();
            }

            return id2DCabiDef;
        }


        /// <summary>
        /// Grows a bounding box point by point. Extents3d is a struct, so AddPoint works on a copy
        /// that has to be assigned back to the nullable. An empty sequence returns a default
        /// Extents3d.
        /// </summary>
        static Extents3d ToExtents(IEnumerable<Point3d> pts)
        {
            Extents3d? ret = null;
            foreach (var pt in pts)
            {
                if (!ret.HasValue)
                {
                    ret = new Extents3d(pt, pt);
                }
                else
                {
                    var tmp = ret.Value;
                    tmp.AddPoint(pt);
                    ret = tmp;
                }
            }

            if (ret.HasValue)
            {
                return ret.Value;
            }
            return new Extents3d();
        }


        /// <summary>
        /// Vertical line through the box's mid X over its full height, e.g. extents
        /// (720,0)-(1120,800) give x=920 from y=0 to y=800.
        /// </summary>
        static Line3d GetCenterLineV(Extents3d ext)
        {
            var center = ext.MinPoint + (ext.MaxPoint - ext.MinPoint) * 0.5;
            return new Line3d(new Point3d(center.X, ext.MinPoint.Y, 0), new Point3d(center.X, ext.MaxPoint.Y, 0));
        }

        /// <summary>
        /// Horizontal line through the box's mid Y over its full width, used to mirror bottom-view
        /// outlines.
        /// </summary>
        static Line3d GetCenterLineH(Extents3d ext)
        {
            var center = ext.MinPoint + (ext.MaxPoint - ext.MinPoint) * 0.5;
            return new Line3d(new Point3d(ext.MinPoint.X, center.Y, 0), new Point3d(ext.MaxPoint.X, center.Y, 0));
        }


        /// <summary>
        /// Returns the four corners starting at ptLB and going through +W, then +H; this is
        /// counter-clockwise for positive sizes. Z is always 0, and a negative W or H flips the
        /// rectangle to the other side of ptLB.
        /// </summary>
        static List<Point3d> CreateRectVertex(Point3d ptLB, double W, double H)
        {
            return new List<Point3d>()
            {
                new Point3d(ptLB.X, ptLB.Y, 0),
                new Point3d(ptLB.X + W, ptLB.Y, 0),
                new Point3d(ptLB.X + W, ptLB.Y + H, 0),
                new Point3d(ptLB.X, ptLB.Y + H, 0),
            };
        }

        /// <summary>
        /// Adds vertices in input order with zero bulge and width, dropping Z. Closed joins the
        /// last vertex back to the first, so a four-point list gives a rectangle.
        /// </summary>
        static Polyline CreatePolyline(IEnumerable<Point3d> vertex)
        {
            Polyline pl = new Polyline();
            int no = 0;
            foreach (var v in vertex)
            {
                pl.AddVertexAt(no, new Point2d(v.X, v.Y), 0, 0, 0);
                no++;
            }
            pl.Closed = true;

            return pl;
        }

        /// <summary>
        /// 内部板材のブロック登録。
        /// 造作家具などの組込用
        /// </summary>
        private static ObjectId CreateBoardBlock(Database db, InnerBoard board)
        {
            // Unlike the other callers, this overload always uses the page scale ratio of the
            // board's page, without checking whether the drawing is actual scale.
            var strProjPath = ProjectUtility.GetProjectDBPath(ProjectUtility.GetDWGOwnerProject(db));
            var lineScale = DwgInfoUtils.GetPageScaleRatio(strProjPath, board.PageNodeId);

            return CreateBoardBlock(db, board, lineScale);
        }

        /// <summary>
        /// Finds or creates the board's block definition. Device references inside it are kept,
        /// re-parented, relocated and given a fresh front shape, and attribute definitions are
        /// kept; every other entity is redrawn. Returns the definition id.
        /// </summary>
        private static ObjectId CreateBoardBlock(Database db, InnerBoard board, double lineScale)
        {
            using (var tr = db.TransactionManager.StartTransaction())
            {
                //ブロック再生成
                //最終的なObjectId
                var id2DBoardDef = ObjectId.Null;
                BlockTableRecord recBTR_2DCabiDef = null;

                if (board.EVNETOId.IsValid)
                {
                    //一度削除している可能性がある。
                    var objId = DwgInfoUtils.ToObjectId(db, board.Handle);
                    // A board whose saved reference no longer resolves falls through to the lookup
                    // by BlockName below.
                    if (objId.IsValid)
                    {
                        id2DBoardDef = (tr.GetObject(objId, OpenMode.ForRead, false, true) as BlockReference).BlockTableRecord;
                        recBTR_2DCabiDef = tr.GetObject(id2DBoardDef, OpenMode.ForWrite) as BlockTableRecord;
                        recBTR_2DCabiDef.Name = board.BlockName;
                    }
                }
                if (!id2DBoardDef.IsValid)
                {
                    id2DBoardDef = DwgInfoUtils.GetBlockTableRecordId(db, board.BlockName, true);
                    recBTR_2DCabiDef = tr.GetObject(id2DBoardDef, OpenMode.ForWrite) as BlockTableRecord;
                }

                // The factory is bound to the board's page, so symbols are resolved against that
                // page's records.
                var factory = new PageObjectFactory(tr, db, board.PageNodeId);

                foreach (ObjectId objId in recBTR_2DCabiDef)
                {
                    var dbo = tr.GetObject(objId, OpenMode.ForWrite, false, true);

                    if (dbo is BlockReference)
                    {
                        // DeviceSymbol is tried first, then RailDeviceSymbol, then
                        // DuctDeviceSymbol; the first non-null result is used. References that
                        // match none are left as they are.
                        var sym = factory.GetSymbol<DeviceSymbol>(dbo as Entity);
                        if (sym == null) sym = factory.GetSymbol<RailDeviceSymbol>(dbo as Entity);
                        if (sym == null) sym = factory.GetSymbol<DuctDeviceSymbol>(dbo as Entity);
                        if (sym != null)
                        {
                            //一応やっとこう。
                            sym.ParentHandle = board.Handle;
                            // The device is placed at the board's Location and saved before its
                            // front shape is swapped, so the new shape is applied to the updated
                            // symbol.
                            sym.SetLocation(tr, db, board.Location);
                            sym.AppSave(tr, db);

                            UpdateDeviceFrontShape(tr, db, dbo as BlockReference, sym);
                        }
                    }
                    else if (!(dbo is AttributeDefinition))
                    {
                        //他の図形はとりあえず作り直す。
                        dbo.Erase();
                    }
                }

                // The profile spans (0,-H) to (W,0), so the block's insertion point is the board's
                // top-left corner. This is why callers place boards with -Y from a top-left point.
                var lProf = CreatePolyline(CreateRectVertex(new Point3d(0, -board.H, 0)
                    , board.W, board.H));
                // ByBlock linetype and colour let the reference decide; this is how addBoard's
                // hidden linetype shows on boards inside a cabinet.
                lProf.LinetypeId = db.ByBlockLinetype;
                lProf.LinetypeScale = lineScale;
                lProf.Color = DwgInfoUtils.ColorByBlock;


                recBTR_2DCabiDef.AppendEntity(lProf);
                tr.AddNewlyCreatedDBObject(lProf, true);

                // The wipeout copies the profile's linetype and scale and is moved to the bottom
                // of the draw order, so it is drawn beneath the rest of the board's contents.
                if (board.HasWipeout)
                {
                    var id = CmdInsertDevice.WipeoutFromPolyline(lProf);
                    id.LinetypeId = lProf.LinetypeId;
                    id.LinetypeScale = lProf.LinetypeScale;

                    var objid2 = recBTR_2DCabiDef.AppendEntity(id);
                    tr.AddNewlyCreatedDBObject(id, true);
                    var coll = new ObjectIdCollection();
                    coll.Add(objid2);

                    var dot = tr.GetObject(recBTR_2DCabiDef.DrawOrderTableId, OpenMode.ForWrite) as DrawOrderTable;
                    dot.MoveToBottom(coll);
                }

                tr.Commit();

                return id2DBoardDef;
            }
        }

        /// <summary>
        /// UsePickSet lets the command run on objects selected before it starts.
        /// </summary>
        [CommandMethodAttribute("EraseBoard", CommandFlags.UsePickSet)]
        /// <summary>
        /// 部材削除コマンド。
        /// どこかからの呼び出しがやってくるのかと思って、置いています。
        /// </summary>
        public void EraseBoard()
        {
            var pageReactor = EVNETO.Reactor.EVNETOPageObjectManager.Current;
            if (pageReactor == null)
            {
                return;
            }

            var projPath = pageReactor.ProjectDBPath;
            Document activeDoc = pageReactor.Document;
            Database db = activeDoc.Database;

            var cabiMgr = CabinetManager.GetManager(projPath);
            var board = cabiMgr.SelectBoard(activeDoc);
            if (board == null)
            {
                return;
            }

            EraseBoard(board, db);
        }

        /// <summary>
        /// Erases a picked cabinet together with all of its boards.
        /// </summary>
        [CommandMethodAttribute("EraseCabinet", CommandFlags.UsePickSet)]
        public void EraseCabinet()
        {
            var pageReactor = EVNETO.Reactor.EVNETOPageObjectManager.Current;
            if (pageReactor == null)
            {
                return;
            }

            string projPath = pageReactor.ProjectDBPath;
            Document activeDoc = pageReactor.Document;
            Database db = activeDoc.Database;

            var cabiMgr = CabinetManager.GetManager(projPath);

            var cabi = cabiMgr.SelectCabinet(activeDoc);
            if (cabi == null)
            {
                return;
            }

            EraseCabinet(cabi, db, cabiMgr);
        }

        /// <summary>
        /// 部品を削除します。
        /// </summary>
        public static bool EraseBoard(InnerBoard board, Database db)
        {
            // Returns true only when the board's own reference was erased; a null board or an
            // unresolvable handle returns false with nothing changed.
            if (board == null)
            {
                return false;
            }

            var idBoard = DwgInfoUtils.ToObjectId(db, board.Handle);
            if (!idBoard.IsValid)
            {
                return false;
            }

            var bret = false;

            var cabi = board.Parent;

            using (var tr = db.TransactionManager.StartTransaction())
            {
                if (cabi != null && !cabi.IsDummy)
                {
                    // The copy of the board inside the cabinet block is found by block name; only
                    // the first match is erased.
                    var idCabiDef = DwgInfoUtils.GetBlockTableRecordId(db, cabi.BlockName, false);
                    var recBTR_Cabi = tr.GetObject(idCabiDef, OpenMode.ForRead) as BlockTableRecord;
                    if (recBTR_Cabi != null)
                    {
                        foreach (ObjectId id in recBTR_Cabi)
                        {
                            if (DwgInfoUtils.IsObjectClass(id, typeof(BlockReference)))
                            {
                                var blk = tr.GetObject(id, OpenMode.ForWrite, false, true) as BlockReference;
                                if (blk.Name == board.BlockName)
                                {
                                    blk.Erase();
                                    break;
                                }
                            }
                        }
                    }
                }

                var objBoard = tr.GetObject(idBoard, OpenMode.ForWrite, false, true);
                if (objBoard != null)
                {
                    //部材を削除します。BlockはBlockTableから削除します。
                    objBoard.Erase();
                    bret = true;
                }

                // The board's block definition is erased once its reference is gone. A failure is
                // logged, and the transaction still commits the other erasures.
                var idBoardDef = DwgInfoUtils.GetBlockTableRecordId(db, board.BlockName, false);
                var recBTR_2D = tr.GetObject(idBoardDef, OpenMode.ForWrite) as BlockTableRecord;

                try
                {
                    recBTR_2D.Erase();
                }
                catch (Exception ex)
                {
                    SystemManager.Instance.LOGGER.Error(ex);
                }

                tr.Commit();
            }

            // Membership is removed after Commit, and only real cabinets are redrawn; a dummy
            // cabinet just drops the board from its list.
            if (cabi != null)
            {
                cabi.Remove(board);
                if (!cabi.IsDummy) RegenCabinet(cabi, db);
            }

            return bret;
        }
        /// <summary>
        /// キャビネット１つと、それに属する部品を削除します。
        /// </summary>
        public static bool EraseCabinet(CabinetShape cabi, Database db)
        {
            // The project is taken from the page reactor whose document owns this database;
            // without one the cabinet is not erased.
            var pr = EVNETOPageObjectManager.Instance.Reactors.FirstOrDefault(x => x.Document.Database == db);
            if (pr == null)
            {
                return false;
            }
            var cabiMgr = CabinetManager.GetManager(pr.ProjectDBPath);

            return EraseCabinet(cabi, db, cabiMgr);
        }

        /// <summary>
        /// キャビネット１つと、それに属する部品を削除します。
        /// </summary>
        public static bool EraseCabinet(CabinetShape cabi, Database db, CabinetManager cabiMgr)
        {
            // Dummy cabinets are never erased this way.
            if (cabi == null || cabi.IsDummy)
            {
                return false;
            }

            var bret = false;
            using (var tr = db.TransactionManager.StartTransaction())
            {
                // ToList takes a snapshot because EraseBoard removes each board from the cabinet,
                // which would change the collection being enumerated. Each call also redraws the
                // cabinet and runs its own nested transaction.
                foreach (var board in cabi.ToList())
                {
                    EraseBoard(board, db);
                }

                var idCabinet = DwgInfoUtils.ToObjectId(db, cabi.Handle);
                var objCabi = tr.GetObject(idCabinet, OpenMode.ForWrite, false, true) as BlockReference;
                // The manager entry and the block definition are removed only when the cabinet's
                // reference could be opened; otherwise just the boards are gone and false is
                // returned.
                if (objCabi != null)
                {
                    var btrId = objCabi.BlockTableRecord;
                    objCabi.Erase();
                    bret = true;

                    cabiMgr.Remove(cabi);

                    var recBTR_Current = tr.GetObject(btrId, OpenMode.ForWrite) as BlockTableRecord;
                    try
                    {
                        recBTR_Current.Erase();
                    }
                    catch (Exception ex)
                    {
                        SystemManager.Instance.LOGGER.Error(ex);
                    }
                }

                tr.Commit();

            }

            return bret;
        }


        /// <summary>
        /// Regenerates all cabinets of the active page. It needs an active document that belongs to
        /// a project, and otherwise ends silently.
        /// </summary>
        [CommandMethodAttribute("RegenCabinet", CommandFlags.NoHistory)]
        public static void RegenCabinet()
        {
            var doc = Application.DocumentManager.MdiActiveDocument;
            if(doc == null)
            {
                return;
            }

            var prjName = ProjectUtility.GetDWGOwnerProject(doc);
            if(string.IsNullOrEmpty(prjName))
            {
                return;
            }

            long pageId = ProjectUtility.GetPageNodeId(doc);

            var cabiMgr = CabinetManager.GetManager(ProjectUtility.GetProjectDBPath(prjName));
            var db = doc.Database;

            RegenCabinet(cabiMgr, db, pageId);
        }

        public static void RegenCabinet(CabinetShape cabi, Database db)
        {
            CreateCabinetBlockTableRecord(db, cabi);
        }

        /// <summary>
        /// Redraws every cabinet on the page, then rebuilds at page scale the blocks of the dummy
        /// cabinet's boards on that page, and finally runs the device intersection for the page.
        /// Null manager or database returns at once.
        /// </summary>
        public static void RegenCabinet(CabinetManager cabiMgr, Database db, long pageNodeId)
        {
            if (cabiMgr == null || db == null)
            {
                return;
            }

            foreach (var cabi in cabiMgr.CabinetShapes.Where(x => x.PageNodeId == pageNodeId))
            {
                CreateCabinetBlockTableRecord(db, cabi);
            }

            //ダミーを初期化する
            var cabiDummy = cabiMgr.CabinetShapes.FirstOrDefault(x => x.IsDummy);
            if (cabiDummy != null)
            {
                var lineScale = DwgInfoUtils.GetPageScaleRatio(cabiMgr.DBPath, pageNodeId);

                foreach (var brd in cabiDummy.Where(b => b.PageNodeId == pageNodeId))
                {
                    CreateBoardBlock(db, brd, lineScale);
                }
            }

            DeviceIntersect.IntersectDevice(db, cabiMgr, pageNodeId);
        }

        /// <summary>
        /// Draws a board outline from the given vertices. The hidden linetype and its scale are
        /// applied only when the id is valid, and the outline is tagged with the board's name and
        /// face under XD_BOARD.
        /// </summary>
        static void AppendBoardPolyline(Transaction tr, BlockTableRecord rec, List<Point3d> vertex, InnerBoard brd, ObjectId idHidden, double lineScale)
        {
            Polyline pl = CreatePolyline(vertex);

            if (idHidden.IsValid)
            {
                pl.LinetypeId = idHidden;
                pl.LinetypeScale = lineScale;
            }

            var buf = new ResultBuffer();
            XDataUtility.Add(buf, DxfCode.ExtendedDataRegAppName, InnerBoard.XD_BOARD);
            XDataUtility.Add(buf, DxfCode.ExtendedDataAsciiString, brd.Name);
            XDataUtility.Add(buf, DxfCode.ExtendedDataAsciiString, brd.Face.ToString());

            pl.XData = buf;
            rec.AppendEntity(pl);
            tr.AddNewlyCreatedDBObject(pl, true);
        }

        /// <summary>
        /// For each device on the board in the BOARD_TOP group, draws its shape into every listed
        /// face except the door and the board's own face. Each shape is imported from a temporary
        /// DWG as an anonymous block at the face point, flipped, rotated and shifted as below, and
        /// tagged with the device's handle.
        /// </summary>
        static void ApplyMultiView(Transaction tr, BlockTableRecord rec, InnerBoard brd, IEnumerable<CabinetShape.eFace> faces)
        {
            var db = rec.Database;
            var facePrev = brd.Face;
            var factory = new PageObjectFactory(tr, db, brd.PageNodeId);

            foreach (var idIncluded in brd.GetObjects(db))
            {
                var symrec = PageSymbolRecord.Load(idIncluded);
                if (symrec != null && symrec.SymbolGroupType == SymbolGroupType.BOARD_TOP
                    && symrec.IsDevice)
                {
                    // DeviceSymbol is the default; duct and rail kinds replace it with their own
                    // symbol types.
                    var sym = factory.GetSymbol<DeviceSymbol>(idIncluded);
                    if (symrec.SymbolKind == PageSymbolXDataIO.SymbolKind.Duct)
                    {
                        sym = factory.GetSymbol<DuctDeviceSymbol>(idIncluded);
                    }
                    else if (symrec.SymbolKind == PageSymbolXDataIO.SymbolKind.Rail)
                    {
                        sym = factory.GetSymbol<RailDeviceSymbol>(idIncluded);
                    }

                    var devBlkRef = tr.GetObject(idIncluded, OpenMode.ForWrite, false, true) as BlockReference;
                    if (devBlkRef == null)
                    {
                        continue;
                    }

                    var ptCabi = CabinetManager.ToCabinetPoint(brd, devBlkRef.Position);

                    foreach (var face in faces)
                    {
                        // A fresh copy of the cabinet point is made for each face, so the
                        // door-case X change below does not build up across faces.
                        var ptTemp = new Point3d(ptCabi.X, ptCabi.Y, ptCabi.Z);

                        if (face == CabinetShape.eFace.eDoor)
                        {
                            continue;
                        }
                        if (facePrev == face)
                        {
                            continue;
                        }

                        // A face that no branch below handles, such as front for a board on the
                        // top face, leaves fileName null, and nothing is inserted for it.
                        string fileName = null;
                        double scaleX = 1.0;
                        double scaleY = 1.0;
                        double angle = 0.0;

                        if (face == CabinetShape.eFace.eTop
                            || face == CabinetShape.eFace.eBottom)
                        {
                            //扉が付いてたらまずいが、
                            //ここまでの処理で既に扉の母体が入っている
                            if (facePrev == CabinetShape.eFace.eRight)
                            {
                                // A side board shown in top view is turned a quarter turn. For
                                // example, a right board gets -π/2 in top view, while in bottom
                                // view it gets +π/2 with scaleY -1.
                                angle = -Math.PI * 0.5;
                            }
                            else if (facePrev == CabinetShape.eFace.eLeft)
                            {
                                angle = Math.PI * 0.5;
                            }

                            fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eTop, true);
                            if (face == CabinetShape.eFace.eBottom)
                            {
                                scaleY = -1;
                                angle *= -1;
                            }

                        }
                        else if (face == CabinetShape.eFace.eRight
                            || (face == CabinetShape.eFace.eFront && facePrev == CabinetShape.eFace.eRight))
                        {
                            fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eRight, false);
                            // Fallback chain: right shape, then left shape mirrored in X, then a
                            // right shape created with the true flag.
                            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
                            {
                                fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eLeft, false);
                                if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
                                {
                                    fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eRight, true);
                                }
                                else
                                {
                                    scaleX *= -1;
                                }

                            }
                        }
                        else if (face == CabinetShape.eFace.eLeft
                            || (face == CabinetShape.eFace.eFront && facePrev == CabinetShape.eFace.eLeft))
                        {
                            fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eLeft, false);
                            // Mirror of the right-face chain: left shape, then right shape
                            // mirrored in X, then a left shape created with the true flag.
                            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
                            {
                                fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eRight, false);
                                if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName))
                                {
                                    fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eLeft, true);
                                }
                                else
                                {
                                    scaleX *= -1;
                                }
                            }
                        }

                        //キャビネットサイズから外に出た分の平行移動量
                        //ドア裏側にピッタリするように移動
                        Vector3d wresult = new Vector3d();
                        double moveRatio = 0.0;
                        {
                            // Only boards on the door face get extra flipping and offsets.
                            if (facePrev == CabinetShape.eFace.eDoor)
                            {
                                if (face == CabinetShape.eFace.eTop
                                    || face == CabinetShape.eFace.eBottom)
                                {
                                    scaleY *= -1;
                                    var x = ptTemp.X;
                                    // Moves the point to W - pos.X + (ptTemp.X - pos.X); e.g.
                                    // ptTemp.X=100, position X=100 and W=600 give 500.
                                    x = x - devBlkRef.Position.X + (brd.Parent.W - devBlkRef.Position.X);
                                    ptTemp = new Point3d(x, ptTemp.Y, ptTemp.Z);

                                    if (symrec.SymbolKind == PageSymbolXDataIO.SymbolKind.Duct
                                        || symrec.SymbolKind == PageSymbolXDataIO.SymbolKind.Rail)
                                    {
                                        // Ducts and rails are shifted left by their own imported
                                        // width; this is computed below from moveRatio -1.
                                        moveRatio = -1;
                                    }

                                    if (face == CabinetShape.eFace.eTop)
                                    {
                                        wresult = new Vector3d(0, brd.T, 0);
                                    }
                                    else
                                    {
                                        wresult = new Vector3d(0, -brd.T, 0);
                                    }

                                }
                                else if (face == CabinetShape.eFace.eRight
                                    || face == CabinetShape.eFace.eLeft)
                                {
                                    // Door boards shown in side views are mirrored in X, except on
                                    // the left face for non-Device kinds, where the second flip
                                    // cancels the first.
                                    scaleX *= -1;
                                    if (face == CabinetShape.eFace.eLeft
                                        && symrec.SymbolKind != PageSymbolXDataIO.SymbolKind.Device)
                                    {
                                        scaleX *= -1;
                                    }

                                    if (face == CabinetShape.eFace.eRight)
                                    {
                                        // Pushes the shape one board thickness outward along the
                                        // face, toward +X on the right face and -X on the left.
                                        wresult = new Vector3d(brd.T, 0, 0);
                                    }
                                    else
                                    {
                                        wresult = new Vector3d(-brd.T, 0, 0);
                                    }
                                }
                            }
                        }

                        // Nothing is inserted when no shape file was produced for this face.
                        if (!string.IsNullOrEmpty(fileName) && System.IO.File.Exists(fileName))
                        {
                            var result = CabinetManager.ToFacePoint(brd.Parent, ptTemp, face);

                            var id = DwgInfoUtils.ImportAsBlockRecord(tr, db, fileName, "*U", false);
                            var blk = new BlockReference(result, id);

                            var parallelMove = new Vector3d(0, 0, 0);

                            if (!MathUtility.IsEqualReal(moveRatio, 0))
                            {
                                //pivotを同時に動かす。
                                var blkEx = blk.GeometryExtentsBestFit();
                                var xSize = blkEx.MaxPoint.X - blkEx.MinPoint.X;
                                parallelMove = new Vector3d(xSize * moveRatio, 0, 0);
                            }

                            blk.ScaleFactors = new Scale3d(scaleX, scaleY, 1);
                            blk.Rotation = angle;
                            //尚まだこの時点では見上げ/見下(HIGH_LOW)などは加味していない
                            blk.TransformBy(Matrix3d.Displacement(parallelMove));
                            //食い込んでいるなら平行移動
                            blk.TransformBy(Matrix3d.Displacement(wresult));

                            // Tags the view reference with the device's handle, linking it back to
                            // the device it was drawn for.
                            DeviceViewItem.SetXData(db, blk, symrec.Handle);

                            rec.AppendEntity(blk);
                            tr.AddNewlyCreatedDBObject(blk, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the device's front shape as a temporary DWG and imports it as a block definition
        /// with all entities set to ByBlock colour, then points the device reference at it. Returns
        /// false, leaving the reference unchanged, when no file results or the import gives an
        /// invalid id.
        /// </summary>
        public static bool UpdateDeviceFrontShape(Transaction tr, Database db
            , BlockReference symBlk, PageSymbol sym)
        {
            var fileName = CmdInsertDevice.CreateShapeAsTempDWG(sym, CatalogShapeRecord.eFileType.eFront, true);

            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }

            var objId = DwgInfoUtils.ImportAsBlockRecord(tr, db, fileName, false);
            if (!objId.IsValid)
            {
                return false;
            }

            var blockRec = tr.GetObject(objId, OpenMode.ForRead) as BlockTableRecord;

            foreach (ObjectId id in blockRec)
            {
                var ent = tr.GetObject(id, OpenMode.ForWrite, false, true) as Entity;
                if(ent == null)
                {
                    continue;
                }

                ent.Color = DwgInfoUtils.ColorByBlock;
            }

            symBlk.BlockTableRecord = objId;

            return true;
        }
        #endregion
    }
}
