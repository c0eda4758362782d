// Stand-in for the Delphi for .NET runtime (Borland.Delphi): raised when a Pascal Assert fails.
using System;

namespace Borland.Delphi
{
    public class EAssertionFailed : Exception
    {
        public EAssertionFailed(string message) : base(message) { }
    }
}
