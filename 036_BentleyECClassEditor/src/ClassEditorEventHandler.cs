using System;

namespace Bentley.EC.ClassEditor
    {
    /// <summary>
    /// Event handler for class editor events
    /// </summary>
    public delegate void ClassEditorEventHandler(object sender, EventArgs e);
    }
