using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;

namespace EVNETO.PageObject
{
    /// <summary>
    /// The contact table block shown beside a circuit symbol: the table's attributes list the
    /// family's contacts, and its extended data names the parent circuit symbol.
    /// </summary>
    public class ContactTableSymbol : Common.Symbol.Symbol
    {
        public ContactTableSymbol(ObjectId objId) : base(objId)
        {
        }

        /// <summary>Handle of the circuit symbol the table belongs to.</summary>
        public string ParentSymbolHandle { get; set; } = string.Empty;

        public static ContactTableSymbol GetSymbol(Transaction tran, Database db, string handle)
        {
            if (string.IsNullOrEmpty(handle)) { return null; }
            return GetSymbol(tran, db, DwgInfoUtils.ToObjectId(db, handle));
        }

        /// <summary>The table of the id, or null when the object is no contact table.</summary>
        public static ContactTableSymbol GetSymbol(Transaction tran, Database db, ObjectId id)
        {
            if (id.IsNull || id.IsErased) { return null; }
            var symbol = new ContactTableSymbol(id);
            return symbol.AppLoad(tran, db) ? symbol : null;
        }

        /// <summary>Inserts the table template drawing as a block into model space.</summary>
        public static ContactTableSymbol CreateSymbolFromDwg(Transaction tran, Database db, Matrix3d ucs, string dwgPath)
        {
            var id = DwgInfoUtils.CreateSymbolFromDwg(tran, db, ucs, dwgPath, (block, objId) => { }, true);
            var symbol = new ContactTableSymbol(id);
            symbol.AppSave(tran, db);
            return symbol;
        }

        /// <summary>Sets each attribute to the value the function gives for its tag (null keeps it).</summary>
        public void UpdateAttributes(Transaction tran, Database db, Func<string, string> keyValueFunc)
        {
            foreach (var attr in GetAttributeList(tran, db))
            {
                var value = keyValueFunc(attr.Tag);
                if (value == null) { continue; }
                attr.UpgradeOpen();
                attr.TextString = value;
            }
        }

        public Point3d GetPosition(Transaction tran, Database db)
        {
            return GetBlockReference(tran, db)?.Position ?? Point3d.Origin;
        }

        public void SetPosition(Transaction tran, Database db, Point3d position)
        {
            var block = GetBlockReference(tran, db, OpenMode.ForWrite);
            if (block == null) { return; }
            block.TransformBy(Matrix3d.Displacement(position - block.Position));
        }

        protected override ResultBuffer CreateXData()
        {
            var rb = base.CreateXData();
            rb.Add(new TypedValue((int)DxfCode.ExtendedDataAsciiString, ParentSymbolHandle ?? string.Empty));
            return rb;
        }

        protected override bool ParseXData(string appName, int index, TypedValue value)
        {
            if (index == 0)
            {
                ParentSymbolHandle = value.Value as string ?? string.Empty;
            }
            return true;
        }
    }
}
