using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Event called on SnapAnchorPointForm when Update() is called. This is added so that we can tie it up to the corresponding UIData that reloads the data from scratch based on hosting object change.
    /// </summary>
    /// <param name="sender">The producing object</param>
    /// <param name="e">Event arguments</param>
    public delegate void ReloadDataFromScratchHostingObjectEventHandler(object sender, EventArgs e);
}
