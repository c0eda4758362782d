// Stand-in for Brimeto.Vce.Core.ViewSiteExtensions of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class ViewSiteExtensions
    {
        /// <summary>The kind of view a member is shown in; the stand-in's project has plan views only.</summary>
        public static ViewType GetViewSite(this ISnapIn snapIn, out IViewSite viewSite)
        {
            viewSite = null;
            return ViewType.PlanView;
        }
    }
}
