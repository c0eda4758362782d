// Stand-in for Brimeto.Vce.Data.Interfaces.IPostProcessImporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer with work to do after all files are read.</summary>
    public interface IPostProcessImporter
    {
    }
}
