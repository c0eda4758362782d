// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.SymbolUtilityServices: the well-known records of a drawing.
namespace Itjp.Ijcad.DatabaseServices
{
    public static class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database db) => ((BlockTable)db.BlockTableId.Target)[BlockTableRecord.ModelSpace];
        public static ObjectId GetBlockPaperSpaceId(Database db) => ((BlockTable)db.BlockTableId.Target)[BlockTableRecord.PaperSpace];
        public static ObjectId GetLinetypeContinuousId(Database db) => db.ContinuousLinetype;
        public static bool IsBlockModelSpaceName(string name) => string.Equals(name, BlockTableRecord.ModelSpace, System.StringComparison.OrdinalIgnoreCase);
    }
}
