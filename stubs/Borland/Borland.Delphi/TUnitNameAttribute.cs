// Stand-in for the Delphi for .NET runtime (Borland.Delphi): marks a type with the Pascal unit it came from.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class TUnitNameAttribute : Attribute
    {
        public TUnitNameAttribute(string unitName) { UnitName = unitName; }
        public string UnitName { get; }
    }
}
