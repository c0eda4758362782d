// Stand-in for Brimeto.Vce.Core.Query.LayerTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class LayerTypeDescriptor : TypeDescriptorBase
    {
        public static readonly LayerTypeDescriptor Instance = new LayerTypeDescriptor();
        public override Type ValueType => typeof(uint);
    }
}
