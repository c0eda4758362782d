/*
 * Decides whether a point-cloud file can be imported, gives it a description, and packages import
 * requests for the host. CanImport picks a scan type from the file extension and stores it in
 * importType, which PreProcess and Description read later, so CanImport must run first on the same
 * instance for those to match the file. PreProcess and the string-based Import both put their
 * arguments into a PreProcessedImport, and Import passes it on to the overload that takes one.
 * OnProgress passes percentage changes to the Progress event.
 */
namespace Brimeto.Vce.Data.TSF
{
    using DataBlock;
    using Vce.Core.RenderModels;
    using Properties;
    using RenderModels;
    using Sdk;
    using Sdk.Geometry;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Runtime.InteropServices;
    using Brimeto.Sdk.UserInterfaces;
    using Vce;
    using Vce.Client;
    using Vce.Commands;
    using Vce.Core.Components;
    using Vce.Coordinates.CoordinateSystemDefinition;
    using Vce.Data.Interfaces;
    using static Vce.Data.PointCloud;
    using static Vce.Data.RawData.PointCloudDataBlock;
    using Vce.Graphics;
    using Vce.Interfaces.Client;

    [Import, Guid("33DD9B85-2CAE-4CDB-A5EB-AFDFB1CF23E2")]
    public sealed partial class Importer : IImporter, IImportInvocationInformation, IPreProcessImporter
    {
        public string CommandKey => CommandKeyConstants.Import;

        IPreProcessedImport IPreProcessImporter.PreProcess(Brimeto.Sdk.Interfaces.IImportInfo importInfo, IImportInformation importInformation, ICoordinateSystemUI importDlg)
        {
            // RWCx is the only type that needs the import dialog first, and every other value,
            // unknown included, can import without it. The cast requires importInfo to be
            // file-based.
            return new PreProcessedImport(((IImportFileInfo)importInfo).Path, importInfo.Project, importInformation, importDlg, importType switch
            {
                ScanType.RWCx => ePreProcessResult.RequiresImportDlg,
                _ => ePreProcessResult.CanImport
            });
        }

        /// <summary>
        /// Holds one file's import request between pre-processing and import, and Status and Units
        /// stay writable so later steps can change them.
        /// </summary>
        public class PreProcessedImport : IPreProcessedImport
        {
            internal PreProcessedImport(string fileName, IProject project, IImportInformation importInformation, ICoordinateSystemUI importDlg, ePreProcessResult status)
            {
                FileName = fileName;
                Project = project;
                // Defaults to meters until a caller overrides Units.
                Units = PointCloudUnit.Meter;
                Status = status;
                ImportDlg = importDlg;
                ImportInformation = importInformation;
            }
            public string FileName { get; private set; }
            public ICoordinateSystemUI ImportDlg { get; private set; }
            public IProject Project { get; private set; }
            public ePreProcessResult Status { get; set; }

            public PointCloudUnit Units { get; set; }

            public IImportInformation ImportInformation { get; private set; }
        }

        public bool CanImport(string fileName, IProject iProject)
        {
            bool import = false;
            // Lower-casing makes the match ignore case, so "SCAN.TSF" counts as .tsf. Other
            // extensions leave importType as an earlier call set it.
            string fileExtension = Path.GetExtension(fileName).ToLower();
#pragma warning disable CA1307 // Specify StringComparison for clarity
            if (fileExtension.Equals(".tsf"))
            {
                importType = ScanType.TSF;
            }
            else if (fileExtension.Equals(".pts"))
            {
                importType = ScanType.PTS;
            }
            // The cast runs before the type check, so an IProject that is not a Project throws
            // even for .tsf names.
            var project = (Project)iProject;
#pragma warning restore CA1307 // Specify StringComparison for clarity
            // A .tsf name returns false without opening the file. Anything else is probed by a
            // PointCloudReader, which is disposed after the check.
            if (importType != ScanType.TSF)
            {
                using (var pointReader = new PointCloudReader(fileName, project))
                {
                    import = pointReader.CanImport(false);
                }
            }
            return import;
        }
		
        public string Description
        {
            get
            {
                // Unknown and unlisted scan types fall back to the generic importer text.
                switch (importType)
                {
                    case ScanType.TSF:
                    case ScanType.TSFx:
                    case ScanType.RWCx:
                    case ScanType.ZENTEVEL:
                    case ScanType.FLS:
                        return Properties.Resources.TSFDescription;
                    case ScanType.PTS:
                    case ScanType.PTX:
                    case ScanType.e57:
                    case ScanType.LAS:
                    case ScanType.TDX:
                        return Properties.Resources.PTSDescription;

                    default:
                        return Properties.Resources.ImporterDescription;
                }
            }
        }

        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            // Marks the request CanImport, which skips PreProcess, and hands it to the overload
            // that takes a PreProcessedImport.
            return Import(new PreProcessedImport(fileName, iProject, importInformation, iImportDlgs, ePreProcessResult.CanImport), out needRecomputeProject);
        }

        public string ImportTypeDescriptionFoundDuringCanImport => Description;

        public event ProgressEventHandler Progress;

        public uint Rank => 1;

        public string ResultSummary => string.Empty;

        /// <summary>
        /// The getter always returns null and the setter discards what it is given.
        /// </summary>
        public object Settings
        {
            get { return null; }
            set { }
        }

        public bool NormalImport
        {
            get { return normalImport; }
            set { normalImport = value; }
        }

        IImportedFile originator;

        public IImportedFile Originator
        {
            get { return originator; }
            set { originator = value; }
        }

        string originatorName;

        public string OriginatorName
        {
            get { return originatorName; }
            set { originatorName = value; }
        }

        /// <summary>
        /// Raises Progress only when the percentage changes, so calls with 5, 5, 6 raise two
        /// events. Because oldPercent starts at -1, a first report of 0 still fires.
        /// </summary>
        private void OnProgress(int i)
        {
            if (oldPercent == i)
            {
                return;
            }
            // Every event reuses one args instance, so a handler that keeps it sees later
            // percentages.
            args.ProgressPercentage = i;
            if (Progress != null)
            {
                Progress(this, args);
            }
            oldPercent = i;
        }

        /// <summary>
        /// CanImport sets this, and PreProcess and Description read it.
        /// </summary>
        private ScanType importType = ScanType.unknown;
        private bool normalImport;
        private int oldPercent = -1;
        private ProgressEventArgs args = new ProgressEventArgs();
    }
}
