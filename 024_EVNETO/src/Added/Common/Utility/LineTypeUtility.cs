using Itjp.Ijcad.DatabaseServices;

namespace EVNETO.Common.Utility
{
    /// <summary>
    /// Linetypes of a drawing by name. A missing one is made from the patterns the program knows
    /// (HIDDEN: dash 6.35, gap 3.175); any other missing name gives the null id.
    /// </summary>
    public static class LineTypeUtility
    {
        public const string Hidden = "HIDDEN";

        public static ObjectId GetLineType(Database db, string name)
        {
            var table = (LinetypeTable)db.LinetypeTableId.GetObject(OpenMode.ForRead);
            if (table.Has(name))
            {
                return table[name];
            }
            if (string.Equals(name, Hidden, System.StringComparison.OrdinalIgnoreCase))
            {
                return GetHidden(db);
            }
            return ObjectId.Null;
        }

        /// <summary>The HIDDEN linetype, made when the drawing lacks it.</summary>
        public static ObjectId GetHidden(Database db)
        {
            var table = (LinetypeTable)db.LinetypeTableId.GetObject(OpenMode.ForRead);
            if (table.Has(Hidden))
            {
                return table[Hidden];
            }
            using (var tr = db.TransactionManager.StartTransaction())
            {
                var record = new LinetypeTableRecord { Name = Hidden, AsciiDescription = "Hidden __ __ __ __", PatternLength = 9.525, NumDashes = 2 };
                record.SetDashLengthAt(0, 6.35);
                record.SetDashLengthAt(1, -3.175);
                var writable = (LinetypeTable)tr.GetObject(db.LinetypeTableId, OpenMode.ForWrite);
                var id = writable.Add(record);
                tr.AddNewlyCreatedDBObject(record, true);
                tr.Commit();
                return id;
            }
        }
    }
}
