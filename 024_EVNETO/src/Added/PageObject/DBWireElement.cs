using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A wire element as the project DB records it (the rows of DWG_WireElement with one handle,
    /// one per link), so wires can be followed across pages without opening their drawings.
    /// Equal when page and handle are.
    /// </summary>
    public class DBWireElement : WireElement
    {
        private readonly List<WireElementLinkImpl> _links = new List<WireElementLinkImpl>();
        private string _wireNo;
        private string _wireNoHandle;

        public DBWireElement(IEnumerable<DataRow> rows)
        {
            // The rows are enumerated more than once (emptiness check, first row, sorted loop), so
            // they are materialised first. An empty set throws, so every instance has at least one
            // link.
            var list = rows.ToList();
            if (!list.Any())
            {
                throw new ArgumentException("no rows", nameof(rows));
            }
            // Handle, page, signal, wire number and end handles are taken from the first row only.
            // Differing values in later rows are ignored.
            var first = list[0];
            Handle = Misc.GetString(first, "Handle");
            PageNodeId = Misc.GetLong(first, "PageNodeId");
            SignalCode = Misc.GetString(first, "SignalCode", null);
            _wireNo = Misc.GetString(first, "WireNo", null);
            _wireNoHandle = Misc.GetString(first, "WireNoHandle", null);
            FromHandle = Misc.GetString(first, "FromHandle", null);
            ToHandle = Misc.GetString(first, "ToHandle", null);
            // Links are stored in LinkIndex order, not row order, so GetLink(i) and GetWireBounds
            // see them in that order.
            foreach (var row in list.OrderBy(r => Misc.GetLong(r, "LinkIndex")))
            {
                var from = new Point3d(Misc.GetDouble(row, "FromX"), Misc.GetDouble(row, "FromY"), 0);
                // A row without a ToX column, or with a null ToX, gives a zero-length link at its
                // from point. ToY is not checked on its own.
                var to = row.Table.Columns.Contains("ToX") && row["ToX"] != DBNull.Value
                    ? new Point3d(Misc.GetDouble(row, "ToX"), Misc.GetDouble(row, "ToY"), 0) : from;
                _links.Add(new WireElementLinkImpl(from, to, (int)Misc.GetLong(row, "LinkIndex")));
            }
        }

        public string Handle { get; }
        public long PageNodeId { get; }
        public string SignalCode { get; }
        public string FromHandle { get; }
        public string ToHandle { get; }

        /// <summary>The element in its drawing (the page must be the one open in db).</summary>
        public Common.Symbol.Symbol GetSymbol(Transaction tran, Database db)
        {
            var id = DwgInfoUtils.ToObjectId(db, Handle);
            // Returns null when the handle does not resolve to a valid object in this database.
            return id.IsValid ? new PageObjectFactory(tran, db, PageNodeId).GetWireElement(id) as Common.Symbol.Symbol : null;
        }

        public string GetSignalCode() => SignalCode;
        public int GetLinkCount() => _links.Count;
        public WireElementLink GetLink(int index) => _links[index];
        public IEnumerable<WireElementLink> GetLinks() => _links;

        public void SetWireNo(string wireNo) => _wireNo = wireNo;
        public string GetWireNo() => _wireNo;

        public void SetWireNoSymbol(Transaction tr, Database db, WireNoSymbol wireNoSymbol)
        {
            // A null symbol clears both the handle and the wire number.
            _wireNoHandle = wireNoSymbol?.Handle;
            _wireNo = wireNoSymbol?.GetWireNo(db);
        }

        public WireNoSymbol GetWireNoSymbol(Transaction tr, Database db)
        {
            if (string.IsNullOrEmpty(_wireNoHandle))
            {
                return null;
            }
            var symbol = new WireNoSymbol(_wireNoHandle);
            return symbol.AppLoad(tr, db) ? symbol : null;
        }

        public string GetWireNoSymbolHandle() => _wireNoHandle;

        public Extents3d GetWireBounds()
        {
            // Seeding with the first from point is always possible because the constructor
            // guarantees at least one link.
            var ext = new Extents3d(_links[0].GetFromPoint(), _links[0].GetFromPoint());
            foreach (var link in _links)
            {
                ext.AddPoint(link.GetFromPoint());
                ext.AddPoint(link.GetToPoint());
            }
            return ext;
        }

        public override bool Equals(object obj)
        {
            return obj is DBWireElement other && other.PageNodeId == PageNodeId && other.Handle == Handle;
        }

        public override int GetHashCode()
        {
            // A null handle hashes as empty. Equals treats two null handles as equal, so the two
            // stay consistent.
            return PageNodeId.GetHashCode() ^ (Handle ?? string.Empty).GetHashCode();
        }
    }
}
