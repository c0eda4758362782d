// Stand-in for Brimeto.Vce.Core.Query.IntTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class IntTypeDescriptor : TypeDescriptorBase
    {
        public static readonly IntTypeDescriptor Instance = new IntTypeDescriptor();
        public override Type ValueType => typeof(int);
    }
}
