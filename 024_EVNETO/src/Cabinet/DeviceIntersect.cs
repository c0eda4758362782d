/*
 * Finds devices whose shapes overlap on cabinet boards and flags them, either by recoloring
 * drawing entities or by returning check-result rows. Each symbol on a board becomes a DeviceShape
 * with its catalog shape and option shapes, and its box is built once in cabinet coordinates
 * through TransformToCabinetExt. IntersectDevice(list, ext) then tests device pairs and, when
 * cabinet extents are given, checks containment and overlap with other boards. Devices whose
 * insertion point lies off their board are added separately, and GetInterBoards finds boards that
 * overlap each other. The drawing path runs all cabinets of one page in a single transaction;
 * CheckDeviceIntersect does the same checks from stored symbol records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.Utility;
using EVNETO.Reactor;
using EVNETO.Catalog;
using EVNETO.PageObject;
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// Every entry point is static except the parameterless IntersectDevice(), which only reads the
    /// current page, so nothing is kept between calls.
    /// </summary>
    public class DeviceIntersect
    {
        /// <summary>
        /// Equals is not overridden, so Contains, Distinct and Union in this class compare
        /// DeviceShape instances by reference.
        /// </summary>
        private class DeviceShape
        {
            public InnerBoard Board { get; set; }
            /// <summary>
            /// Board-local insertion point: X runs from 0 to W and Y from 0 down to -H, the same
            /// range IsOutsideOfBoard tests.
            /// </summary>
            public Point3d Position { get; set; }
            public List<CatalogShapeRecord> OptionShapes { get; } = new List<CatalogShapeRecord>();
            /// <summary>
            /// Filled in IntersectDeviceOfCabinet with block entities whose device handle equals
            /// the symbol handle, so they get the same color as the symbol.
            /// </summary>
            public List<ObjectId> ViewItems { get; } = new List<ObjectId>();
            public PageSymbolRecord Symbol { get; set; }
            public CatalogShapeRecord Shape { get; set; }

            /// <summary>
            /// Set on the first call that has shape data; later changes to Position or Board are
            /// not seen.
            /// </summary>
            Extents3d? _extInCabinet;
            /// <summary>
            /// Returns null when no box can be built. A device without a main or option shape, or
            /// without a board, gets a box only when its symbol is a duct. That box comes from the
            /// resizable bound and is not cached.
            /// </summary>
            public Extents3d? GetExtentsInCabinet()
            {
                if( Shape==null && OptionShapes.Any()==false || Board == null)
                {
                    if (Symbol.SymbolKind == PageSymbolXDataIO.SymbolKind.Duct)
                    {
                        Extents3d? ext = Symbol.GetResizableSymbolBound();
                        if (ext == null) return null;

                        //内のz移動
                        Matrix3d m2 = Matrix3d.Displacement(Vector3d.ZAxis * Board.T);
                        Extents3d vext = ext.Value;
                        vext.TransformBy(m2);

                        //定Board内に変換
                        vext = TransformToCabinetExt(vext,Board);

                        return vext;
                    }
                    return null;
                }

                if( _extInCabinet.HasValue) return _extInCabinet;

                //内のz移動
                Point3d pt = new Point3d(Position.X, Position.Y, Board.T);

                _extInCabinet = GetExtentsInCabinet(this, pt, Board);

                return _extInCabinet;
            }

            /// <summary>
            /// Builds the device box at pt in board coordinates, moves door devices, and then
            /// converts the box into cabinet coordinates when the board has a parent.
            /// </summary>
            private Extents3d GetExtentsInCabinet(DeviceShape device, Point3d pt, InnerBoard board)
            {
                Extents3d ext = new Extents3d();
                bool isDoor = board.Face == CabinetShape.eFace.eDoor;

                //象の扉の向こう側で、幅があるところは、オーバーラップで判定しない
                //ハンドル付きの扉の場合
                IEnumerable<CatalogShapeRecord> shapes = OptionShapes.Where(x => x.HasSize);
                if( shapes.Any())
                {
                    var exts= shapes.Select( op=> CatalogShapeRecord.Extents3dAt(op,pt,isDoor));
                    // Grows the first box by the min and max corner of each other box. For
                    // example, (0,0)-(10,5) and (8,-2)-(12,3) give (0,-2)-(12,5).
                    ext = exts.First();
                    for( int i=1;i< exts.Count() ;i++)
                    {
                        ext.AddPoint(exts.ElementAt(i).MinPoint);
                        ext.AddPoint(exts.ElementAt(i).MaxPoint);
                    }
                }
                else if (device.Shape != null)
                {
                    ext = CatalogShapeRecord.Extents3dAt(device.Shape, pt, isDoor);
                }

                // A board without a parent skips the door shift and the cabinet conversion, so the
                // box stays in board-local coordinates.
                if (board.Parent == null)
                {
                    return ext;
                }

                //扉はシフトしているので,始点に合わせる
                if (isDoor)
                {
                    // Shifts the box by DoorW - 2X, so a box placed at X ends up at DoorW - X. For
                    // example, DoorW 600 and X 100 give a shift of 400 and a start at 500.
                    double oSft = ( board.Parent.DoorW - pt.X * 2);
                    Vector3d oForHandle = new Vector3d(oSft, 0, 0);
                    ext.TransformBy(Matrix3d.Displacement(oForHandle));
                }

                //定Board内に変換
                ext = TransformToCabinetExt(ext,board);

                return ext;
            }
        }

        /// <summary>
        /// The board occupies (0,0,0) to (W,-H,T) in its own coordinates, which matches the
        /// position range in IsOutsideOfBoard, before being converted to cabinet coordinates.
        /// </summary>
        private static Extents3d GetBoardExtInCabinet(InnerBoard board)
        {
            Point3d pt1 = new Point3d(0, 0, 0);
            Point3d pt2 = new Point3d(board.W, -board.H, board.T);
            Extents3d ext = new Extents3d(pt1, pt2);

            return TransformToCabinetExt(ext, board);
        }

        //extを内に変換
        private static Extents3d TransformToCabinetExt(Extents3d ext,InnerBoard board)
        {
            Point3d mi = ext.MinPoint;
            Point3d ma = ext.MaxPoint;

            List<Point3d> pts = new List<Point3d>();
            pts.Add( new Point3d( mi.X,mi.Y,mi.Z));
            pts.Add( new Point3d( ma.X,mi.Y,mi.Z));
            pts.Add( new Point3d( ma.X,mi.Y,ma.Z));
            pts.Add( new Point3d( mi.X,mi.Y,ma.Z));
            pts.Add( new Point3d( mi.X,ma.Y,mi.Z));
            pts.Add( new Point3d( ma.X,ma.Y,mi.Z));
            pts.Add( new Point3d( ma.X,ma.Y,ma.Z));
            pts.Add( new Point3d( mi.X,ma.Y,ma.Z));

            pts = pts.Select(p => CabinetManager.ToCabinetPoint(board, p)).ToList();

            // Seeding with two converted corners and then adding every point makes the result
            // independent of corner order.
            Extents3d extInCabi = new Extents3d(pts.First(), pts.Last());
            pts.ForEach(p=>extInCabi.AddPoint(p));

            return extInCabi;
        }


        /// <summary>
        /// Reads the board's entities from the drawing. Only block references with a loadable
        /// symbol record become devices.
        /// </summary>
        private static List<DeviceShape> GetDeviceFromBoard(Transaction tr, Database db, InnerBoard board)
        {
            List<DeviceShape> devList = new List<DeviceShape>();

            IEnumerable<ObjectId> objs = board.GetObjects(db);
            foreach ( ObjectId id in objs)
            {
                if ((tr.GetObject(id, OpenMode.ForRead) as BlockReference) == null) continue;
                PageSymbolRecord symbol = PageSymbolRecord.Load(id);
                if (symbol == null) continue;
                List<CatalogShapeRecord> ops = new List<CatalogShapeRecord>();
                // Load fills ops with the option shapes and returns the main shape. A missing main
                // shape is handled in GetExtentsInCabinet.
                CatalogShapeRecord cat = CatalogShapeRecord.Load(symbol,ops);
                // Devices on a door board get Z = -T; devices on any other face get Z = 0.
                double dZ = (board.Face == CabinetShape.eFace.eDoor ? -board.T : 0);
                DeviceShape dev = new DeviceShape
                {
                    Symbol = symbol,
                    Board = board,
                    Position = new Point3d( symbol.X, symbol.Y, dZ),
                    Shape = cat,
                };
                dev.OptionShapes.AddRange(ops);
                devList.Add(dev);
            }
            return devList;
        }

        #region 木枠内デバイス重なり判定
        /// <summary>
        /// 木枠板内デバイス干渉判定
        /// </summary>
        /// <param name="items"></param>
        /// <param name="cabiExt">外形</param>
        /// <returns>戻り値：</returns>
        private static List<DeviceShape> IntersectDevice(List<DeviceShape> items, Extents3d? cabiExt = null)
        {
            // The same device can be added several times across the checks, and the final Distinct
            // removes the repeats.
            List<DeviceShape> ret = new List<DeviceShape>();

            //デバイス同士の重なり判定
            for (int i = 0; i < items.Count-1; i++)
            {
                DeviceShape one = items[i];
                Extents3d? rcA = one.GetExtentsInCabinet();
                if (rcA == null) continue;

                for (int j = i + 1; j < items.Count; j++)
                {
                    DeviceShape two = items[j];
                    Extents3d? rcB = two.GetExtentsInCabinet();
                    if (rcB == null) continue;

                    if (MathUtility.IntersectWith(rcA.Value, rcB.Value))
                    {
                        //ハイライト
                        ret.Add(one);
                        ret.Add(two);
                    }
                }
            }

            //木枠板内判定
            if (cabiExt != null)
            {
                foreach (DeviceShape shape in items)
                {
                    Extents3d? extents = shape.GetExtentsInCabinet();
                    if (extents == null)
                    {
                        continue;
                    }
                    //扉内デバイスについては、象がなければどうにもチェックしようがない

                    //扉の天井は対象外とする
                    if (shape.Board != null && shape.Board.Face == CabinetShape.eFace.eDoorTop) continue;


                    // A device is flagged as soon as any corner of its box lies outside the
                    // cabinet extents.
                    var pt3s = MathUtility.PointsOfExtents3d(extents.Value);
                    if (pt3s.Any(p => !MathUtility.IsPointInside(cabiExt.Value, p)))
                    {
                        ret.Add(shape);
                    }
                }

                //干渉木枠内での干渉判定
                foreach (InnerBoard iB in items.Select(x => x.Board).Distinct())
                {
                    if (iB.Parent == null) continue;
                    if (iB.Face == CabinetShape.eFace.eDoorTop) continue;

                    Extents3d inters = GetBoardExtInCabinet(iB);

                    foreach (DeviceShape shape in items)
                    {
                        if (ret.Contains(shape)) continue;

                        if (shape.Board == iB) continue;

                        Extents3d? extents = shape.GetExtentsInCabinet();
                        if (extents == null) continue;

                        if (!MathUtility.IntersectWith(inters, extents.Value)) continue;

                        ret.Add(shape);
                    }
                }
            }

            // Removes repeats by reference, so each flagged device appears once.
            return ret.Distinct().ToList();
        }
        #endregion

        /// <summary>
        /// 外装ブロック内のデバイスの干渉判定
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="cabinet"></param>
        /// <param name="colorIndex"></param>
        /// <returns></returns>
        public static bool IntersectDeviceOfCabinet( Transaction tr, Database db, CabinetShape cabinet, int colorIndex=1)
        {
            List<DeviceShape> devList = new List<DeviceShape>();

            List<DeviceShape> outsideList = new List<DeviceShape>();

            //木枠の座標取得
            foreach (InnerBoard iB in cabinet)
            {
                List<DeviceShape> devInboard = GetDeviceFromBoard(tr, db, iB);
                //定外の物はここで切り出し
                foreach (DeviceShape one in devInboard)
                {
                    // The off-board test uses only the insertion point, so it runs here on board
                    // coordinates before any box is built.
                    if (IsOutsideOfBoard(one, iB))
                    {
                        outsideList.Add(one);
                    }
                }
                devList.AddRange(devInboard);
            }

            //ブロック内の全図形を検索
            ObjectId cabiIdOfDwg = DwgInfoUtils.ToObjectId(db, cabinet.Handle);
            // The trailing true lets the block reference be opened even when it is on a locked
            // layer, as in the other write opens below.
            BlockReference cabinetBlockRef = tr.GetObject(cabiIdOfDwg, OpenMode.ForRead, false, true) as BlockReference;
            BlockTableRecord blockTable = tr.GetObject(cabinetBlockRef.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            // Walks the cabinet block definition and attaches each tagged entity to the device
            // whose symbol handle matches. Entities that match no device are ignored.
            foreach (ObjectId eId in blockTable)
            {
                Entity ent = tr.GetObject(eId, OpenMode.ForRead, false, true) as Entity;

                //親を図記号のハンドルで検索
                string parentHandleString = DeviceViewItem.GetDeviceHandle(ent);

                //親を図記号のハンドルで検索
                if( !string.IsNullOrEmpty(parentHandleString))
                {
                    DeviceShape parentDevice = devList.FirstOrDefault(d => d.Symbol.Handle == parentHandleString);
                    if (parentDevice != null)
                    {
                        parentDevice.ViewItems.Add(eId);
                    }
                }
            }

            //デバイス同士と木枠面の干渉を求める
            List<DeviceShape> crashDevices = IntersectDevice(devList, cabinet.AsExtend3d());
            // Union adds the off-board devices and drops duplicates, so a device flagged both ways
            // counts once.
            crashDevices = crashDevices.Union(outsideList).ToList();

            //色を変えてハイライト
            foreach (DeviceShape device in devList)
            {
                // Color 256 is ByLayer, so devices that are not flagged lose any highlight left by
                // an earlier run.
                int colorindex = crashDevices.Contains(device) ? colorIndex : 256;

                //シンボル
                ObjectId symbolId = DwgInfoUtils.ToObjectId(db, device.Symbol.Handle);
                Entity symbolEnt = tr.GetObject(symbolId, OpenMode.ForWrite,false,true) as Entity;
                symbolEnt.ColorIndex = colorindex;

                //その他ビュー中の図記号
                foreach (ObjectId id in device.ViewItems)
                {
                    Entity viewObj = tr.GetObject(id, OpenMode.ForWrite, false, true) as Entity;
                    viewObj.ColorIndex = colorindex;
                }
            }

            //木枠も干渉していたら危険色に塗る
            if (! cabinet.IsDummy)
            {
                List<InnerBoard> iBoards = GetInterBoards(cabinet);

                foreach (InnerBoard iB in cabinet.ToList())
                {
                    // Boards that overlap another board in the same cabinet get colorIndex; the
                    // rest go back to ByLayer.
                    int colorindex = iBoards.Contains(iB) ? colorIndex : 256;

                    ////四面のポリライン
                    ObjectId plineId = cabinet.GetBoradRefFromBlock(tr, db, iB);
                    Entity pline = tr.GetObject(plineId, OpenMode.ForWrite, false, true) as Entity;
                    if (pline != null)
                    {
                        pline.ColorIndex = colorindex;
                    }
                    ////上下左右のポリライン
                    foreach (ObjectId id in cabinet.GetBoradPolylines(tr, db, iB))
                    {
                        Entity ent = tr.GetObject(id, OpenMode.ForWrite, false, true) as Entity;
                        if (ent != null)
                        {
                            ent.ColorIndex = colorindex;
                        }
                    }

                    ////木枠の扉,奥行き
                    ObjectId boardid = DwgInfoUtils.ToObjectId(db, iB.Handle);
                    BlockReference boardRef = tr.GetObject(boardid, OpenMode.ForWrite, false, true) as BlockReference;
                    if (boardRef != null)
                    {
                        boardRef.ColorIndex = colorindex;
                    }
                }
            }

            return crashDevices.Any();    //干渉があるかどうかを表す
        }

        /// <summary>
        /// Compares board boxes pairwise. A board that overlaps several others is listed once per
        /// overlap.
        /// </summary>
        private static List<InnerBoard> GetInterBoards(CabinetShape cabi)
        {
            List<InnerBoard> ret = new List<InnerBoard>();
            // A null or dummy cabinet yields an empty list, which lets callers loop over every
            // cabinet.
            if (cabi == null || cabi.IsDummy) return ret;

            List<InnerBoard> iBoards = cabi.ToList();

            for (int i = 0; i < iBoards.Count - 1; i++)
            {
                InnerBoard one = iBoards[i];
                Extents3d inters1 = GetBoardExtInCabinet(one);

                for (int j = i + 1; j < iBoards.Count; j++)
                {
                    InnerBoard two = iBoards[j];
                    Extents3d inters2 = GetBoardExtInCabinet(two);

                    if (MathUtility.IntersectWith(inters1, inters2))
                    {
                        ret.Add(one);
                        ret.Add(two);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// 象に図記号があった場合の干渉判定
        /// </summary>
        /// <param name="tr"></param>
        /// <param name="db"></param>
        /// <param name="board"></param>
        /// <param name="colorIndex"></param>
        /// <returns></returns>
        public static bool IntersectDeviceOfBoard(Transaction tr, Database db, InnerBoard board, int colorIndex = 1)
        {
            //木枠の座標取得
            List<DeviceShape> devList = GetDeviceFromBoard(tr, db, board);
            List<DeviceShape> outsideList = new List<DeviceShape>();

            foreach (DeviceShape one in devList)
            {
                //定外の物はここで切り出し
                if (IsOutsideOfBoard(one, board))
                {
                    outsideList.Add(one);
                }
            }

            //デバイス同士と木枠面の干渉を求める
            List<DeviceShape> crashDevices = IntersectDevice(devList);
            crashDevices = crashDevices.Union(outsideList).ToList();

            //色を変えてハイライト
            foreach (DeviceShape device in devList)
            {
                int colorindex = crashDevices.Contains(device) ? colorIndex : 256;

                ObjectId symbolId = DwgInfoUtils.ToObjectId(db, device.Symbol.Handle);
                Entity symbolEnt = tr.GetObject(symbolId, OpenMode.ForWrite,false,true) as Entity;
                symbolEnt.ColorIndex = colorindex;
            }

            return crashDevices.Any();    //干渉があるかどうかを表す
        }

        //象の外かどうか判定
        private static bool IsOutsideOfBoard(DeviceShape dev,InnerBoard board)
        {
            if( dev.Position.X < 0 || dev.Position.Y > 0 || dev.Position.X > board.W || dev.Position.Y < -board.H)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 対象図面のすべてのデバイス干渉判定形付け
        /// </summary>
        /// <param name="cabiMgr"></param>
        /// <param name="pageNodeId"></param>
        /// <param name="colorIndex"></param>
        public static void IntersectDevice(CabinetManager cabiMgr, long pageNodeId, int colorIndex=1)
        {
            if (cabiMgr == null) return;

            string dwgPath = ProjectUtility.GetPagePath(cabiMgr.ProjectName,pageNodeId);
            if (string.IsNullOrEmpty(dwgPath) || !System.IO.File.Exists(dwgPath)) return;
            using (DWGFileEditor editor = new DWGFileEditor(dwgPath))
            {
                editor.Open(true);

                IntersectDevice( editor.Db, cabiMgr, pageNodeId, colorIndex);

                if (editor.Doc != null)
                {
                    editor.Doc.Editor.Regen();
                }
                else
                {
                    editor.Close(true);
                }
            }
        }

        /// <summary>
        /// Uses one transaction for all cabinets on the page and for the standalone boards of the
        /// dummy cabinet on that page. Commit at the end keeps the color changes.
        /// </summary>
        internal static bool IntersectDevice(Database db, CabinetManager cabiMgr, long pageNodeId, int colorIndex=1)
        {
            bool ret = false;
            //図面上を物理選択してハイライト
            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                foreach (CabinetShape cabi in cabiMgr.CabinetShapes.Where(cabi => cabi.PageNodeId == pageNodeId))
                {
                    // The call sits on the left of || so every cabinet is still checked and
                    // recolored after an earlier hit.
                    ret = IntersectDeviceOfCabinet(tr, db, cabi, colorIndex) || ret;
                }

                //単独デバイス
                CabinetShape noCabi = cabiMgr.CabinetShapes.FirstOrDefault(x => x.IsDummy);
                if (noCabi != null)
                {
                    foreach (InnerBoard iB in noCabi.Where(x => x.PageNodeId == pageNodeId))
                    {
                        ret = IntersectDeviceOfBoard(tr, db, iB, colorIndex) || ret;
                    }
                }

                tr.Commit();
            }

            return ret;
        }

        /// <summary>
        /// Works on the page shown by the current reactor, does nothing without one, and highlights
        /// with color index 1.
        /// </summary>
        public void IntersectDevice()
        {
            EVNETOPageReactor reactor = EVNETOPageObjectManager.Current;
            if (reactor == null) return;
            long pageNodeId = reactor.PageNodeId;

            CabinetManager cabiMgr = CabinetManager.GetManager( reactor.ProjectDBPath, true);
            int colorIndex = 1;

            IntersectDevice(cabiMgr, pageNodeId, colorIndex);
        }

        /// <summary>
        /// Runs the same checks as the drawing path but from symbol records. Devices have Z = 0 and
        /// no view items, and results come back as rows instead of colors.
        /// </summary>
        public static List<CheckResultTableData.CheckResult> CheckDeviceIntersect(string dbPath, IEnumerable<PageSymbolRecord> symbolRecords)
        {
            Action<InnerBoard, List<DeviceShape>> load = (board, devList) =>
            {
                // A symbol belongs to a board when its page id and parent handle match that board.
                foreach (var symbol in symbolRecords.Where(x => x.PageNodeId == board.PageNodeId && x.ParentHandle == board.Handle))
                {
                    List<CatalogShapeRecord> ops = new List<CatalogShapeRecord>();
                    CatalogShapeRecord cat = CatalogShapeRecord.Load(symbol, ops);
                    DeviceShape dev = new DeviceShape
                    {
                        Symbol = symbol,
                        Board = board,
                        Position = new Point3d(symbol.X, symbol.Y, 0),
                        Shape = cat,
                    };
                    dev.OptionShapes.AddRange(ops);
                    devList.Add(dev);
                }
            };

            List<DeviceShape> deviceList = new List<DeviceShape>();
            CabinetManager cabiMgr = CabinetManager.GetManager(dbPath, true);

            //木枠の座標取得
            CabinetShape dumCabi= cabiMgr.CabinetShapes.FirstOrDefault(x => x.IsDummy);
            foreach (CabinetShape cabi in cabiMgr.CabinetShapes)
            {
                List<DeviceShape> devList = new List<DeviceShape>();
                // The dummy cabinet is handled below, board by board and without cabinet extents.
                if (cabi.IsDummy) continue;

                foreach (InnerBoard iB in cabi)
                {
                    List<DeviceShape> devInboard = new List<DeviceShape>();
                    load(iB, devInboard);
                    devList.AddRange(devInboard);

                    foreach (DeviceShape one in devInboard)
                    {
                        if (IsOutsideOfBoard(one, iB))
                        {
                            deviceList.Add(one);
                        }
                    }
                }

                // Flagged devices are collected per real cabinet into deviceList, next to the
                // off-board devices found above.
                deviceList.AddRange(IntersectDevice(devList, cabi.AsExtend3d()));
            }

            if (dumCabi != null)
            {
                foreach (InnerBoard iB in dumCabi)
                {
                    List<DeviceShape> devInboard = new List<DeviceShape>();
                    load(iB, devInboard);
                    foreach (DeviceShape one in devInboard)
                    {
                        if (IsOutsideOfBoard(one, iB))
                        {
                            deviceList.Add(one);
                        }
                    }
                    deviceList.AddRange(IntersectDevice(devInboard, null));
                }
            }

            deviceList = deviceList.Distinct().ToList();

            //座標をモデルへ
            foreach (DeviceShape one in deviceList)
            {
                // Converts the board-local position to model coordinates and writes it into the
                // symbol record, so the address lookup below works in model space; the records
                // passed in are changed.
                Point3d pt = cabiMgr.ToModelPoint(one.Board, one.Position);
                // Reflection is used so X and Y can be assigned even when their setters are not
                // public.
                one.Symbol.GetType().GetProperty("X", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).SetValue(one.Symbol, pt.X,System.Reflection.BindingFlags.NonPublic, null, null,null);
                one.Symbol.GetType().GetProperty("Y", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).SetValue(one.Symbol, pt.Y, System.Reflection.BindingFlags.NonPublic, null, null, null);
            }


            AddressAreaTableData addrTableData = new AddressAreaTableData(SystemManager.Instance.ProjectTreeManager.CurrentWorkDB);
            // Resolves addresses for all flagged symbols in one query, and each row then looks its
            // address up by page and handle.
            var addrDir = addrTableData.QueryAddressMap(deviceList.Distinct().Select(x => x.Symbol));

            List<CheckResultTableData.CheckResult> ret = new List<CheckResultTableData.CheckResult>();
            foreach (var device in deviceList)
            {
                CheckResultTableData.CheckResult one = new CheckResultTableData.CheckResult();
                one.Handle = device.Symbol.Handle;
                one.PageNodeId = device.Symbol.PageNodeId;
                // Every flagged device becomes a row with Error 1 and the message 干渉, labeled with
                // its location number and tag.
                one.Error = 1;

                one.Address = addrDir.GetAddress(one.PageNodeId, one.Handle);
                one.Message = @"干渉";
                one.LocationNo = device.Symbol.LocationNo;
                one.Label = device.Symbol.Tag;
                ret.Add(one);
            }

            //木枠も干渉のチェック

            //干渉木枠面リスト
            var interBoards = new List<InnerBoard>();

            //木枠の座標取得
            foreach (CabinetShape cabi in cabiMgr.CabinetShapes)
            {
                interBoards.AddRange(GetInterBoards(cabi));
            }

            foreach (InnerBoard iB in interBoards)
            {
                // The board origin in model coordinates gives the point used for the board row's
                // address.
                Point3d loc = cabiMgr.ToModelPoint(iB, new Point3d(0, 0, 0));

                CheckResultTableData.CheckResult one = new CheckResultTableData.CheckResult();
                one.Handle = iB.Handle;
                one.PageNodeId = iB.PageNodeId;
                one.Error = 1;
                one.Address = addrTableData.QueryAddress(loc.X,loc.Y,one.PageNodeId);
                one.Message = @"干渉";
                one.LocationNo = iB.Location;
                one.Label = iB.Name;
                ret.Add(one);
            }

            return ret;
        }

    }
}
