using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ProjectSettings;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Settings of a command that can run in batch processing.
    /// </summary>
    public interface IAmBatchProcessingCommandSettingsExtension : IDisplayStatus, ISettingsValidate, IHaveActionButtons
    {
        /// <summary>
        /// Validates the current settings.
        /// </summary>
        void ValidateSettings();

        /// <summary>
        /// Fills in default values taken from the project.
        /// </summary>
        void SetDefaultValues(IProject iProject);

        /// <summary>
        /// Saves the current values as the new defaults.
        /// </summary>
        void SaveDefaultValues();
    }
}
