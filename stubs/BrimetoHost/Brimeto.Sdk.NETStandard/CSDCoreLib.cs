// Stand-in for Brimeto.Sdk.NETStandard.CSDCoreLib of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.NETStandard
{
    public enum CSDCoreLib
    {
        DllImports
    }
}
