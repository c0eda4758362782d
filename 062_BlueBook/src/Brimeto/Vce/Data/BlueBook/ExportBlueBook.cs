/*
 * Connects a text exporter to the host's exporter interface and gates it on licensing. Export
 * casts the incoming project to the concrete Project type and hands it, with the export input data
 * and the target path, to FileWriter.WriteFile, which builds and writes the whole file.
 * IsLicenseValid asks the server whether both features listed in LicenseCodes can be used.
 */
using System;
using System.IO;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.DiskIO;
using Brimeto.Vce.License;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.BlueBook
{
    [Brimeto.Vce.Data.Interfaces.ExportAtttribute]
    [Guid("B177D0B5-2206-4375-AF9C-DF5BB5652A87")]
    public class ExportBlueBook : IExporter, ILicense
    {
        #region IExporter implementation

        public string DefaultFileExtension
        {
            get { return ".dat"; }
        }

        public string Description
        {
            get
            {
                return Resources.ExporterDescription;
            }
        }

        public void Export(IProject iProject, IExportInputData inputData, string fileName)
        {
            // The cast throws InvalidCastException for any IProject that is not a Project.
            FileWriter.WriteFile((Project)iProject, inputData, fileName);
        }

        public FileType ExportType
        {
            get { return FileType.File; }
        }

        public ExporterGroup Group
        {
            get { return ExporterGroup.Field; }
        }

        public string ProblemDescription
        {
            get
            {
                return null;
            }
        }

        public event ProgressEventHandler Progress;

        /// <summary>
        /// No settings are kept: reads return null and assigned values are discarded.
        /// </summary>
        public IExporterSettings Settings
        {
            get
            {
                return null;
            }

            set
            {
                return;
            }
        }

        #endregion

        #region ILicense implementation

        public Feature[] LicenseCodes
        {
            get
            {
                return new Feature[2] { Feature.FieldBook, Feature.Export };
            }
        }

        public bool IsLicenseValid()
        {
            // Casts the global server to ILicenseServer and checks both feature codes in one call;
            // LicenseCodes builds a new array on each read.
            return ((ILicenseServer)Server.TheServer).CanUseFeature(LicenseCodes);
        }

        #endregion



    }
}
