// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a database of coordinate-system records by kind; it refuses a second record of a name, short name or content already held.
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Brimeto.Core.CSD
{
    public class Database : IDatabase, ICreateRecord
    {
        /// <summary>The errors the library raises for a record that is there already.</summary>
        public const int ErrorNameOccupied = -2129592298;
        public const int ErrorShortNameOccupied = 17891356;
        public const int ErrorItemOccupied = -2129592297;

        private readonly RecordCollection zoneGroups = new RecordCollection(), geoids = new RecordCollection(), datums = new RecordCollection(), sites = new RecordCollection();

        public IRecordCollection ZoneGroups { get { return zoneGroups; } }

        public IRecordCollection Geoids { get { return geoids; } }

        public IRecordCollection Datums { get { return datums; } }

        public IRecordCollection Sites { get { return sites; } }

        /// <summary>The file the database was read from.</summary>
        public string FileName;

        private RecordCollection For(IRecord r)
        {
            int t = (int)r.Type;
            if ((t & 8192) != 0) return sites;
            if ((t & 4096) != 0) return zoneGroups;
            if ((t & 1024) != 0) return geoids;
            if ((t & 512) != 0) return datums;
            return sites;
        }

        public void CreateRecordRename(IRecord Record)
        {
            RecordCollection list = For(Record);
            if (list.Item(Record.Name) != null) throw new COMException("Name in use: " + Record.Name, ErrorNameOccupied);
            RecordBase rb = Record as RecordBase;
            foreach (IRecord r in list.Items)
            {
                RecordBase other = r as RecordBase;
                if (rb != null && other != null && !string.IsNullOrEmpty(rb.ShortName) && string.Equals(rb.ShortName, other.ShortName, System.StringComparison.OrdinalIgnoreCase))
                    throw new COMException("Short name in use: " + rb.ShortName, ErrorShortNameOccupied);
                if (rb != null && rb.IsIdentical(r)) throw new COMException("The same record is there as " + r.Name, ErrorItemOccupied);
            }
            list.Add(Record);
        }

        public XElement ToXml()
        {
            XElement x = new XElement("coordinateSystemDatabase");
            foreach (RecordCollection list in new[] { datums, geoids, zoneGroups, sites })
                foreach (IRecord r in list.Items) x.Add(RecordXml.ToXml((RecordBase)r, "record"));
            return x;
        }

        public static Database FromXml(XElement x)
        {
            Database db = new Database();
            foreach (XElement r in x.Elements("record"))
            {
                RecordBase rec = RecordXml.FromXml(r);
                db.For(rec).Add(rec);
            }
            return db;
        }
    }
}
