// Stand-in for Brimeto.Vce.Interfaces.Export.IUxf of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Export
{
    /// <summary>Where an exporter writes one space of a drawing.</summary>
    public interface IUxf
    {
        /// <summary>The drawing library's object the space writes into (the block table record of the space).</summary>
        object RawExport();

        /// <summary>The lengths (or coordinates) in the project's unit given in the drawing's unit.</summary>
        double[] ConvertUnits(double[] values);
    }
}
