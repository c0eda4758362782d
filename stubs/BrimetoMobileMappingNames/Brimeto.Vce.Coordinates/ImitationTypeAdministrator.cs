// Stand-in for Brimeto.Vce.Coordinates.ImitationTypeAdministrator of another host version: the display-override handle of
// points (the host stand-in's Brimeto.Vce.Core one). Only 083 references this assembly.
using System;

namespace Brimeto.Vce.Coordinates
{
    public static class ImitationTypeAdministrator
    {
        public static Guid PointTypeHandle => Brimeto.Vce.Core.ImitationTypeAdministrator.PointTypeHandle;
    }
}
