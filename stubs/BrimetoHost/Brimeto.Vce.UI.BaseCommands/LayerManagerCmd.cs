// Stand-in for Brimeto.Vce.UI.BaseCommands.LayerManagerCmd of the host application: the host's layer manager command. The
// stand-in has no layer manager window; running it adds no layer and calls back the caller's handler as the window closes.
using System;

namespace Brimeto.Vce.UI.BaseCommands
{
    public static class LayerManagerCmd
    {
        /// <summary>Runs the layer manager; the first EventHandler among the parameters is called when it closes.</summary>
        public static void RunThisCmd(params object[] parameters)
        {
            foreach (object parameter in parameters ?? new object[0])
                if (parameter is EventHandler closed)
                {
                    closed(null, EventArgs.Empty);
                    break;
                }
        }

        /// <summary>The layer manager's command key.</summary>
        public const string Key = "LayerManagerCmd";
    }
}
