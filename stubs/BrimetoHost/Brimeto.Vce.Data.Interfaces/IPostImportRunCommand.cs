// Stand-in for Brimeto.Vce.Data.Interfaces.IPostImportRunCommand of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer that asks the host to run a command once the files are in.</summary>
    public interface IPostImportRunCommand
    {
            /// <summary>The serial numbers of what the import made, for the command to select.</summary>
        uint[] ObjectsToSelect { get; }
        void ClearObjectsToSelectList();
}
}
