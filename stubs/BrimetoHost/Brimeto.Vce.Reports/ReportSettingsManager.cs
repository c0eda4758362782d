// Stand-in for Brimeto.Vce.Reports.ReportSettingsManager of the host application's SDK: the project's stored settings of its reports, one set for each report id.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Reports
{
    public class ReportSettingsManager
    {
        private static readonly ConditionalWeakTable<IProject, ReportSettingsManager> managers = new ConditionalWeakTable<IProject, ReportSettingsManager>();
        private readonly Dictionary<Guid, ReportSettings> settings = new Dictionary<Guid, ReportSettings>();

        public static ReportSettingsManager ProvideReportSettingsManager(IProject project) => managers.GetValue(project, p => new ReportSettingsManager());

        /// <summary>The settings stored under the id (made empty the first time).</summary>
        public ReportSettings GetSettings(Guid id)
        {
            if (!settings.TryGetValue(id, out var value)) settings[id] = value = new ReportSettings();
            return value;
        }
    }
}
