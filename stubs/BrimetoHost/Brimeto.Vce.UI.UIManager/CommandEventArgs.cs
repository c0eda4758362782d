// Stand-in for Brimeto.Vce.UI.UIManager.CommandEventArgs of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.UIManager
{
    public class CommandEventArgs : EventArgs
    {
        public CommandEventArgs(string key) { Key = key; }
        public string Key { get; }
    }
}
