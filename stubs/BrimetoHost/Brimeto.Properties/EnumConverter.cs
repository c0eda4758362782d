// Stand-in for Brimeto.Properties.EnumConverter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Properties
{
    /// <summary>Converts enumeration values to and from the text a property grid shows.</summary>
    public class EnumConverter : System.ComponentModel.EnumConverter
    {
        public EnumConverter(Type type) : base(type) { }
    }
}
