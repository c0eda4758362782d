// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a projection zone: its group, datum and projection parameters.
namespace Brimeto.Core.CSD
{
    public interface IZoneRecord : ICoordinateSystemRecord
    {
        IZoneGroupRecord Group { get; set; }
        IDatumRecord Datum { get; set; }
        IParameterCollection Parameters { get; }
    }
}
