// Stand-in for Brimeto.Vce.UI.UIManager.UIEvents of the host application: the application-wide UI events views listen to.
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.UIManager
{
    public static class UIEvents
    {
        /// <summary>Raised after the project settings changed.</summary>
        public static event UIEventHandler ProjectSettingsChanged;

        public static void RaiseProjectSettingsChanged(object sender) => ProjectSettingsChanged?.Invoke(sender, new UIEventArgs());

        /// <summary>Raised before the current UI project is unloaded.</summary>
        public static event UIEventHandler BeforeUIProjectUnloaded;

        public static void RaiseBeforeUIProjectUnloaded(object sender) => BeforeUIProjectUnloaded?.Invoke(sender, new UIEventArgs());

        /// <summary>Raised before and after a background data processing (views hold their updates meanwhile).</summary>
        public static event UIEventHandler BeforeDataProcessing;
        public static event UIEventHandler AfterDataProcessing;

        public static void RaiseBeforeDataProcessing(object sender, UIEventArgs e) => BeforeDataProcessing?.Invoke(sender, e);

        public static void RaiseAfterDataProcessing(object sender, UIEventArgs e) => AfterDataProcessing?.Invoke(sender, e);
    
        /// <summary>Raised after a custom export definition was changed.</summary>
        public static event UIEventHandler UIAfterCustomDefinitionChanged;

        public static void RaiseUIAfterCustomDefinitionChanged(object sender) => UIAfterCustomDefinitionChanged?.Invoke(sender, new UIEventArgs());
        /// <summary>Raised before a new project is first saved; a handler can cancel the save.</summary>
        public static event CancelUIEventHandler BeforeUIProjectInitialSave;

        public static void RaiseBeforeUIProjectInitialSave(object sender, CancelUIEventArgs e) => BeforeUIProjectInitialSave?.Invoke(sender, e);
    
    
        /// <summary>Raised after files were imported into the current project.</summary>
        public static event UIAfterImportFilesHandler UIAfterImportFiles;

        public static void RaiseUIAfterImportFiles(object sender, UIAfterImportFilesArgs e) => UIAfterImportFiles?.Invoke(sender, e);

        /// <summary>Raised after a UI project was loaded.</summary>
        public static event UIProjectEventHandler UIProjectLoaded;

        public static void RaiseUIProjectLoaded(Brimeto.Vce.Interfaces.Client.IProject project) => UIProjectLoaded?.Invoke(project, new UIEventArgs());
        /// <summary>Raised when the application becomes the active one again.</summary>
        public static event UIEventHandler ActivateApp;

        public static void RaiseActivateApp(object sender, UIEventArgs e) => ActivateApp?.Invoke(sender, e);
    }
}
