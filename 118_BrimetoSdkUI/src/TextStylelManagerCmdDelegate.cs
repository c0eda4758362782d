/*
 * A command entry point that takes a results callback and optional extra parameters, with the same
 * shape as LayerManagerCmdDelegate.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public delegate void TextStylelManagerCmdDelegate(EventHandler resultsCallback, params object[] parameters);
}
