// Stand-in for Brimeto.Vce.Data.DWG.DwgExportSupport of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.DWG
{
    /// <summary>The space a drawing exporter writes into.</summary>
    public enum DwgExportSupport
    {
        kModelSpace,
        kPaperSpace,
    }
}
