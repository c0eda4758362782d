// Stand-in for the Delphi for .NET runtime (Borland.Delphi): marks an object that was a Pascal IInterface.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class IInterfaceAttribute : Attribute
    {
    }
}
