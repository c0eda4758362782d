// Stand-in for Brimeto.Vce.UI.Interfaces.IViewWindow of the host application's SDK: a window of the host's view area, with only the members the parts call.
namespace Brimeto.Vce.UI.Interfaces
{
    public interface IViewWindow : IView
    {
        IViewState GetViewState();
            /// <summary>Whether the window is a mobile-mapping station view.</summary>
        bool IsStationView();

        /// <summary>Shows or hides the view's grid lines.</summary>
        void ToggleGrids(bool show);

        void SetViewState(IViewState state);

        /// <summary>Whether the user may close the window.</summary>
        bool CanClose { get; set; }

        /// <summary>Closes the window.</summary>
        void Close();
    }
}
