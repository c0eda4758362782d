namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This handler is called when an SDK command has a point following the cursor.  This produces "rubber band" behaviors
    /// where the user sees a shape or line geometry moving or changing as the mouse moves.  The event fires when this is needed.
    /// The calling control is responsible for redrawing portions of the screen as needed and augmenting any of the main
    /// graphic buffers.  Use this with caution as this can modify the main HidnPlan screen.
    /// </summary>
    /// <param name="sender">Sender of the handler</param>
    /// <param name="e">Info for using Microsoft's Double Buffered Graphics object</param>
    public delegate void ShowGdiCursorHandler(object sender, GdiCursorEventArgs e);
}
