// Stand-in for Brimeto.Sdk.Interfaces.CreationMethods of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>How a feature came to be.</summary>
    public enum CreationMethods
    {
        Unknown = 0,
        FeatureCode,
        Manual
    }
}
