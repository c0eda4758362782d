using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Report;
using System.Collections.Generic;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports
{
  /// <summary>
  /// Report helper
  /// This static class includes all common functions which are using among the surface reports
  /// </summary>
  internal static class ReportHelper
  {
    /// <summary>
    /// Get the default (non customized) report definition matching the inputted definition's report guid
    /// </summary>
    /// <param name="project"></param>
    /// <param name="definition"></param>
    /// <returns></returns>
    public static IReportDefinition GetDefaultDefenition(Project project, IReportDefinition definition)
    {
      if (project == null || definition is null)
        return null;
      if (!definition.IsCustomerReport)
        return definition;
      ICollection<ReportDefinition> definitions = ReportManager.GetReportDefinitions(project);
      foreach (ReportDefinition def in definitions)
      {
        if (def.ReportGuid == definition.ReportGuid && !def.IsCustomerReport)
        {
          return def;
        }
      }
      return definition;
    }
  }
}
