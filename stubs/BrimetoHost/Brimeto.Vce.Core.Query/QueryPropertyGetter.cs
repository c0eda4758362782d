// Stand-in for Brimeto.Vce.Core.Query.QueryPropertyGetter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>Reads a queried field from a member.</summary>
    public delegate object QueryPropertyGetter(object instance);
}
