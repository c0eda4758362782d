using System.Windows.Controls;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// The abstract factory that clients use to create Symbol Selector controls.
    /// </summary>
    public static class SymbolSelectorFactory
        {
        /// <summary>
        /// Creates a Symbol Selector instance.
        /// </summary>
        /// <param name="host">Host for the new control.</param>
        public static SymbolSelectorBase Create (ISymbolSelectorHost host)
            {
            SymbolSelectorControl   symbolSelector = new SymbolSelectorControl (host);

            // Renderers must exist before the control is shown, because glyph cells bind to
            // GlyphRenderer.
            symbolSelector.InitRenderers();
            return symbolSelector;
            }
        }
    }
