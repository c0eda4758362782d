// Stand-in for the Delphi for .NET runtime (Borland.Delphi): records the Pascal alias type of a member.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TAliasTypeAttribute : Attribute
    {
        public TAliasTypeAttribute() { }
        public TAliasTypeAttribute(Type aliasedType) { AliasedType = aliasedType; }
        public Type AliasedType { get; }
    }
}
