// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised for a bad string-list operation.
using System;

namespace Borland.Vcl
{
    public class EStringListError : Exception
    {
        public EStringListError(string message) : base(message) { }
    }
}
