// Stand-in for Brimeto.Vce.Core.Query.ColorTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class ColorTypeDescriptor : TypeDescriptorBase
    {
        public static readonly ColorTypeDescriptor Instance = new ColorTypeDescriptor();
        public override Type ValueType => typeof(int);
    }
}
