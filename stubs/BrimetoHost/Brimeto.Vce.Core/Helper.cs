// Stand-in for Brimeto.Vce.Core.Helper of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    public static class Helper
    {
        /// <summary>The project a member belongs to.</summary>
        public static Brimeto.Vce.Core.Components.Project GetHostProject(ISnapIn snapIn) => (Brimeto.Vce.Core.Components.Project)snapIn.FindProject();
    }
}
