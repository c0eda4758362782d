// Stand-in for Brimeto.Vce.ViewModel.Interfaces.IExtractRoadMarkingsView of the host application's view models: what the
// road markings view model asks of its view.
namespace Brimeto.Vce.ViewModel.Interfaces
{
    public interface IExtractRoadMarkingsView
    {
        /// <summary>The feature code box of the line to create.</summary>
        Brimeto.Sdk.UI.IFeatureCodesEditControl FeatureCodeEditor { get; }

        /// <summary>Lists the line styles again.</summary>
        void UpdateStyleList();

        /// <summary>Shows the stop button as the extraction's state asks.</summary>
        void UpdateStopButton();
    }
}
