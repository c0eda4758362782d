/*
 * Models a cabinet drawn as a block reference: its outer size, panel thickness, door size, which
 * faces are present, and the InnerBoard objects it owns. A cabinet is stored in two ways: as XData
 * on the block reference (ToXData and FromXData, reached through Save and Load) and as a database
 * table row (AsItemArray and FromDataRow, plus the CREATE and ALTER statements). Each store uses
 * its own field order. Face booleans are packed into one integer with the eFace bits. PageNodeId
 * and Handle are views into one shared _evnetoId, and Save fills them before it writes. Boards are
 * linked back through Parent, which Add sets and the board lookup methods check.
 */
using System.Collections;
using System.Data;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using static EVNETO.Common.EVNETOApp.ProjectDBDef;

namespace EVNETO.Cabinet
{
    /// <summary>
    /// Enumerating a cabinet yields its boards in their current list order, which SortBoards
    /// rearranges.
    /// </summary>
    public class CabinetShape : IEnumerable<InnerBoard>
    {
        /// <summary>
        /// Bit values that can be OR-combined; the same bits are stored in the Faces column and in
        /// the XData face item.
        /// </summary>
        [Flags]
        public enum eFace
        {
            eFront = 0x01,
            eTop = 0x02,
            eBottom = 0x04,
            eRight = 0x08,
            eLeft = 0x10,
            /// <summary>
            /// Set for the cabinet only through the Door flag; boards use eDoor and eDoorTop as
            /// their own face.
            /// </summary>
            eDoor = 0x20,
            eDoorTop = 0x40,
        }

        /// <summary>
        /// Derived on each read from Name, for example Name "A1" gives "__CABI_A1__".
        /// </summary>
        public string BlockName => "__CABI_" + Name + "__";

        public string Name { get; set; }
        /// <summary>
        /// Starts at 300, but a database row without a Pitch value loads as 0.
        /// </summary>
        public double Pitch { get; set; } = DefaultPitch;
        public double W { get; set; }
        public double H { get; set; }
        public double D { get; set; }
        public double T { get; set; }
        public double DimScale { get; set; } = 1.0;
        public string DimStyle { get; set; } = string.Empty;

        public double DoorW { get; set; }
        public double DoorH { get; set; }
        public double DoorD { get; set; }
        /// <summary>
        /// Constant true, so the eFront bit is always written and eFront is always the first face
        /// that Faces yields.
        /// </summary>
        public bool Front => true;
        public bool Top { get; set; }
        public bool Bottom { get; set; }
        public bool Right { get; set; }
        public bool Left { get; set; }
        public bool Door { get; set; }

        /// <summary>
        /// Depth left for the frame once the door depth is taken off, e.g. D 300 and DoorD 50 give
        /// 250.
        /// </summary>
        public double FrameD => D - DoorD;
        public double X { get; set; }
        public double Y { get; set; }
        public string Location { get; set; }
        public string Maker { get; set; }
        public string CatalogNo { get; set; }
        public string Option { get; set; }
        public bool DrawDim { get; set; } = false;

        /// <summary>
        /// The setter copies into the existing _evnetoId instead of replacing it, so PageNodeId and
        /// Handle stay views into the same object.
        /// </summary>
        public EVNETOObjId EVNETOId { get => _evnetoId; private set => _evnetoId.CopyFrom(value); }
        public long PageNodeId { get => _evnetoId.PageNodeId; set => _evnetoId.PageNodeId = value; }
        public string Handle { get => _evnetoId.Handle; set => _evnetoId.Handle = value; }

        /// <summary>
        /// Fixed at construction; a dummy cabinet is never saved and displays a placeholder label
        /// in ToString.
        /// </summary>
        public bool IsDummy { get; private set; }

        private EVNETOObjId _evnetoId = new EVNETOObjId();
        private List<InnerBoard> _boards = new();

        public const string XD_FACE = "CabinetFace";

        public const double DefaultPitch = 300.0;

        /// <summary>
        /// Resolves to the class name "CabinetShape" and serves as the XData application name, so
        /// renaming the class changes which stored XData Load can find.
        /// </summary>
        public static string XD_CABINET => typeof(CabinetShape).Name;

        public CabinetShape(bool isDummy = false)
        {
            IsDummy = isDummy;
        }

