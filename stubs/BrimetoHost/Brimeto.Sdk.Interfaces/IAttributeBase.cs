// Stand-in for Brimeto.Sdk.Interfaces.IAttributeBase of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces
{
    /// <summary>One attribute of a feature.</summary>
    public interface IAttributeBase
    {
        string Name { get; }
        string Type { get; }
        object Value { get; }
        void SetValue(object value);
        string GetFormattedValue();
        /// <summary>The definition of the attribute in the feature library (null when it has none).</summary>
        object Definition { get; }
    }
}
