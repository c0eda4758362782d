/*
 * A command entry point that takes a results callback and optional extra parameters.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public delegate void LayerManagerCmdDelegate(EventHandler resultsCallback, params object[] parameters);
}
