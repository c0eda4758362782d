// Stand-in for Brimeto.Sdk.UserInterfaces.CuiFontStyle of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    [System.Flags]
    public enum CuiFontStyle
    {
        Bold = 1,
        Italic = 2,
        Regular = 0,
        Underline = 4,
        Normal = Regular,
    }
}
