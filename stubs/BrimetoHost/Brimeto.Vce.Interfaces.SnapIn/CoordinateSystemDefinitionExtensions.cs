// Stand-in for the host application's SDK's extension form of ISnapInHelpers.GetLinearTypeForCoordinateSystem: the linear unit
// a coordinate system's distances are shown in.
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    public static class CoordinateSystemDefinitionExtensions
    {
        public static LinearType GetLinearTypeForCoordinateSystem(this ICoordinateSystemDefinition definition)
            => ISnapInHelpers.GetLinearTypeForCoordinateSystem(definition);
    }
}
