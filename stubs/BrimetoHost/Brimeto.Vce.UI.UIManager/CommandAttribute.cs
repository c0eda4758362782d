// Stand-in for Brimeto.Vce.UI.UIManager.CommandAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>Marks a class as a host command: the host registers it by its Key.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class CommandAttribute : Attribute
    {
        /// <summary>The first part of the command's key (the host joins it with Key).</summary>
        public string KeyRoot { get; set; }
        public string Key { get; set; }
        public bool CanHaveKeyboardShortcut { get; set; } = true;
        /// <summary>The name of the only project type the command is offered for.</summary>
        public string ExclusiveProjectType { get; set; }
    }
}
