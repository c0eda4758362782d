// Stand-in for Brimeto.Vce.Data.Interfaces.ImportAttribute of the host application's SDK: marks a part's class as an importer the host lists.
using System;

namespace Brimeto.Vce.Data.Interfaces
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class ImportAttribute : Attribute
    {
    }
}
