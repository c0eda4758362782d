// Stand-in for Brimeto.Vce.Alignment.Linestring.IPolysegContributor of the host application's SDK: an element that adds its part to a line. Kept in this assembly, which 094 alone references (in the host stand-in the name would clash in other parts' files).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IPolysegContributor
    {
        /// <summary>The line with the element's part added at its end.</summary>
        Brimeto.Vce.Geometry.PolySeg.PolySeg AppendToPolyseg(Brimeto.Vce.Geometry.PolySeg.PolySeg polyseg, Brimeto.Vce.Interfaces.Core.IConcordanceAccess concordance);
    }
}
