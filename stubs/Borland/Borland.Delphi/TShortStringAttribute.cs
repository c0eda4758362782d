// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the declared length of a Pascal ShortString.
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TShortStringAttribute : Attribute
    {
        public TShortStringAttribute(byte size) { Size = size; }
        public byte Size { get; }
    }
}
