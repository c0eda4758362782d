// Stand-in for the Delphi for .NET runtime (Borland.Delphi): names the element enum of a Pascal set type.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = false)]
    public sealed class TSetElementTypeAttribute : Attribute
    {
        public TSetElementTypeAttribute(Type elementType) { ElementType = elementType; }
        public Type ElementType { get; }
    }
}
