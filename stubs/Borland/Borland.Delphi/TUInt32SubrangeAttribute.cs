// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the bounds and base type of a Pascal subrange.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TUInt32SubrangeAttribute : Attribute
    {
        public TUInt32SubrangeAttribute(uint low, uint high, Type baseType) { Low = low; High = high; BaseType = baseType; }
        public uint Low { get; }
        public uint High { get; }
        public Type BaseType { get; }
    }
}
