// Stand-in for Brimeto.Vce.Core.SendGraphicsChangedOptions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    [Flags]
    public enum SendGraphicsChangedOptions
    {
        None = 0,
        Default = 3,
        MarkGraphicsDirty = 1,
        SendChanged = 2,
        All = 3,
        RegenerateGraphics = 4,
        SelfChangeOnly = 8,
        Rebuild = 16,
        SendOnUndoOrRedo = 32,
        UpdateBounds = 64,
        No = 0,
        Yes = 3,
        NoRenderableObjectChanged = 128,
        VisibilityChanged = 256
    }
}
