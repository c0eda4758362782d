// Stand-in for Brimeto.Vce.Data.Interfaces.ePostImportRunCommandBatching of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Whether the post-import command runs once per file or once per import.</summary>
    public enum ePostImportRunCommandBatching
    {
        CombinableCommand,
        ePerProject
    }
}
