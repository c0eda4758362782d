// Stand-in for Brimeto.Vce.Data.Interfaces.ExportInputData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The host's export choice, kept in memory.</summary>
    public class ExportInputData : IExportInputData
    {
        public List<uint> SelectedSerialNumbers { get; } = new List<uint>();
        public IEnumerable<uint> Selection => SelectedSerialNumbers;
    }
}
