// Stand-in for Brimeto.Vce.Interfaces.ProjectSettings.IData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.ProjectSettings
{
    public interface IData
    {
        /// <summary>The value the object carries.</summary>
        object Data { get; set; }
    }
}
