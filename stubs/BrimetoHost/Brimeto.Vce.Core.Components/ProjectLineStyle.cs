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
    }
}
