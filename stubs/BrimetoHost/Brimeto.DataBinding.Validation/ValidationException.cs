// Stand-in for Brimeto.DataBinding.Validation.ValidationException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.DataBinding.Validation
{
    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message) { }
    }
}
