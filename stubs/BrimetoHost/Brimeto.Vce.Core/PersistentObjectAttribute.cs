// Stand-in for Brimeto.Vce.Core.PersistentObjectAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Marks a class whose instances persist inside a project member.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PersistentObjectAttribute : Attribute
    {
    }
}
