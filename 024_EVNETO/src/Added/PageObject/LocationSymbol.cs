using System.Collections.Generic;
using System.Linq;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// ロケーションボックス: a closed outline on a page naming the location of what lies inside
    /// it. Its extended data holds the location name, the symbol file drawn at its boundary and
    /// the kind of boundary symbol (connector or terminal).
    /// </summary>
    public class LocationSymbol : Symbol
    {
        private const string KeyLocation = "Location";
        private const string KeySymbolPath = "SymbolPath";
        private const string KeyBoundarySymbolType = "BoundarySymbolType";

        private List<Point3d> _vertices = new List<Point3d>();

        public LocationSymbol(ObjectId objId) : base(objId)
        {
        }

        public string Location { get; set; } = string.Empty;
        public string SymbolPath { get; set; } = string.Empty;
        public string BoundarySymbolType { get; set; } = string.Empty;

        /// <summary>Width of the outline's extents (used to prefer the innermost box).</summary>
        public double ExtentsWidth { get; private set; }

        public override bool AppLoad(Transaction tran, Database db)
        {
            if (!IsValid(db))
            {
                return false;
            }
            var pl = GetDBObject(tran, db, OpenMode.ForRead) as Polyline;
            if (pl == null || pl.GetXDataForApplication(GetType().Name) == null)
            {
                return false;
            }
            _vertices = Enumerable.Range(0, pl.NumberOfVertices).Select(i => pl.GetPoint3dAt(i)).ToList();
            var ext = pl.Bounds;
            ExtentsWidth = ext.HasValue ? ext.Value.MaxPoint.X - ext.Value.MinPoint.X : 0;
            return InternalAppLoad(pl, GetType().Name);
        }

        public override bool AppSave(Transaction tran, Database db)
        {
            return InternalAppSave(tran, db, CreateXData());
        }

        protected override ResultBuffer CreateXData()
        {
            var io = new SymbolXDataIO { AppName = GetType().Name };
            io.SetAsString(KeyLocation, Location ?? string.Empty);
            io.SetAsString(KeySymbolPath, SymbolPath ?? string.Empty);
            io.SetAsString(KeyBoundarySymbolType, BoundarySymbolType ?? string.Empty);
            var rb = new ResultBuffer();
            io.WriteBuffer(rb);
            return rb;
        }

        protected override void OnAppLoad(Entity ent)
        {
            var io = new SymbolXDataIO { AppName = GetType().Name };
            io.ReadBuffer(ent.GetXDataForApplication(GetType().Name));
            Location = io.GetAsString(KeyLocation, string.Empty);
            SymbolPath = io.GetAsString(KeySymbolPath, string.Empty);
            BoundarySymbolType = io.GetAsString(KeyBoundarySymbolType, string.Empty);
        }

        /// <summary>True when the point lies inside the outline (or on it).</summary>
        public bool IsInner(Point3d point)
        {
            return MathUtility.IsPointInPolygon(point, _vertices);
        }

        /// <summary>The circuit symbols of the page placed on this box's boundary.</summary>
        public List<CircuitSymbol> GetRelatedBoundarySymbols(Transaction tran, Database db, Editor ed, long pageNodeId)
        {
            var factory = new PageObjectFactory(tran, db, pageNodeId);
            var result = new List<CircuitSymbol>();
            foreach (var entity in DwgInfoUtils.IterateModelSpace(tran, db, false).OfType<BlockReference>())
            {
                var symbol = factory.GetSymbol<CircuitSymbol>(entity);
                if (symbol != null && symbol.LocationHandle == Handle)
                {
                    result.Add(symbol);
                }
            }
            return result;
        }
    }
}
