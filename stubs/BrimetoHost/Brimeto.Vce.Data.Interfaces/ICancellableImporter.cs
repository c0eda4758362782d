// Stand-in for Brimeto.Vce.Data.Interfaces.ICancellableImporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer the user can stop.</summary>
    public interface ICancellableImporter
    {
    }
}
