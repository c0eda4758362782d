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
    }
}
