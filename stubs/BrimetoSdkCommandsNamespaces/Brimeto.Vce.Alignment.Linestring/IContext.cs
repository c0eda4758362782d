// Stand-in for Brimeto.Vce.Alignment.Linestring.IContext of the host application's SDK: named by the parts, no member called. Kept in this assembly, which 094 alone references (in the host stand-in the name would clash in other parts' files).
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IContext
    {
    }
}
