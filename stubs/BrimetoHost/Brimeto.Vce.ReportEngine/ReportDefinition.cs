// Stand-in for Brimeto.Vce.ReportEngine.ReportDefinition of the host application's SDK: a report's stored settings under the report's GUID.
using System;

namespace Brimeto.Vce.ReportEngine
{
    /// <summary>The stored settings of one report, known by the report's GUID.</summary>
    public class ReportDefinition : ReportDefinitionSettings
    {
        public ReportDefinition(Guid reportDefinitionGuid) { ReportDefinitionGuid = reportDefinitionGuid; }

        public Guid ReportDefinitionGuid { get; }
    }
}
