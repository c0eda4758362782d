// Stand-in for Brimeto.Vce.Data.Interfaces.IImportedFile of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>What an import brought into the project.</summary>
    public interface IImportedFile
    {
        Brimeto.Vce.Data.RawData.FileProperties FileProperties { get; }
        /// <summary>The serial numbers of the members the import made.</summary>
        Brimeto.Vce.Data.RawData.RelatedObjectList RelatedObjects { get; }
    }
}
