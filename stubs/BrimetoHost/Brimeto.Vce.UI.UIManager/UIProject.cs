// Stand-in for Brimeto.Vce.UI.UIManager.UIProject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>The project the user interface has open.</summary>
    public class UIProject : Brimeto.Vce.Core.Components.Project
    {
        public UIProject(string name = "Project") : base(name) { IsNew = true; }
        public bool IsNew { get; set; }
    }
}
