// Stand-in for Brimeto.Vce.Core.Query.StringTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class StringTypeDescriptor : TypeDescriptorBase
    {
        public static readonly StringTypeDescriptor Instance = new StringTypeDescriptor();
        public override Type ValueType => typeof(string);
    }
}
