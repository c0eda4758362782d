// Stand-in for the CAD library's Teigha.DatabaseServices.LinetypeTableRecord.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class LinetypeTableRecord : SymbolTableRecord
    {
    }
}