        #region Boards
        /// <summary>
        /// Returns false when the board belongs to another cabinet, or when a board with the same
        /// valid EVNETOId is already here. Adding the same instance again returns true without
        /// duplicating it.
        /// </summary>
        public bool Add(InnerBoard board)
        {
            // A board already owned by another cabinet is refused, so it is never listed in two
            // cabinets.
            if (board.Parent != null && board.Parent != this)
            {
                return false;
            }
            // Only a valid id takes part in this duplicate check; boards whose ids are not valid
            // can be added side by side.
            if (board.EVNETOId.IsValid && _boards.Any(x => x.EVNETOId == board.EVNETOId))
            {
                return false;
            }
            // Parent is set only when the board is newly added, so adding the same instance twice
            // keeps a single entry.
            if (!_boards.Contains(board))
            {
                board.Parent = this;
                _boards.Add(board);
            }
            return true;
        }
        public void Remove(InnerBoard board)
        {
            if (board == null)
            {
                return;
            }
            // Matching uses the EVNETOId comparison, not the board reference.
            _boards.RemoveAll(x => x.EVNETOId == board.EVNETOId);
        }
        /// <summary>
        /// Rebuilds the list one face group at a time. Groups appear in the order their face first
        /// occurs in the list, which is how LINQ GroupBy orders keys.
        /// </summary>
        public void SortBoards()
        {
            List<InnerBoard> result = new List<InnerBoard>();
            List<InnerBoard> doors = new List<InnerBoard>();

            // Each group holds the boards that share one eFace value.
            var dict = _boards.GroupBy(b => b.Face);

            foreach (var groping in dict)
            {
                if (groping.Key == eFace.eDoorTop)
                {
                    // 扉表面の配線は右扉、左扉、共通扉の順に描かれるので並び替えをしない。
                    doors.AddRange(groping);
                    continue;
                }

                // Example: front boards with Z 5 and 1 become 1, 5; right boards with Z 1 and 5
                // become 5, 1 after the reverse below.
                List<InnerBoard> buf = groping.OrderBy(b => b.Z).ToList();

                if (groping.Key != eFace.eFront)
                {
                    // Every face other than eFront ends up in descending Z order.
                    buf.Reverse();
                }

                result.AddRange(buf);
            }

            // Door-surface boards always go last, after every other group, whatever their position
            // in the old list.
            result.AddRange(doors);

            // Clearing and refilling keeps the same list instance, so the enumerator in
            // GetEnumerator reads the sorted order.
            _boards.Clear();
            _boards.AddRange(result);
        }

        #endregion

        #region  IEnumerable

