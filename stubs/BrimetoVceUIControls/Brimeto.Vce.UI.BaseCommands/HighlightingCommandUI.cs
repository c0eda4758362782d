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

        /// <summary>The serial numbers the panel highlights (the same set as <see cref="Highlighted"/>).</summary>
        protected HashSet<uint> SerialsToHighlight => highlighted;

        /// <summary>The colour the views highlight in.</summary>
        protected System.Drawing.Color HighlightColor { get => highlightColor ?? Brimeto.Vce.UI.Options.EnvironmentGeneral.HighlightColor; set => highlightColor = value; }
        private System.Drawing.Color? highlightColor;

        /// <summary>Whether the views show this panel's highlights.</summary>
        public bool HighlightsShown { get; private set; }

        protected virtual void ShowHighlights() => HighlightsShown = true;

        protected virtual void HideHighlights() => HighlightsShown = false;

        /// <summary>What a view shows.</summary>
        protected static class ViewHelper
        {
            /// <summary>The container the view shows; null where it was given none.</summary>
            public static Brimeto.Vce.Interfaces.SnapIn.ISnapIn GetContainerForView(Brimeto.Vce.UI.ViewWindowBase view) => view?.ViewContainer;

            /// <summary>The container of the active view (see the namespace's ViewHelper).</summary>
            public static Brimeto.Vce.Interfaces.SnapIn.IMemberManagement GetContainerForActiveView(bool worldViewIfNone) => Brimeto.Vce.UI.BaseCommands.ViewHelper.GetContainerForActiveView(worldViewIfNone);
        }

        private readonly Dictionary<Brimeto.Vce.UI.ViewWindowBase, Brimeto.Vce.GraphicsEngine.OverlayBag> bags = new Dictionary<Brimeto.Vce.UI.ViewWindowBase, Brimeto.Vce.GraphicsEngine.OverlayBag>();

        /// <summary>The panel's overlay bag of that view (made on first asking).</summary>
        protected Brimeto.Vce.GraphicsEngine.OverlayBag GetOverlayBag(Brimeto.Vce.UI.ViewWindowBase view)
        {
            if (!bags.TryGetValue(view, out Brimeto.Vce.GraphicsEngine.OverlayBag bag))
                bags[view] = bag = new Brimeto.Vce.GraphicsEngine.OverlayBag();
            return bag;
        }

        /// <summary>Whether each sheet view shows only what the panel highlights on that sheet.</summary>
        protected bool DisplayHighlightForEachSheet { get; set; }

        /// <summary>Adds the lines' plan shapes to the bag in the highlight colour.</summary>
        protected void AddEntitiesToBag(IEnumerable<Brimeto.Vce.Interfaces.SnapIn.IPolyseg> entities, Brimeto.Vce.GraphicsEngine.OverlayBag bag)
        {
            foreach (var entity in entities)
            {
                var shape = entity?.ComputePolySeg();
                if (shape != null && shape.NumberOfNodes > 1)
                    bag.AddPolyline(shape.ToPoint3DArray(), HighlightColor.ToArgb(), 2.0);
            }
        }
    }
}
