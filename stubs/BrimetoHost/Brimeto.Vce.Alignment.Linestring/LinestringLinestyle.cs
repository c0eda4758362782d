// Stand-in for Brimeto.Vce.Alignment.Linestring.LinestringLinestyle of the host application's SDK: the host's own line styles for line strings.
namespace Brimeto.Vce.Alignment.Linestring
{
    public enum LinestringLinestyle : uint
    {
        /// <summary>A solid line (the host's continuous style).</summary>
        Soild = 0
    }
}
