// Stand-in for Brimeto.Vce.Data.Interfaces.ExporterGroup of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    public enum ExporterGroup
    {
        Unspecified = 0,
        Cad,
        Road,
        Survey,
        PointCloud,
        Field,
        Vehicle,
        Variable,
        GenioRoad,
        General,
        Direct,
        Viewer,
        Group_1,
        Imagery,
        Tool,
        Alignments,
        Misc,
        /// <summary>The crack exports.</summary>
        CracksGroup
    }
}
