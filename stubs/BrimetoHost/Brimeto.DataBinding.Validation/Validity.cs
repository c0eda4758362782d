// Stand-in for Brimeto.DataBinding.Validation.Validity of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.DataBinding.Validation
{
    /// <summary>Whether a value is valid, and if not, what is wrong.</summary>
    public struct Validity
    {
        private readonly bool invalid;

        public Validity(bool isValid, string propertyName, string problem)
        {
            invalid = !isValid;
            PropertyName = propertyName;
            Problem = problem;
        }

        public bool IsValid => !invalid;
        public string PropertyName { get; }
        public string Problem { get; }

        public static explicit operator bool(Validity v) => v.IsValid;
    }
}
