// Stand-in for Brimeto.Vce.Core.Query.FieldVisibility of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>Where a queried field shows.</summary>
    [Flags]
    public enum FieldVisibility
    {
        Visible = 1,
        PropertyGridBrowsable = 2
    }
}
