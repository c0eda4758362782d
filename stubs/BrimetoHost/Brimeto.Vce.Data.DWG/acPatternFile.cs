// Stand-in for Brimeto.Vce.Data.DWG.acPatternFile of the host application's SDK: the CAD's predefined hatch patterns. The
// pattern files are not here, so a predefined pattern is known by its name only (no definition lines).
namespace Brimeto.Vce.Data.DWG
{
    public static class acPatternFile
    {
        public static Brimeto.Vce.ForeignCad.HatchPatternDefinition GetPreDefinedHatchPatternDefinition(string name, bool metric, out string[] definitionLines)
        {
            definitionLines = new string[0];
            return new Brimeto.Vce.ForeignCad.HatchPatternDefinition(name, definitionLines);
        }
    }
}
