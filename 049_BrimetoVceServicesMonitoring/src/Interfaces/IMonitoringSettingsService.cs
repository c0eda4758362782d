/*
 * Declares access to monitoring settings for spreadsheet column visibility and for the project,
 * each scoped to an IProject. Spreadsheet settings have separate find and find-or-create members,
 * and updates return the resulting settings object.
 */
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Services.Monitoring.Interfaces
{
    public interface IMonitoringSettingsService
    {
        /// <summary>
        /// A read-only switch with no project argument, so it does not vary by project.
        /// </summary>
        bool IsBrimetoParticipationModeEnabled { get; }

        IMonitoringPointsSpreadsheetSettings FindMonitoringPointsSpreadsheetSettings(IProject project);

        IMonitoringPointsSpreadsheetSettings FindOrCreateMonitoringPointsSpreadsheetSettings(IProject project);

        /// <summary>
        /// Thirteen positional bools come before the project, and none is optional, so a caller
        /// changing one column must still pass a value for every other.
        /// </summary>
        IMonitoringPointsSpreadsheetSettings UpdateMonitoringPointsSpreadsheetSettings(
            bool isVisibleParentPointId,
            bool isVisibleDisplacementSeveritiesMax,
            bool isVisibleDisplacementDelta2D,
            bool isVisibleDisplacementDelta3D,
            bool isVisibleDisplacementDeltaEasting,
            bool isVisibleDisplacementDeltaElevation,
            bool isVisibleDisplacementDeltaNorthing,
            bool isVisibleThresholds2DYellow,
            bool isVisibleThresholds2DRed,
            bool isVisibleThresholds3DYellow,
            bool isVisibleThresholds3DRed,
            bool isVisibleThresholdsElevationYellow,
            bool isVisibleThresholdsElevationRed,
            IProject project);

        IMonitoringProjectSettings UpdateMonitoringProjectSettings(
            Data.Monitoring.DTO.MonitoringProjectSettingsDto settingsUpdate, IProject project);

        IMonitoringProjectSettings GetMonitoringProjectSetting(IProject project);
    }
}
