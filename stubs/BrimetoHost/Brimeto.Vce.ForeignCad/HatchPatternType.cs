// Stand-in for Brimeto.Vce.ForeignCad.HatchPatternType of the host application's SDK: where a hatch's pattern comes from.
namespace Brimeto.Vce.ForeignCad
{
    public enum HatchPatternType
    {
        HatchPatternType_UserDefined = 0,
        HatchPatternType_Predefined = 1,
        HatchPatternType_CustomDefined = 2,
        /// <summary>A predefined pattern as the SXF importer names it (a value of its own).</summary>
        Predefined = 3
    }
}
