// Stand-in for Brimeto.Sdk.UI.WPF.IPlanViewCanvas of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UI.WPF
{
    /// <summary>The canvas of a plan view.</summary>
    public interface IPlanViewCanvas
    {
    }
}
