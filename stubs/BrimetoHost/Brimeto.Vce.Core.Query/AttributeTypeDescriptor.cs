// Stand-in for Brimeto.Vce.Core.Query.AttributeTypeDescriptor of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    public sealed class AttributeTypeDescriptor : TypeDescriptorBase
    {
        public static readonly AttributeTypeDescriptor Instance = new AttributeTypeDescriptor();
        public override Type ValueType => typeof(object);
    }
}
