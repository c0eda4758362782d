// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised by FindClass for an unregistered class.
using System;

namespace Borland.Vcl
{
    public class EClassNotFound : Exception
    {
        public EClassNotFound(string message) : base(message) { }
    }
}
