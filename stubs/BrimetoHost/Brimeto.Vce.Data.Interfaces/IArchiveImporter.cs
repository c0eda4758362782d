// Stand-in for Brimeto.Vce.Data.Interfaces.IArchiveImporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>An importer of archives holding several files: the host offers it the set of files and imports those it names.</summary>
    public interface IArchiveImporter
    {
        bool CanImportArchiveFiles(string[] filePaths, Brimeto.Vce.Interfaces.Client.IProject iProject);

        string[] HandleFilesToImport(string[] filePaths, Brimeto.Vce.Interfaces.Client.IProject iProject);
    }
}
