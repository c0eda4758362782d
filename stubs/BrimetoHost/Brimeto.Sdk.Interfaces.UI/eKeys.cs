// Stand-in for Brimeto.Sdk.Interfaces.UI.eKeys of the host application's SDK: the modifier keys held with a mouse action.
using System;

namespace Brimeto.Sdk.Interfaces.UI
{
    [Flags]
    public enum eKeys
    {
        None = 0,
        Shift = 1,
        Control = 2,
        Alt = 4
    }
}
