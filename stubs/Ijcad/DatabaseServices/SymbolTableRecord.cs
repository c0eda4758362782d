// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.SymbolTableRecord: a named record.
namespace Itjp.Ijcad.DatabaseServices
{
    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
        public bool IsDependent => Name != null && Name.Contains("|");
    }
}
