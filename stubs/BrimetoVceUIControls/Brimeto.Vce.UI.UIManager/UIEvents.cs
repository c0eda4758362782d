// Stand-in for Brimeto.Vce.UI.UIManager.UIEvents of the host application: the application-wide UI events views listen to.
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.UIManager
{
    public static class UIEvents
    {
        /// <summary>Raised after the project settings changed.</summary>
        public static event UIEventHandler ProjectSettingsChanged;

        public static void RaiseProjectSettingsChanged(object sender) => ProjectSettingsChanged?.Invoke(sender, new UIEventArgs());

        /// <summary>Raised before and after a run of data processing, between which the views leave off following the model's edits.</summary>
        public static event UIEventHandler BeforeDataProcessing;
        public static event UIEventHandler AfterDataProcessing;

        public static void RaiseBeforeDataProcessing(object sender) => BeforeDataProcessing?.Invoke(sender, new UIEventArgs());

        public static void RaiseAfterDataProcessing(object sender) => AfterDataProcessing?.Invoke(sender, new UIEventArgs());
    }
}
