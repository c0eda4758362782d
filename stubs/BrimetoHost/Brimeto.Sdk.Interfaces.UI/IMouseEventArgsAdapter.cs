// Stand-in for Brimeto.Sdk.Interfaces.UI.IMouseEventArgsAdapter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.UI
{
    public interface IMouseEventArgsAdapter
    {
        eMouseButtons Button { get; }
        int Clicks { get; }
        int X { get; }
        int Y { get; }
        int Delta { get; }
        Point Location { get; }
    }
}
