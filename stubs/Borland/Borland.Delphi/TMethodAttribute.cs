// Stand-in for the Delphi for .NET runtime (Borland.Delphi): marks the Pascal kind of a method (4 is a class method).
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TMethodAttribute : Attribute
    {
        public TMethodAttribute(uint kind) { Kind = (TMethodKind)kind; }
        public TMethodAttribute(TMethodKind kind) { Kind = kind; }
        public TMethodKind Kind { get; }
    }
}
