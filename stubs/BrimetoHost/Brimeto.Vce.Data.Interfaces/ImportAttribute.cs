// Stand-in for Brimeto.Vce.Data.Interfaces.ImportAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Marks a class the host lists as an importer.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ImportAttribute : Attribute
    {
    }
}
