// Stand-in for Brimeto.Vce.Interfaces.FeatureDefinitions.IReplacingEntityArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.FeatureDefinitions
{
    /// <summary>Where a member is replaced by others.</summary>
    public interface IReplacingEntityArgs
    {
        uint OriginalEntitySerial { get; }
        uint[] NewEntitySerials { get; }
    }
}
