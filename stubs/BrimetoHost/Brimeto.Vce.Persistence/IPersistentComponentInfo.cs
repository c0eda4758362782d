// Stand-in for Brimeto.Vce.Persistence.IPersistentComponentInfo of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Persistence
{
    public interface IPersistentComponentInfo
    {
        bool IsMemberDefined(string name);
    }
}
