// Stand-in for Brimeto.Sdk.Core.Interfaces.DependencyInjectorAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Core.Interfaces
{
    /// <summary>Marks the class that registers a part's services with the host's container.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DependencyInjectorAttribute : Attribute
    {
    }
}
