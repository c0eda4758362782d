// Stand-in for Brimeto.Vce.Data.Interfaces.ePostImportRunCommandStep of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>When the post-import command runs.</summary>
    public enum ePostImportRunCommandStep
    {
        MainWindowCreationEnded,
        eStandardDetails
    }
}
