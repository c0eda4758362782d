/*
 * Angle unit codes; values after NONE start at 3.
 */
namespace Brimeto.Solvarix.Mathematics.Types
{
    public enum angleunittype
    {
        NONE = 0,
        DMS = 3,
        DECIMALDEGREE = 4,
        GONS = 5,
        MILS = 6,
        RADIANS = 7
    }
}
