// Stand-in for Brimeto.Vce.ForeignCad.HatchPatternType of the host application's SDK: where a hatch's pattern comes from.
namespace Brimeto.Vce.ForeignCad
{
    public enum HatchPatternType
    {
        HatchPatternType_UserDefined = 0,
        HatchPatternType_Predefined = 1,
        HatchPatternType_CustomDefined = 2
    }
}
