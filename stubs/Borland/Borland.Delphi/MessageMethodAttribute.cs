// Stand-in for the Delphi for .NET runtime (Borland.Delphi): marks a method as the handler of a window message number (Pascal "message" methods).
using System;

namespace Borland.Delphi
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public sealed class MessageMethodAttribute : Attribute
    {
        public MessageMethodAttribute(int message) { Message = message; }
        public int Message { get; }
    }
}
