// Stand-in for Brimeto.Vce.SnapIn.SnapInAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.SnapIn
{
    /// <summary>Marks a class as a project member type the host may create; Selectable names its selection description.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class SnapInAttribute : Attribute
    {
        public SnapInAttribute() { }
        public Type Selectable { get; set; }
    }
}
