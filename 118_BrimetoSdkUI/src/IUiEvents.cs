using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The application-wide UI events; the Raise methods let callers fire the data-processing pair
    /// around their work.
    /// </summary>
    public interface IUiEvents
    {
        /// <summary>
        /// True while data processing is underway, between the before and after events.
        /// </summary>
        bool IsDataProcessing { get; }

		/// <summary>
		/// Occurs when the project settings have been changed.
		/// Use this event if you need to do additional recalculations after a setting has changed.
		/// </summary>
		event UIEventHandler ProjectSettingsChanged;

		/// <summary>
		/// Occurs before any data processing happens.
		/// Use this event to prepare the business logic or the UI for data processing.
		/// </summary>
		event UIEventHandler BeforeDataProcessing;
		/// <summary>
		/// Fires BeforeDataProcessing.
		/// </summary>
		void RaiseBeforeDataProcessing(object sender, UIEventArgs e);

		/// <summary>
		/// Occurs after all data processing and UI calculations are finished.
		/// Use this event if you need to update the UI with results from the data processing and the UI calculations.
		/// </summary>
		event UIEventHandler AfterDataProcessing;
		/// <summary>
		/// Fires AfterDataProcessing.
		/// </summary>
		void RaiseAfterDataProcessing(object sender, UIEventArgs e);

		/// <summary>
		/// Occurs after the UIProject is loaded and restored. Also after project creation.
		/// Use this event if you need to perform something after the project is loaded.
		/// </summary>
		event UIProjectEventHandler UIProjectLoaded;

		/// <summary>
		/// Occurs when the threshold for the minimum visible section length is changed.
		/// Use this event if you need to do additional recalculations after a threshold has changed.
		/// The recalculations should be done during the AfterDataProcessing event.
		/// </summary>
		event UIEventHandler UIViewFilterChanged;

		/// <summary>
		/// Occurs after import files command is successfully processed.
		/// </summary>
		event UIAfterImportFilesHandler UIAfterImportFiles;

		/// <summary>
		/// Occurs after custom definition changed.
		/// </summary>
		event UIAfterCustomDefinitionChangedEventHandler UIAfterCustomDefinitionChanged;

		/// <summary>
		/// Called before Project.Unload.
		/// </summary>
		event UIEventHandler BeforeUIProjectUnloaded;

		/// <summary>
		/// Occurs before all open views are saved with the project.
		/// </summary>
		event UIEventHandler BeforeUISaveAllViewWindows;

		/// <summary>
		/// Occurs after all open views have been saved with the project.
		/// </summary>
		event UIEventHandler AfterUISaveAllViewWindows;

		/// <summary>
		/// Occurs before a prompt is raised to save the project. If Cancel was selected, the application should respond.
		/// </summary>
		event CancelUIEventHandler BeforeUIProjectInitialSave;

		/// <summary>
		/// When the app is activated by the user and on initial startup.
		/// </summary>
		event UIEventHandler ActivateApp;

		/// <summary>
		/// BackStagePageLoaded, OnNotification and OnThemeChanged are raised for the backstage
		/// page, notices and theme changes.
		/// </summary>
		event UIEventHandler BackStagePageLoaded;

		/// <summary>
		/// Raised for an application notification.
		/// </summary>
		event UINotificationEventHandler OnNotification;

		/// <summary>
		/// Raised when the theme changes.
		/// </summary>
		event ThemeChangedEventHandler OnThemeChanged;
    }
}
