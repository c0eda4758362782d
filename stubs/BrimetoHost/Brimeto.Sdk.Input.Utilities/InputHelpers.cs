// Stand-in for Brimeto.Sdk.Input.Utilities.InputHelpers of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Input.Utilities
{
    /// <summary>Helpers for typed input.</summary>
    public static class InputHelpers
    {
    }
}
