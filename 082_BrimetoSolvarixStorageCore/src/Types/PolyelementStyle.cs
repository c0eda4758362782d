/*
 * Five join styles with explicit values from 0 to 4.
 */
namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum PolyelementStyle
    {
        simple_join = 0,
        arc_blend = 1,
        clothoid_blend = 2,
        bezier_blend = 3,
        spline_blend = 4
    }
}
