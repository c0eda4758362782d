// Stand-in for Brimeto.Vce.UI.Interfaces.ViewState of the host application's SDK: the base of a view window's saved state (memento);
// it keeps which kind of view it was taken from, so that the host can make such a view again and hand it the state.
using System;

namespace Brimeto.Vce.UI.Interfaces
{
    [Serializable]
    public class ViewState : IViewState
    {
        public ViewState(IViewWindow view)
        {
            ViewTypeName = view?.GetType().AssemblyQualifiedName;
        }

        /// <summary>The type of the view the state was taken from.</summary>
        public string ViewTypeName { get; }
    }
}
