// Stand-in for Brimeto.Vce.ReportEngine.ReportDefinition of the host application's SDK: a stored definition of one report (which
// report, its name, layout and settings).
using System;

namespace Brimeto.Vce.ReportEngine
{
    public class ReportDefinition : ReportDefinitionSettings
    {
        /// <summary>The definition's own id (a report can have several definitions).</summary>
        public Guid ReportDefinitionGuid { get; set; }

        public override string ToString() => Name ?? ReportGuid.ToString();

        public ReportDefinition() { }

        /// <summary>A copy of another definition's report, name, layout and settings' values.</summary>
        public ReportDefinition(Brimeto.Vce.Interfaces.Report.IReportDefinition other) : base(other) { }

        public EAutomaticDisplayOptions AutomaticDisplayOptions { get; set; }
        public string ReportName { get; set; }
        public ReportSelectionType ReportSelectionType { get; set; }
        public bool ShowViewFloated { get; set; }
    }
}
