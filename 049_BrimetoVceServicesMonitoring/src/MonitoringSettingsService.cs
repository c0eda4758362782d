/*
 * Finds, creates and updates monitoring settings objects kept in a project, which is searched as a
 * sequence of items by type, and reads the participation choice from stored options. Both update
 * methods go through a lookup that falls back to project.Add, so the first update adds a settings
 * object and later updates change the one found. Spreadsheet settings lookups take the first
 * match, while project settings lookups allow at most one.
 */
using System.Linq;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Services.Monitoring
{
    /// <inheritdoc />
    public class MonitoringSettingsService : Interfaces.IMonitoringSettingsService
    {
        private readonly IMonitoringProjectService _monitoringProjectService;

        /// <summary>
        /// Constructor.
        /// </summary>
        public MonitoringSettingsService(IMonitoringProjectService monitoringProjectService)
        {
            _monitoringProjectService = monitoringProjectService;
        }

        /// <inheritdoc />
        public IMonitoringPointsSpreadsheetSettings FindMonitoringPointsSpreadsheetSettings(IProject project)
        {
            // Takes the first matching item when the project holds several, and returns null when
            // it holds none.
            return project.OfType<IMonitoringPointsSpreadsheetSettings>().FirstOrDefault();
        }

        /// <inheritdoc />
        public bool IsBrimetoParticipationModeEnabled
        {
            get
            {
                // An unset option reads as OptIn, so a user with no stored choice counts as
                // enabled.
                int brimetoParticipationValue = Brimeto.DiskIO.OptionsManager.GetInt(Keys.BrimetoParticipationMode, (int)BrimetoParticipation.OptIn);
                // Any stored value other than OptOut, including values outside the enum, counts as
                // enabled.
                return brimetoParticipationValue != (int)BrimetoParticipation.OptOut;
            }
        }

        /// <inheritdoc />
        public IMonitoringPointsSpreadsheetSettings FindOrCreateMonitoringPointsSpreadsheetSettings(IProject project)
        {
            var result = FindMonitoringPointsSpreadsheetSettings(project);
            // A new object is added only when the lookup finds none; otherwise the existing one is
            // returned unchanged.
            return result ?? project.Add<MonitoringPointsSpreadsheetSettings>();
        }

        /// <inheritdoc />
        public IMonitoringPointsSpreadsheetSettings UpdateMonitoringPointsSpreadsheetSettings(bool isVisibleParentPointId,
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
            IProject project)
        {
            // All thirteen flags are overwritten on every call, so a caller that wants to change
            // one flag must pass the current values of the others.
            IMonitoringPointsSpreadsheetSettings settings = FindOrCreateMonitoringPointsSpreadsheetSettings(project);

            settings.IsVisibleParentPointId = isVisibleParentPointId;
            settings.IsVisibleDisplacementSeveritiesMax = isVisibleDisplacementSeveritiesMax;
            settings.IsVisibleDisplacementDelta2D = isVisibleDisplacementDelta2D;
            settings.IsVisibleDisplacementDelta3D = isVisibleDisplacementDelta3D;
            settings.IsVisibleDisplacementDeltaEasting = isVisibleDisplacementDeltaEasting;
            settings.IsVisibleDisplacementDeltaElevation = isVisibleDisplacementDeltaElevation;
            settings.IsVisibleDisplacementDeltaNorthing = isVisibleDisplacementDeltaNorthing;

            settings.IsVisibleThresholds2DYellow = isVisibleThresholds2DYellow;
            settings.IsVisibleThresholds2DRed = isVisibleThresholds2DRed;
            settings.IsVisibleThresholds3DYellow = isVisibleThresholds3DYellow;
            settings.IsVisibleThresholds3DRed = isVisibleThresholds3DRed;
            settings.IsVisibleThresholdsElevationYellow = isVisibleThresholdsElevationYellow;
            settings.IsVisibleThresholdsElevationRed = isVisibleThresholdsElevationRed;

            return settings;
        }

        /// <inheritdoc />
        public IMonitoringProjectSettings UpdateMonitoringProjectSettings(Data.Monitoring.DTO.MonitoringProjectSettingsDto settingsUpdate, IProject project)
        {
            // The vector colours come as ARGB values; a colour the update leaves out keeps its value.
            var settings = GetMonitoringProjectSetting(project) ?? project.Add<MonitoringProjectSettings>();
            // A null update or missing vector settings leaves every colour as it was, but the
            // settings object above is still added if the project had none.
            var vectorSettings = settingsUpdate?.MonitoringVectorSettings;
            if (vectorSettings?.OkVectorColor is int ok)
            {
                // FromArgb unpacks the 32-bit value; for example 0xFFFF0000 (the int -65536) gives
                // alpha 255, red 255, green 0, blue 0, an opaque red.
                settings.OkVectorColor = System.Drawing.Color.FromArgb(ok);
            }
            if (vectorSettings?.WarningVectorColor is int warning)
            {
                settings.WarningVectorColor = System.Drawing.Color.FromArgb(warning);
            }
            if (vectorSettings?.AlarmVectorColor is int alarm)
            {
                settings.AlarmVectorColor = System.Drawing.Color.FromArgb(alarm);
            }
            return settings;
        }

        /// <summary>
        /// SingleOrDefault returns null when the project holds no project settings and throws
        /// InvalidOperationException when it holds more than one.
        /// </summary>
        public IMonitoringProjectSettings GetMonitoringProjectSetting(IProject project)
        {
            return project.OfType<IMonitoringProjectSettings>().SingleOrDefault();
        }
    }
}
