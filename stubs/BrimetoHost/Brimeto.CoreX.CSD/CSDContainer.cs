// Stand-in for the host application's SDK: a project's coordinate system definition with its record.
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;

namespace Brimeto.CoreX.CSD
{
    public class CSDContainer
    {
        public CoordinateSystemDef CSD { get; set; } = new CoordinateSystemDef();
        public object IRecord { get; set; }
    }
}
