// Stand-in for Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI of the host application: a command panel whose picked entities
// the host's views highlight while it is shown.
using System.Collections.Generic;

namespace Brimeto.Vce.UI.BaseCommands
{
    public class HighlightingCommandUI : CommandUI
    {
        private readonly HashSet<uint> highlighted = new HashSet<uint>();

        public HighlightingCommandUI() { }

        public HighlightingCommandUI(Brimeto.Vce.UI.Interfaces.ICommand command) : base(command) { }

        /// <summary>The serial numbers of the entities highlighted for this panel.</summary>
        public IEnumerable<uint> Highlighted => highlighted;

        public void Highlight(uint serialNumber) => highlighted.Add(serialNumber);

        public void ClearHighlights() => highlighted.Clear();

        protected override void CloseCommand()
        {
            ClearHighlights();
            base.CloseCommand();
        }

        /// <summary>Asked by a view when it draws: the panel adds what it highlights there to the bag (the base adds nothing).</summary>
        protected virtual void LoadHighlightBag(ref Brimeto.Vce.GraphicsEngine.OverlayBag bag, Brimeto.Vce.UI.ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
        }
    
        /// <summary>Whether the views draw this panel's highlights (they do once shown, until hidden).</summary>
        public bool HighlightsShown { get; private set; }

        protected virtual void ShowHighlights() => HighlightsShown = true;

        protected virtual void HideHighlights() => HighlightsShown = false;
}
}
