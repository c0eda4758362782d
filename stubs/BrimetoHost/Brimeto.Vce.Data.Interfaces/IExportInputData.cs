// Stand-in for Brimeto.Vce.Data.Interfaces.IExportInputData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>What the user chose to export.</summary>
    public interface IExportInputData
    {
        ICollectionOfEntities Selection { get; }
        string FileName { get; set; }
    }
}
