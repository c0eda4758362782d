using EVNETO.Common.Symbol;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 図枠シンボル: the drawing frame block of a page, with its frame settings (ZuwakuInfo) kept
    /// in its extended data.
    /// </summary>
    public class ZuwakuSymbol : Symbol
    {
        public ZuwakuSymbol(ObjectId objId) : base(objId)
        {
        }

        public ZuwakuInfo Info { get; set; } = new ZuwakuInfo();

        /// <summary>The frame block's extents (empty before a load).</summary>
        public Extents3d Extent { get; private set; }

        public override bool AppLoad(Transaction tran, Database db)
        {
            if (!IsValid(db))
            {
                return false;
            }
            var blockRef = GetDBObject(tran, db, OpenMode.ForRead) as BlockReference;
            // A block without data under this class name is not taken as a frame, and the load
            // fails.
            if (blockRef == null || blockRef.GetXDataForApplication(GetType().Name) == null)
            {
                return false;
            }
            // Missing bounds give empty extents. The extent is set even if InternalAppLoad then
            // fails.
            Extent = blockRef.Bounds ?? new Extents3d();
            return InternalAppLoad(blockRef, GetType().Name);
        }

        public override bool AppSave(Transaction tran, Database db)
        {
            return InternalAppSave(tran, db, CreateXData());
        }

        protected override ResultBuffer CreateXData()
        {
            // A null Info is saved with the defaults of a new ZuwakuInfo.
            var i = Info ?? new ZuwakuInfo();
            // Every key written here must match the key read in OnAppLoad. A renamed key makes
            // existing drawings fall back to the default on reading.
            var io = new SymbolXDataIO { AppName = GetType().Name };
            io.SetAsDouble("PaperWidth", i.PaperWidth);
            io.SetAsDouble("PaperHeight", i.PaperHeight);
            io.SetAsDouble("MarginTop", i.MarginTop);
            io.SetAsDouble("MarginBottom", i.MarginBottom);
            io.SetAsDouble("MarginLeft", i.MarginLeft);
            io.SetAsDouble("MarginRight", i.MarginRight);
            io.SetAsInt("AddressLine", (int)i.AddressLine);
            io.SetAsInt("RowNumberFlg", (int)i.RowNumberFlg);
            io.SetAsInt("RowCount", i.RowCount);
            io.SetAsInt("ColNumberFlg", (int)i.ColNumberFlg);
            io.SetAsInt("ColCount", i.ColCount);
            // The key is spelled as the property is. Changing it orphans values already stored.
            io.SetAsDouble("AddressHeigh", i.AddressHeigh);
            io.SetAsDouble("AddressWidth", i.AddressWidth);
            io.SetAsBool("SelectCountTypeCol", i.SelectCountTypeCol);
            io.SetAsBool("SelectCountTypeRow", i.SelectCountTypeRow);
            io.SetAsString("NoAddressNumber", i.NoAddressNumber ?? string.Empty);
            io.SetAsString("NoAddressString", i.NoAddressString ?? string.Empty);
            io.SetAsString("AddressColNames", i.AddressColNames ?? string.Empty);
            io.SetAsString("AddressRowNames", i.AddressRowNames ?? string.Empty);
            // Only X and Y of the base point are stored, so Z always reads back as 0.
            io.SetAsDouble("BaseX", i.BasePoint.X);
            io.SetAsDouble("BaseY", i.BasePoint.Y);
            io.SetAsString("Path", i.Path ?? string.Empty);
            var rb = new ResultBuffer();
            io.WriteBuffer(rb);
            return rb;
        }

        protected override void OnAppLoad(Entity ent)
        {
            var io = new SymbolXDataIO { AppName = GetType().Name };
            io.ReadBuffer(ent.GetXDataForApplication(GetType().Name));
            // Each missing key takes the default given here, so frames saved with fewer keys still
            // load.
            Info = new ZuwakuInfo
            {
                PaperWidth = io.GetAsDouble("PaperWidth", 420),
                PaperHeight = io.GetAsDouble("PaperHeight", 297),
                MarginTop = io.GetAsDouble("MarginTop", 10),
                MarginBottom = io.GetAsDouble("MarginBottom", 10),
                MarginLeft = io.GetAsDouble("MarginLeft", 10),
                MarginRight = io.GetAsDouble("MarginRight", 10),
                AddressLine = (ZuwakuInfo.AddressLineType)io.GetAsInt("AddressLine", (int)ZuwakuInfo.AddressLineType.RowCol),
                RowNumberFlg = (ZuwakuInfo.NumberType)io.GetAsInt("RowNumberFlg", 0),
                RowCount = (short)io.GetAsInt("RowCount", 4),
                ColNumberFlg = (ZuwakuInfo.NumberType)io.GetAsInt("ColNumberFlg", 1),
                ColCount = (short)io.GetAsInt("ColCount", 8),
                AddressHeigh = io.GetAsDouble("AddressHeigh", 10),
                AddressWidth = io.GetAsDouble("AddressWidth", 10),
                SelectCountTypeCol = io.GetAsBool("SelectCountTypeCol", true),
                SelectCountTypeRow = io.GetAsBool("SelectCountTypeRow", true),
                NoAddressNumber = io.GetAsString("NoAddressNumber", string.Empty),
                NoAddressString = io.GetAsString("NoAddressString", string.Empty),
                AddressColNames = io.GetAsString("AddressColNames", string.Empty),
                AddressRowNames = io.GetAsString("AddressRowNames", string.Empty),
                BasePoint = new Point3d(io.GetAsDouble("BaseX", 0), io.GetAsDouble("BaseY", 0), 0),
                Path = io.GetAsString("Path", string.Empty),
            };
        }
    }
}
