// Stand-in for Brimeto.Vce.UI.BaseCommands.ProjectionPlanes.ProjectionPlaneManagerCommand of the host application: the
// projection plane manager, here only whether it is open and its "closed" event (members the parts call).
using System;

namespace Brimeto.Vce.UI.BaseCommands.ProjectionPlanes
{
    public static class ProjectionPlaneManagerCommand
    {
        /// <summary>Whether the manager's panel is open.</summary>
        public static bool IsProjectionPlaneManagerOpened { get; set; }

        /// <summary>Raised when the manager closes, with the serial number of the plane it left picked (0 for none).</summary>
        public static event EventHandler<uint> ProjectionPlaneManagerClosed;
    }
}
