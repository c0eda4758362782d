// Stand-in for the Delphi for .NET runtime (Borland.Vcl): marks a value that was a Pascal TComponentName.
using System;

namespace Borland.Vcl
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TComponentNameAttribute : Attribute
    {
    }
}
