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
        /// <summary>Draws on the image itself (applyToThisBitmap) or on a copy, and returns the image drawn on.</summary>
        IRasterBitmap ApplyDrawingOperations(System.Action<IRasterDrawingOperations> operations, bool applyToThisBitmap = false);
    }
}
