/*
 * Three feature geometries, numbered 0 to 2: point, line and area.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum EscodeFeature
    {
        ESCODEFEAT_POINT, // CETypePoint
        ESCODEFEAT_LINE, // CETypePath
        ESCODEFEAT_AREA  // CETypePoly
    }
}
