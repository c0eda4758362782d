// Stand-in for Brimeto.Vce.Core.Components.ProjectLineStyle of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>A line style of the project.</summary>
    public class ProjectLineStyle : Brimeto.Vce.Core.EntityBase
    {
        public ProjectLineStyle(uint serialNumber) : base(serialNumber) { }

        /// <summary>The style's name.</summary>
        public string LSName { get; set; } = string.Empty;

        private Brimeto.Vce.SurveyCAD.LineStyle lineStyle;

        /// <summary>The style's definition; it names the project line style.</summary>
        public Brimeto.Vce.SurveyCAD.LineStyle LineStyle
        {
            get => lineStyle;
            set { lineStyle = value; if (value != null) LSName = value.LSName; }
        }

        private Brimeto.Vce.SurveyCAD.LineStyle Definition => lineStyle ?? (lineStyle = new Brimeto.Vce.SurveyCAD.LineStyle { LSName = LSName });

        public Brimeto.Vce.SurveyCAD.LSFitPattern FitPattern { get => Definition.FitPattern; set => Definition.FitPattern = value; }

        public void AddPattern(Brimeto.Vce.SurveyCAD.LSPattern pattern) => Definition.AddPattern(pattern);

        /// <summary>A dash of the style's last pattern.</summary>
        public void AddLSSegment(Brimeto.Vce.SurveyCAD.LSPoint from, Brimeto.Vce.SurveyCAD.LSPoint to)
        {
            Definition.AddLSSegment(from, to);
            if (Definition.Patterns.Count > 0) Definition.Patterns[Definition.Patterns.Count - 1].Elements.Add(new[] { from, to });
        }

        /// <summary>The length of the style's first pattern (0: none).</summary>
        public double LSDesignPatternLength => lineStyle != null && lineStyle.Patterns.Count > 0 ? lineStyle.Patterns[0].LSDesignPatternLength : 0.0;
    }
}
