// Stand-in for Brimeto.Vce.Core.Query.NullableBooleanTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class NullableBooleanTypeDescriptor : TypeDescriptorBase
    {
        public static readonly NullableBooleanTypeDescriptor Instance = new NullableBooleanTypeDescriptor();
        public override Type ValueType => typeof(bool?);
    }
}
