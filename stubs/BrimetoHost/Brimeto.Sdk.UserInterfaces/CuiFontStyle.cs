// Stand-in for Brimeto.Sdk.UserInterfaces.CuiFontStyle of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    public enum CuiFontStyle
    {
        Bold,
        Italic,
        Regular,
        Underline,
        IsBold,
        Normal,
    }
}
