// The crack view window's lookup of a crack's layer name.
using System;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;

namespace GARTEBEX.UI.CrackCommands.CracksViewWindow
{
    public partial class CracksViewWindow
    {
        /// <summary>The name of the crack's layer; empty where the layer is not in the project.</summary>
        private string GetLayerName(CrackElm crack)
        {
            Layer layer = m_Project?.Concordance.Lookup(crack.Layer) as Layer;
            if (layer != null)
                return layer.Name;

            return string.Empty;
        }
    }
}
