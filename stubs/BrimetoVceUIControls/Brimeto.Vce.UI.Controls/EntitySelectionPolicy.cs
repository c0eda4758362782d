// Stand-in for Brimeto.Vce.UI.Controls.EntitySelectionPolicy of the host application's UI: a plain version of the policy that tells
// its listeners which entities the user picked in a view.
namespace Brimeto.Vce.UI.Controls
{
    public class EntitySelectionPolicy : System.IDisposable
    {
        public EntitySelectionPolicy(object view, object filter, object cursor) { }

        /// <summary>The view picked in and the serial numbers of the entities picked.</summary>
        public class ESPEventArgs : System.EventArgs
        {
            public ESPEventArgs(Brimeto.Vce.UI.ViewWindowBase view, uint[] selectedSerials)
            {
                MessagingView = view;
                SelectedSerials = selectedSerials;
            }

            public Brimeto.Vce.UI.ViewWindowBase MessagingView { get; }
            public uint[] SelectedSerials { get; }
        }

        /// <summary>Raised when the user picks entities in a view.</summary>
        public event System.EventHandler<ESPEventArgs> UserSelectionEvent;

        /// <summary>The user picked the entities in the view (the host's views call this).</summary>
        public void OnUserSelection(Brimeto.Vce.UI.ViewWindowBase view, uint[] selectedSerials) => UserSelectionEvent?.Invoke(this, new ESPEventArgs(view, selectedSerials));

        public void Dispose() => UserSelectionEvent = null;
    }
}
