// Stand-in for Brimeto.Sdk.UserInterfaces.IRasterBitmap of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>An image for a tool or a control.</summary>
    public interface IRasterBitmap
    {
        int Width { get; }
        int Height { get; }
    }
}
