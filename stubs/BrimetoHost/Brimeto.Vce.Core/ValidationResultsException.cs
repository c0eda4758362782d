// Stand-in for Brimeto.Vce.Core.ValidationResultsException of the host application's SDK: raised where a member refuses a value (a name already taken, ...).
using System;

namespace Brimeto.Vce.Core
{
    public class ValidationResultsException : Exception
    {
        public ValidationResultsException(string message) : base(message) { }
    }
}
