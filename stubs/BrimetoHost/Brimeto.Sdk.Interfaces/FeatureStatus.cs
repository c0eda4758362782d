// Stand-in for Brimeto.Sdk.Interfaces.FeatureStatus of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>Where a feature stands.</summary>
    public enum FeatureStatus
    {
        Valid = 0,
        Pending,
        Invalid
    }
}
