// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.HatchPatternType.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum HatchPatternType
    {
        UserDefined = 0,
        PreDefined = 1,
        CustomDefined = 2
    }
}
