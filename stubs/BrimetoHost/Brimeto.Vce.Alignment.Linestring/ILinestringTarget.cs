// Stand-in for Brimeto.Vce.Alignment.Linestring.ILinestringTarget of the host application's SDK: a line string another member writes its line into.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface ILinestringTarget
    {
        /// <summary>Adds a plan line's points to the end of the line string.</summary>
        void Append(Brimeto.Vce.Geometry.PolySeg.PolySeg horizontal);
    }
}
