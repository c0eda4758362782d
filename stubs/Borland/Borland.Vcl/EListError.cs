// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): raised for a bad list index.
using System;

namespace Borland.Vcl
{
    public class EListError : Exception
    {
        public EListError(string message) : base(message) { }
    }
}
