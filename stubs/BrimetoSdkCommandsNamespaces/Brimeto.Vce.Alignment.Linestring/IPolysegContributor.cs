// Stand-in for Brimeto.Vce.Alignment.Linestring.IPolysegContributor of the host application's SDK: an element that adds its part to a line. Kept in this assembly, which 094 alone references (in the host stand-in the name would clash in other parts' files).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IPolysegContributor
    {
        /// <summary>Adds the element's part at the end of the line; answers the first node of the line as it then is.</summary>
        Brimeto.Vce.Geometry.PolySeg.Node.Node AppendToPolyseg(Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg, Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance);
    }
}
