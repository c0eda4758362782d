// Stand-in for the hatch pattern definition of the host application's SDK: a pattern's name and its definition lines.
namespace Brimeto.Vce.ForeignCad
{
    public class HatchPatternDefinition
    {
        public HatchPatternDefinition(string name, string[] lines)
        {
            Name = name;
            Lines = lines ?? new string[0];
        }

        public string Name { get; }

        /// <summary>The pattern's line families as the pattern file writes them.</summary>
        public string[] Lines { get; }
    }
}
