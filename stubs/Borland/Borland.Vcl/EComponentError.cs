// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised for a bad component name or owner.
using System;

namespace Borland.Vcl
{
    public class EComponentError : Exception
    {
        public EComponentError(string message) : base(message) { }
    }
}
