// Stand-in for Brimeto.Vce.Data.Interfaces.IExporter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>Writes a project (or a selection of it) to a file.</summary>
    public interface IExporter
    {
        string DefaultFileExtension { get; }
        string Description { get; }
        void Export(IProject iProject, IExportInputData inputData, string fileName);
        FileType ExportType { get; }
        ExporterGroup Group { get; }
        string ProblemDescription { get; }
        IExporterSettings Settings { get; }
        event ProgressEventHandler Progress;
    }
}
