// Stand-in for Brimeto.Vce.Interfaces.Export.IUxfRedirectable of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Export
{
    /// <summary>A drawing space that carries view data of its own.</summary>
    public interface IUxfRedirectable : IUxf
    {
        object UniqueDataForView { get; set; }
    }
}
