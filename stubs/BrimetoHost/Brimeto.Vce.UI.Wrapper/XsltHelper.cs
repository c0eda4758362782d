// Stand-in for Brimeto.Vce.UI.Wrapper.XsltHelper of the host application's SDK: the display formatting an XSLT layout asks for (an extension object): lengths in the project's units.
namespace Brimeto.Vce.UI.Wrapper
{
    public class XsltHelper
    {
        private readonly Brimeto.Vce.Core.Components.Project project;
        public XsltHelper(Brimeto.Vce.Core.Components.Project project) { this.project = project; }

        /// <summary>A length in metres as text with three decimals.</summary>
        public string Linear(double value) => double.IsNaN(value) ? (project?.Units?.UndefinedValue ?? "?") : value.ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
}
