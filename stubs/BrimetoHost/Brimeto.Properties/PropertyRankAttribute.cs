// Stand-in for Brimeto.Properties.PropertyRankAttribute of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Properties
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class PropertyRankAttribute : Attribute
    {
        public PropertyRankAttribute() { }
        public PropertyRankAttribute(params object[] values) { Values = values; }
        public object[] Values { get; }
    }
}
