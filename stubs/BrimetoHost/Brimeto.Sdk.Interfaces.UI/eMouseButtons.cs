// Stand-in for Brimeto.Sdk.Interfaces.UI.eMouseButtons of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.UI
{
    public enum eMouseButtons
    {
        Left,
        None,
        Right,
        mbNone = None,
        mbLeft = Left,
        NoButton = None,
        Middle
    }
}
