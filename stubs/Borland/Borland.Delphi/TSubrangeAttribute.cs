// Stand-in for the Delphi for .NET runtime (Borland.Delphi): marks a value as a Pascal subrange.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSubrangeAttribute : Attribute
    {
        public TSubrangeAttribute() { }
    }
}
