// Stand-in for Brimeto.Vce.Core.Query.TypeDescriptorBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>How a queried field's value is shown and parsed.</summary>
    public abstract class TypeDescriptorBase
    {
        public abstract Type ValueType { get; }
        public virtual string Format(object value) => Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
    }
}
