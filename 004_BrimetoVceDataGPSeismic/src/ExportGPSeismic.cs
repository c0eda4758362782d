using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.Primitives;
using Brimeto.Sdk.RawData.File;
using Brimeto.Sdk.RawData.Interfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data.GPSeismic;
using Brimeto.Sdk.Coordinates;
using Brimeto.Vce.Core.Components.Exceptions;

namespace Brimeto.Vce.Data.GPSeismic
{
     /// <summary>
    /// Exporter of project data in GPSeismic format.
    /// Warning: This exporter is unsupported
    /// </summary>
    [ExportAtttribute]
    [Guid("F49A1973-0AD4-4129-B1EA-9C66A8DA9276")]
    public class ExportGPSeismic : IExporter
    {
        #region Fields

        event ProgressEventHandler _progress;

        #endregion Fields

        #region IExporter Members

        /// <summary>
        /// Gets the default extension of the exported file.
        /// </summary>
        public string DefaultFileExtension
        {
            get { return "EXTENSION_PLACEHOLDER"; }
        }

        /// <summary>
        /// Gets the Description of the file type.
        /// </summary>
        public string Description
        {
            get { return Resources.ExporterDescription; }
        }

        /// <summary>
        /// Exports the project to the GPSeismic file.
        /// </summary>
        /// <param name="iProject">Project to be exported.</param>
        /// <param name="inputData">Input data (file name, points etc).</param>
        public void Export(IProject iProject, IExportInputData inputData, string fileName)
        {
            FileWriter.WriteFile((Project)iProject, inputData, fileName);
        }

        /// <summary>
        /// Export to GPSeismic file format
        /// </summary>
        public FileType ExportType
        {
            get { return FileType.GPSeismic; }
        }

        public ExporterGroup Group { get { return ExporterGroup.Unspecified; } }

        /// <summary>
        /// Gets a value that determines whether this exporter class can support exports
        /// </summary>
        public string ProblemDescription { get { return null; } }

        /// <summary>
        /// Occurs when progress of export has changed.
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add { _progress += value; }
            remove { _progress -= value; }
        }

        /// <summary>
        /// Gets or sets the settings of export.
        /// </summary>
        public IExporterSettings Settings
        {
            get { return null; }
            set { }
        }

        #endregion
    }
}
