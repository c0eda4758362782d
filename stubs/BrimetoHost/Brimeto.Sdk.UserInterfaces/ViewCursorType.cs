// Stand-in for Brimeto.Sdk.UserInterfaces.ViewCursorType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UserInterfaces
{
    /// <summary>Cursor shapes of a view.</summary>
    public enum ViewCursorType
    {
        None = 0,
        kNone = None,
        Default,
        Standard,
        Arrow,
        HostArrow,
        Invisible,
        NotAllowed,
        GdiCursor,
        DisplayedByGDI,
        kUserControlled,
        /// <summary>The cursor a command shows while it waits for a pick.</summary>
        Cursor,
        Hourglass,
        Cross
    }
}
