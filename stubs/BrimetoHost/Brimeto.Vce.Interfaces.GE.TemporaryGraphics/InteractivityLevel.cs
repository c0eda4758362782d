// Stand-in for Brimeto.Vce.Interfaces.GE.TemporaryGraphics.InteractivityLevel of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.GE.TemporaryGraphics
{
    /// <summary>Whether temporary graphics react to the user.</summary>
    public enum InteractivityLevel
    {
        None = 0,
        DefaultInactive,
        AlwaysActive
    }
}
