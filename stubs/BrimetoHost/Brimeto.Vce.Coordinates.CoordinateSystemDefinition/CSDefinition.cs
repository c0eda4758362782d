// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.CSDefinition of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    /// <summary>The project's coordinate system definition: here its name.</summary>
    public class CSDefinition
    {
        public string CoordinateSystem { get; set; } = string.Empty;
    }
}
