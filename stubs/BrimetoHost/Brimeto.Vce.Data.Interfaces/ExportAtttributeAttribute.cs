// Stand-in for Brimeto.Vce.Data.Interfaces.ExportAtttributeAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Marks a class the host offers as an exporter.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class ExportAtttributeAttribute : Attribute
    {
    }
}
