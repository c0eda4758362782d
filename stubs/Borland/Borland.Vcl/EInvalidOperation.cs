// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Controls unit): the error of an operation a control can't do in its state.
using System;

namespace Borland.Vcl
{
    public class EInvalidOperation : Exception
    {
        public EInvalidOperation(string message) : base(message) { }
    }
}
