// Stand-in for Brimeto.Sdk.Interfaces.UI.VceModifierKeys of the host application's SDK: the modifier keys held down in a view.
using System;

namespace Brimeto.Sdk.Interfaces.UI
{
    [Flags]
    public enum VceModifierKeys
    {
        None = 0,
        Shift = 1,
        Control = 2,
        Alt = 4
    }
}
