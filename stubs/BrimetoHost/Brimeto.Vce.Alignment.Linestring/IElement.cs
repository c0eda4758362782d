// Stand-in for Brimeto.Vce.Alignment.Linestring.IElement of the host application's SDK: one element of a line string, at its end position.
using Brimeto.Vce.Interfaces.Common;

namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IElement : ILocation
    {
    }
}
