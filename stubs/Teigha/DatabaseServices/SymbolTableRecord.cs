// Stand-in for the CAD library's Teigha.DatabaseServices.SymbolTableRecord: a named record.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
        public bool IsDependent => Name != null && Name.Contains("|");
    }
}
