// Stand-in for Brimeto.Vce.Alignment.Linestring.ILocation of the host application's SDK: a location of a line string (it has a position).
// Kept in this assembly, which 094 alone references: in the host stand-in the name would clash with Brimeto.Vce.Interfaces.Common.ILocation
// in other parts' files.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ILocation : Brimeto.Vce.Interfaces.Common.ILocation
    {
    }
}
