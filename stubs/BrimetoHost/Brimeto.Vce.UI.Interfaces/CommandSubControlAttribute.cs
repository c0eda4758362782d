// Stand-in for Brimeto.Vce.UI.Interfaces.CommandSubControlAttribute of the host application's SDK: marks a control an export
// command may embed as its sub-control.
using System;

namespace Brimeto.Vce.UI.Interfaces
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class CommandSubControlAttribute : Attribute
    {
    }
}
