// Stand-in for Brimeto.Sdk.Interfaces.UI.SnappingFilterFuncDelegate of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace Brimeto.Sdk.Interfaces.UI
{
    /// <summary>Filters the members a pick snapped to.</summary>
    public delegate ICollection SnappingFilterFuncDelegate(ICollection pickedSerialNumbers);
}
