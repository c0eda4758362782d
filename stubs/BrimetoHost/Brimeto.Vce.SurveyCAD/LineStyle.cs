// Stand-in for Brimeto.Vce.SurveyCAD.LineStyle of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.SurveyCAD
{
    /// <summary>A line style: its name, patterns, fitting and the dashes (segments) of its pattern.</summary>
    public class LineStyle
    {
        public string LSName { get; set; } = string.Empty;
        public LSFitPattern FitPattern { get; set; }
        public List<LSPattern> Patterns { get; } = new List<LSPattern>();
        public List<LSPoint[]> Segments { get; } = new List<LSPoint[]>();

        public void AddPattern(LSPattern pattern) => Patterns.Add(pattern);

        public void AddLSSegment(LSPoint from, LSPoint to) => Segments.Add(new[] { from, to });

        public int NumberOfPatterns => Patterns.Count;
        public LSPattern GetPattern(int index) => Patterns[index];
    }
}
