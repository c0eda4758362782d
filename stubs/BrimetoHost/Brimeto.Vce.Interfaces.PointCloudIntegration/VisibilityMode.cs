// Stand-in for Brimeto.Vce.Interfaces.PointCloudIntegration.VisibilityMode of the host application's SDK: how point clouds show
// through each other (the visibility switch steps through the modes after the first, in order).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.PointCloudIntegration
{
    public enum VisibilityMode
    {
        Undefined = 0,
        NoVisibility = 1,
        SeeInside = 2,
        Outline = 3
    }
}
