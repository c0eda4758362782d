// Stand-in for Brimeto.Vce.Core.Query.UpdatePropertySetter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>Writes a queried field on a member.</summary>
    public delegate void UpdatePropertySetter(object instance, object value);
}
