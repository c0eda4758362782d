// Stand-in for Brimeto.Vce.Alignment.Linestring.LinestringQueryFieldCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Query;

namespace Brimeto.Vce.Alignment.Linestring
{
    public class LinestringQueryFieldCollection : FieldDefinitionCollection
    {
        public LinestringQueryFieldCollection()
        {
            AddField("Layer", Guid.Empty, IntTypeDescriptor.Instance, obj => (int)((Linestring)obj).Layer, typeof(Linestring));
        }
    }
}
