// Stand-in for the CAD library's Teigha.DatabaseServices.HatchPatternType.
namespace Teigha.DatabaseServices
{
    public enum HatchPatternType
    {
        UserDefined = 0,
        PreDefined = 1,
        CustomDefined = 2
    }
}