        public IEnumerator<InnerBoard> GetEnumerator()
        {
            return _boards.GetEnumerator(); ;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region DB
        /// <summary>
        /// Values follow the column order of QueryCreateTable exactly, so the two must be changed
        /// together.
        /// </summary>
        public object[] AsItemArray()
        {
            return
            [
                PageNodeId,
                Handle,
                Name,
                W,
                H,
                D,
                T,
                DoorW,
                DoorH,
                DoorD,
                GetFaceFlagAsLong(),
                Pitch,
                X,
                Y,
                Location,
                Maker,
                CatalogNo,
                Option
            ];
        }

        /// <summary>
        /// Rebuilds the face bits from the booleans, e.g. Top and Right set give 0x01 | 0x02 | 0x08
        /// = 11. eDoorTop is never written.
        /// </summary>
        private long GetFaceFlagAsLong()
        {
            long result = (long)eFace.eFront;
            if (Top) { result |= (long)eFace.eTop; }
            if (Bottom) { result |= (long)eFace.eBottom; }
            if (Right) { result |= (long)eFace.eRight; }
            if (Left) { result |= (long)eFace.eLeft; }
            if (Door) { result |= (long)eFace.eDoor; }

            return result;
        }
        /// <summary>
        /// Reverses GetFaceFlagAsLong. eFront needs no field, since Front is constant.
        /// </summary>
        private void FaceFlagsFromLong(long flags)
        {
            // The value is cut to int before the cast, so only the low 32 bits are kept; every
            // defined flag lies within them.
            eFace faces = (eFace)(int)flags;
            Top = faces.HasFlag(eFace.eTop);
            Bottom = faces.HasFlag(eFace.eBottom);
            Right = faces.HasFlag(eFace.eRight);
            Left = faces.HasFlag(eFace.eLeft);
            // A stored eDoorTop bit also turns Door on, e.g. 0x41 reads back as Door true and
            // saves again as 0x21.
            Door = faces.HasFlag(eFace.eDoor) || faces.HasFlag(eFace.eDoorTop);
        }

        /// <summary>
        /// Missing columns take defaults: PageNodeId -1, numbers 0, text null. Pitch therefore
        /// loads as 0 here, not DefaultPitch.
        /// </summary>
        public static CabinetShape FromDataRow(DataRow row)
        {
            CabinetShape result = new CabinetShape()
            {
                PageNodeId = row.GetLong(DWG_Cabinet.PageNodeId, -1),
                Handle = row.GetString(DWG_Cabinet.Handle, null),
                Name = row.GetString(DWG_Cabinet.Name, null),
                W = row.GetDouble(DWG_Cabinet.W, 0),
                H = row.GetDouble(DWG_Cabinet.H, 0),
                D = row.GetDouble(DWG_Cabinet.D, 0),
                T = row.GetDouble(DWG_Cabinet.T, 0),
                DoorW = row.GetDouble(DWG_Cabinet.DoorW, 0),
                DoorH = row.GetDouble(DWG_Cabinet.DoorH, 0),
                DoorD = row.GetDouble(DWG_Cabinet.DoorD, 0),
                Pitch = row.GetDouble(DWG_Cabinet.Pitch, 0),
                X = row.GetDouble(DWG_Cabinet.X, 0),
                Y = row.GetDouble(DWG_Cabinet.Y, 0),
                EVNETOId = EVNETOObjId.FromString(row.GetString(DWG_Cabinet.Handle, null)),
            };
            // Faces, Location and the other text fields are set after the initializer, so the
            // EVNETOId assignment above does not affect them.
            result.FaceFlagsFromLong(row.GetLong(DWG_Cabinet.Faces, 0));
            // Text columns can be null in the table, so these properties can stay null after
            // loading.
            result.Location = row.GetString(DWG_Cabinet.Location, null);
            result.Maker = row.GetString(DWG_Cabinet.Maker, null);
            result.CatalogNo = row.GetString(DWG_Cabinet.CatalogNo, null);
            result.Option = row.GetString(DWG_Cabinet.Option, null);

            return result;
        }

        /// <summary>
        /// Item order here must match the index cases in FromXData: the app name at 0, then
        /// PageNodeId at 1 through Option at 18.
        /// </summary>
        private ResultBuffer ToXData()
        {
            // A null DimStyle is changed to empty before it is written, and the property keeps the
            // new value.
            if ((DimStyle == null)) { DimStyle = string.Empty; }
            ResultBuffer XData = new ResultBuffer();
            XData.Add(DxfCode.ExtendedDataRegAppName, XD_CABINET);
            XData.Add(DxfCode.ExtendedDataInteger32, PageNodeId);
            XData.Add(DxfCode.ExtendedDataAsciiString, Name);
            XData.Add(DxfCode.ExtendedDataReal, W);
            XData.Add(DxfCode.ExtendedDataReal, H);
            XData.Add(DxfCode.ExtendedDataReal, D);
            XData.Add(DxfCode.ExtendedDataReal, T);
            XData.Add(DxfCode.ExtendedDataReal, DoorW);
            XData.Add(DxfCode.ExtendedDataReal, DoorH);
            XData.Add(DxfCode.ExtendedDataReal, DoorD);
            XData.Add(DxfCode.ExtendedDataReal, Pitch);
            // Here Faces comes after Pitch, the opposite of the order in the database row.
            XData.Add(DxfCode.ExtendedDataInteger32, GetFaceFlagAsLong());
            XData.Add(DxfCode.ExtendedDataReal, DimScale);
            // The bool is stored as the integer 1 or 0, and FromXData reads it back with a default
            // of false.
            XData.Add(DxfCode.ExtendedDataInteger32, DrawDim ? 1 : 0);
            XData.Add(DxfCode.ExtendedDataAsciiString, DimStyle);
            XData.Add(DxfCode.ExtendedDataAsciiString, Location);
            XData.Add(DxfCode.ExtendedDataAsciiString, Maker);
            XData.Add(DxfCode.ExtendedDataAsciiString, CatalogNo);
            XData.Add(DxfCode.ExtendedDataAsciiString, Option);

            return XData;
        }

        /// <summary>
        /// Matches each item by its position, not its type. Returns false when item 0 is not the
        /// cabinet app name, or when no non-empty Name was read.
        /// </summary>
        private bool FromXData(ResultBuffer xd)
        {
            TypedValue[] items = xd.AsArray();
            bool locInfo = false;

            // A shorter buffer just leaves the later properties unchanged, so data that ends
            // before index 15 still loads.
            for (int i = 0; i < items.Length; i++)
            {
                var typedValue = items[i];
                switch (i)
                {
                    case 0:
                        if (XDataUtility.GetXDataValue(typedValue, "") != XD_CABINET)
                        {
                            return false;
                        }
                        break;
                    case 1:
                        PageNodeId = XDataUtility.GetXDataValue(typedValue, -1);
                        break;
                    case 2:
                        Name = XDataUtility.GetXDataValue(typedValue, "");
                        break;
                    case 3:
                        W = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 4:
                        H = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 5:
                        D = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 6:
                        T = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 7:
                        DoorW = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 8:
                        DoorH = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 9:
                        DoorD = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 10:
                        Pitch = XDataUtility.GetXDataValue(typedValue, 0.0);
                        break;
                    case 11:
                        FaceFlagsFromLong(XDataUtility.GetXDataValue(typedValue, 0));
                        break;
                    case 12:
                        DimScale = XDataUtility.GetXDataValue(typedValue, 1.0);
                        break;
                    case 13:
                        DrawDim = XDataUtility.GetXDataValue(typedValue, false);
                        break;
                    case 14:
                        DimStyle = XDataUtility.GetXDataValue(typedValue, string.Empty);
                        break;
                    case 15:
                        Location = XDataUtility.GetXDataValue(typedValue, "");
                        locInfo = true;
                        break;
                    case 16:
                        Maker = XDataUtility.GetXDataValue(typedValue, "");
                        break;
                    case 17:
                        CatalogNo = XDataUtility.GetXDataValue(typedValue, "");
                        break;
                    case 18:
                        Option = XDataUtility.GetXDataValue(typedValue, "");
                        break;
                }
            }

            // If the buffer held no Location item, Location falls back to the cabinet Name.
            if (!locInfo)
            {
                Location = Name;
            }

            return !string.IsNullOrEmpty(Name);
        }

        /// <summary>
        /// Returns null when the id is unusable, the object is not a block reference, it carries no
        /// cabinet XData, or FromXData fails. The transaction is only read from and never
        /// committed.
        /// </summary>
        public static CabinetShape Load(ObjectId id, long pageNodeId)
        {
            CabinetShape result = null;
            if (!id.IsValid || id.Database == null)
            {
                return null;
            }
            using (Transaction tr = id.Database.TransactionManager.StartTransaction())
            {
                BlockReference br = tr.GetObject(id, OpenMode.ForRead) as BlockReference;

                if (br == null)
                {
                    return null;
                }

                ResultBuffer XData = br.GetXDataForApplication(XD_CABINET);
                if (XData == null)
                {
                    return null;
                }

                result = new CabinetShape();
                if (!result.FromXData(XData))
                {
                    return null;
                }
                // The caller's page node id and the id's handle replace the values read from
                // XData, so they reflect where the block is now.
                result.PageNodeId = pageNodeId;
                result.Handle = id.Handle.ToString();

                // The insertion point is taken from the block reference and is never read from
                // XData, which does not store it.
                result.X = br.Position.X;
                result.Y = br.Position.Y;
            }
            return result;
        }
        /// <summary>
        /// Looks up the block by the stored Handle, so Handle must already be set. Dummy cabinets
        /// always return false.
        /// </summary>
        public bool Save(Database db)
        {
            if (db == null || IsDummy)
            {
                return false;
            }
            return Save(DwgInfoUtils.ToObjectId(db, Handle));
        }
        /// <summary>
        /// Writes the cabinet XData onto the block reference and returns true only after the
        /// commit.
        /// </summary>
        public bool Save(ObjectId id)
        {
            if (!id.IsValid || id.Database == null)
            {
                return false;
            }
            // The handle is taken from the target id first, so the id is built from this handle.
            Handle = id.Handle.ToString();

            // When the id is not yet valid, the page node id is taken from the drawing. If it is
            // still not valid, nothing is written.
            if (!EVNETOId.IsValid)
            {
                PageNodeId = ProjectUtility.GetPageNodeId(id.Database);
            }
            if (!EVNETOId.IsValid)
            {
                return false;
            }
            using (Transaction tr = id.Database.TransactionManager.StartTransaction())
            {
                BlockReference br = tr.GetObject(id, OpenMode.ForWrite) as BlockReference;
                if (br == null)
                {
                    // Each early return leaves the transaction uncommitted, so nothing is written
                    // on these paths.
                    return false;
                }
                ResultBuffer data = ToXData();
                if (data == null)
                {
                    return false;
                }
                // The application name is registered before the XData is assigned, because XData
                // is keyed by a registered app name.
                id.Database.RegAppName(XD_CABINET);
                br.XData = data;

                tr.Commit();
            }
            return true;
        }

        #endregion

        public override string ToString()
        {
            if (IsDummy)
            {
                return "(なし)";
            }
            return Name;
        }

        /// <summary>
        /// Column order matches AsItemArray. The primary key is the pair (PageNodeId, Handle), so
        /// one handle can appear once per page node.
        /// </summary>
        public static string QueryCreateTable =
            $"CREATE TABLE IF NOT EXISTS {TableNames.DWG_Cabinet} (" +
                $"{DWG_Cabinet.PageNodeId} INTEGER NOT NULL, " +
                $"{DWG_Cabinet.Handle} TEXT NOT NULL, " +
                $"{DWG_Cabinet.Name} TEXT NOT NULL, " +
                $"{DWG_Cabinet.W} REAL NOT NULL, " +
                $"{DWG_Cabinet.H} REAL NOT NULL, " +
                $"{DWG_Cabinet.D} REAL NOT NULL, " +
                $"{DWG_Cabinet.T} REAL NOT NULL, " +
                $"{DWG_Cabinet.DoorW} REAL NOT NULL, " +
                $"{DWG_Cabinet.DoorH} REAL NOT NULL, " +
                $"{DWG_Cabinet.DoorD} REAL NOT NULL, " +
                $"{DWG_Cabinet.Faces} INTEGER NOT NULL, " +
                $"{DWG_Cabinet.Pitch} REAL NOT NULL, " +
                $"{DWG_Cabinet.X} REAL NOT NULL, " +
                $"{DWG_Cabinet.Y} REAL NOT NULL, " +
                $"{DWG_Cabinet.Location} TEXT, " +
                $"{DWG_Cabinet.Maker} TEXT, " +
                $"{DWG_Cabinet.CatalogNo} TEXT, " +
                $"{DWG_Cabinet.Option} TEXT, " +
                $"PRIMARY KEY ({DWG_Cabinet.PageNodeId}, {DWG_Cabinet.Handle})" +
            $")";
        public static readonly string SQLSelectAll =
            $"SELECT * FROM {TableNames.DWG_Cabinet}";

        /// <summary>
        /// Each ALTER adds one column to a table that lacks it. X and Y get DEFAULT 0 so existing
        /// rows meet NOT NULL, while the text columns are left nullable.
        /// </summary>
        public static readonly string AddXColumn =
            $"ALTER TABLE {TableNames.DWG_Cabinet} ADD COLUMN {DWG_Cabinet.X} REAL NOT NULL DEFAULT 0";
        public static readonly string AddYColumn =
            $"ALTER TABLE {TableNames.DWG_Cabinet} ADD COLUMN {DWG_Cabinet.Y} REAL NOT NULL DEFAULT 0";
        public static readonly string AddCabinetLocationColumn =
            $"ALTER TABLE {TableNames.DWG_Cabinet} ADD COLUMN {DWG_Cabinet.Location} TEXT";
        public static readonly string AddCabinetMakerColumn =
            $"ALTER TABLE {TableNames.DWG_Cabinet} ADD COLUMN {DWG_Cabinet.Maker} TEXT";
        public static readonly string AddCabinetCatalogNoColumn =
            $"ALTER TABLE {TableNames.DWG_Cabinet} ADD COLUMN {DWG_Cabinet.CatalogNo} TEXT";
        public static readonly string AddCabinetOptionColumn =
            $"ALTER TABLE {TableNames.DWG_Cabinet} ADD COLUMN {DWG_Cabinet.Option} TEXT";

        /// <summary>
        /// Display labels cover five faces; eTop and eBottom have no entry.
        /// </summary>
        public static readonly Dictionary<eFace, string> FaceStringDict = new Dictionary<eFace, string>()
        {
            {eFace.eFront, "正面"},
            {eFace.eRight, "右側面"},
            {eFace.eLeft, "左側面"},
            {eFace.eDoor, "扉面"},
            {eFace.eDoorTop, "扉表面" }
        };

        /// <summary>
        /// Lazily yields the faces present in a fixed order: Front, Top, Right, Left, Bottom, Door.
        /// eDoorTop is never yielded.
        /// </summary>
        public IEnumerable<eFace> Faces
        {
            get
            {
                if (Front)
                {
                    yield return eFace.eFront;
                }
                if (Top)
                {
                    yield return eFace.eTop;
                }
                if (Right)
                {
                    yield return eFace.eRight;
                }
                if (Left)
                {
                    yield return eFace.eLeft;
                }
                if (Bottom)
                {
                    yield return eFace.eBottom;
                }
                if (Door)
                {
                    yield return eFace.eDoor;
                }
            }
        }

        /// <summary>
        /// Builds the inner box by insetting every side by T, with depth running along negative Z.
        /// Example: W 600, H 800, D 300, T 20 gives (20, 20, -280) to (580, 780, -20).
        /// </summary>
        public Extents3d AsExtend3d()
        {
            double offset = T;
            return new Extents3d(new Point3d(offset, offset, -D + offset), new Point3d(W - offset, H - offset, -offset));
        }

        /// <summary>
        /// Handle may point either at the cabinet block reference, whose definition is then opened,
        /// or at a block table record itself. Any other object type gives null.
        /// </summary>
        private BlockTableRecord GetBlockTableRecord(Transaction tr, Database db)
        {
            ObjectId id = DwgInfoUtils.ToObjectId(db, Handle);

            BlockTableRecord result = null;
            DBObject dBObject = tr.GetObject(id, OpenMode.ForRead);
            if (dBObject is BlockReference br)
            {
                result = tr.GetObject(br.BlockTableRecord, OpenMode.ForRead) as BlockTableRecord;
            }
            else if ((dBObject  is BlockTableRecord btr))
            {
                result = btr;
            }

            return result;
        }

        /// <summary>
        /// Returns the first entity in the cabinet block definition that is a nested block
        /// reference whose name matches brd.BlockName, ignoring case. Boards this cabinet does not
        /// own give ObjectId.Null.
        /// </summary>
        public ObjectId GetBoradRefFromBlock(Transaction tr, Database db, InnerBoard brd)
        {
            if (this != brd.Parent)
            {
                return ObjectId.Null;
            }

            BlockTableRecord btr = GetBlockTableRecord(tr, db);

            if (btr == null)
            {
                return ObjectId.Null;
            }

            foreach (ObjectId id in btr)
            {
                // The class check comes first, so only objects known to be block references are
                // opened and cast.
                if (DwgInfoUtils.IsObjectClass(id, typeof(BlockReference))
                    && string.Compare(((tr.GetObject(id, OpenMode.ForRead)) as BlockReference).Name, brd.BlockName, true) == 0)
                {
                    return id;
                }
            }
            return ObjectId.Null;
        }

        /// <summary>
        /// Collects the polylines in the cabinet block definition that are tagged with board XData
        /// for this board. The list is empty when the board is not owned or the block cannot be
        /// found.
        /// </summary>
        public List<ObjectId> GetBoradPolylines(Transaction tr, Database db, InnerBoard brd)
        {
            List<ObjectId> result = new List<ObjectId>();
            if (this != brd.Parent)
            {
                return result;
            }
            BlockTableRecord btr = GetBlockTableRecord(tr, db);
            if (btr == null)
            {
                return result;
            }
            foreach (ObjectId id in btr)
            {
                if (DwgInfoUtils.IsObjectClass(id, typeof(Polyline)))
                {
                    Polyline polyline = tr.GetObject(id, OpenMode.ForRead) as Polyline;
                    // Polylines without board XData are skipped, so other geometry in the block is
                    // ignored.
                    ResultBuffer xd = polyline.GetXDataForApplication(InnerBoard.XD_BOARD);
                    if (xd == null)
                    {
                        continue;
                    }
                    // The second XData item, which comes right after the app name, is compared
                    // with the board name, ignoring case.
                    if (string.Compare(xd.AsArray()[1].Value.ToString(), brd.Name, true) == 0)
                    {
                        result.Add(id);
                    }
                }
            }
            return result;
        }
    }
}
