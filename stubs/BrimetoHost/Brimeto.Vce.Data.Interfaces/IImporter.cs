// Stand-in for Brimeto.Vce.Data.Interfaces.IImporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Reads a file into a project.</summary>
    public interface IImporter
    {
        bool CanImport(string fileName, IProject iProject);
        IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject);
        string Description { get; }
        string ImportTypeDescriptionFoundDuringCanImport { get; }
        string ResultSummary { get; }
        uint Rank { get; }
        object Settings { get; }
        event ProgressEventHandler Progress;
    }
}
