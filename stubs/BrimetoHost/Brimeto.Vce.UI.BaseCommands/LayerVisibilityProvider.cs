// Stand-in for Brimeto.Vce.UI.BaseCommands.LayerVisibilityProvider of the host application's SDK: a plain version with only the members the parts call.
namespace Brimeto.Vce.UI.BaseCommands
{
    /// <summary>Keeps the layers a command draws on visible while it runs.</summary>
    public class LayerVisibilityProvider : System.ComponentModel.Component
    {
        private readonly System.Collections.Generic.Dictionary<System.Windows.Forms.Control, LayerVisibilityProvider> providers =
            new System.Collections.Generic.Dictionary<System.Windows.Forms.Control, LayerVisibilityProvider>();

        public LayerVisibilityProvider()
        {
        }

        /// <summary>A provider held by the form's component container.</summary>
        public LayerVisibilityProvider(System.ComponentModel.IContainer container)
        {
            container?.Add(this);
        }

        /// <summary>The provider that keeps visible the layers picked in the control (the designer's extender property; null clears it).</summary>
        public void SetLayerVisibilityProvider(System.Windows.Forms.Control control, LayerVisibilityProvider provider)
        {
            if (provider == null) providers.Remove(control);
            else providers[control] = provider;
        }
    }
}
