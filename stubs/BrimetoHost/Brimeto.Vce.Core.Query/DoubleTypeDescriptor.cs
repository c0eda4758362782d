// Stand-in for Brimeto.Vce.Core.Query.DoubleTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class DoubleTypeDescriptor : TypeDescriptorBase
    {
        public static readonly DoubleTypeDescriptor Instance = new DoubleTypeDescriptor();
        public override Type ValueType => typeof(double);
    }
}
