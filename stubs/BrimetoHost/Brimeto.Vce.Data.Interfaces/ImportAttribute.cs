// Stand-in for Brimeto.Vce.Data.Interfaces.ImportAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Marks a class the host offers as an importer.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ImportAttribute : Attribute
    {
    }
}
