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
        /// <summary>The project keeps its files in a folder of its own (beside the project file).</summary>
        public bool UsingProjectFolder { get; set; }
        /// <summary>The core project under this one.</summary>
        public Brimeto.Vce.Core.Components.Project VceCoreProject => this;

        /// <summary>Saves the project to its file (its name, as the stand-in keeps no more); a project without a file is not saved.</summary>
        public bool Save()
        {
            if (string.IsNullOrEmpty(FileName))
                return false;
            System.IO.File.WriteAllText(FileName, Name);
            IsNew = false;
            Dirty = false;
            return true;
        }
    }
}
