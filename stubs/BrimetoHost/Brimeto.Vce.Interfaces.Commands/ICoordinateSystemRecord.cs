// Stand-in for Brimeto.Vce.Interfaces.Commands.ICoordinateSystemRecord of the host application's SDK: a zone with the datum and geoid it is used with.
namespace Brimeto.Vce.Interfaces.Commands
{
    public interface ICoordinateSystemRecord
    {
        string Name { get; }
        IDatumRecord Datum { get; set; }
        IGeoidRecord Geoid { get; set; }
    }
}
