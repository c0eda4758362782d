// Stand-in for Brimeto.Vce.Core.ViewType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Kinds of view.</summary>
    public enum ViewType
    {
        PlanView = 0,
        ProfileView,
        CrossSectionView,
        View3D
    }
}
