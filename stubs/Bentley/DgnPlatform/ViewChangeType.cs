// Stand-in for Bentley.DgnPlatform.ViewChangeType of the design application (not available here): what changed in a
// view, as flags.
using System;

namespace Bentley.DgnPlatform
{
    [Flags]
    public enum ViewChangeType
    {
        None = 0,
        LevelDisplay = 1,
        ViewInfo = 2
    }
}
