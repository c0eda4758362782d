// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a datum that shifts coordinates by a grid file.
namespace Brimeto.Core.CSD
{
    public interface IShiftGridParameters
    {
        string ShiftGridFileName { get; set; }
    }
}
