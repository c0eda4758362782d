// Stand-in for the Delphi for .NET runtime (Borland.Delphi): marks a double that was a Pascal Extended.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class ExtendedAttribute : Attribute
    {
    }
}
