namespace Brimeto.Vce.Data.KOF
{
    using Brimeto.Tools;
    using Brimeto.Vce.Data.Interfaces;

    /// <summary>
    /// Implementation of the Tunnel importer.
    /// </summary>
    [ImportAttribute]
    [System.Runtime.InteropServices.Guid("2E7EBE45-9297-4CDB-82BA-B082A236A150")]
    public class IredesImporter : IImporter, IPostImportRunCommand, IImporterMultiFiles, Brimeto.Vce.License.ILicense
    {
        /// <summary>
        /// Rank for this importer.
        /// </summary>
        private const int ImporterRank = 1;

        private enum IredesImportType : int
        {
            Tunnel,

            DrillPlan,

            DrillResults,

            PileResults,

            PileMachinePropertiesResults
        };

        /// <summary>
        /// Default device name for piling
        /// </summary>
        private string szDefaultDevice;

        private IredesImporter.IredesImportType ImportType;

        /// <summary>
        /// String to call after the data import is complete.
        /// </summary>
        private string commandAfterImport;

        /// <summary>
        /// Initializes a new instance of the <see cref="IredesImporter"/> class.
        /// Constructor.
        /// </summary>
        public IredesImporter()
        {
            this.ImportType = IredesImporter.IredesImportType.Tunnel;
            this.Progress += IredesImporter_Progress;
            this.szDefaultDevice = StringTable.TunnelImporter_DefaultDevice;
        }

        private static void IredesImporter_Progress(object sender, ProgressEventArgs e)
        {
        }

        #region IImporter Members

        /// <summary>
        /// Implements the IImporter.CanImport method
        /// </summary>
        public bool CanImport(string FileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            if (System.IO.Path.GetExtension(FileName).ToLower() != ".vce")
            {
                if (System.IO.Directory.Exists(FileName))
                {
                    if ((System.IO.File.GetAttributes(FileName) & System.IO.FileAttributes.Directory) ==
                        System.IO.FileAttributes.Directory)
                    {
                        var lstAllFiles = System.IO.Directory.GetFiles(FileName, "*.vce");
                        foreach (var file in lstAllFiles)
                            if (this.CanImport(file, iProject))
                                return true;
                    }
                }

                return false;
            }

            if (System.IO.File.Exists(FileName))
            {
                try
                {
                    var content = string.Empty;
                    using (var reader = new System.IO.StreamReader(FileName, System.Text.Encoding.Default))
                    {
                        var read = new char[512];
                        var count = reader.Read(read, 0, read.Length);
                        content = new string(read, 0, count);
                    }

                    if (!content.Contains("KOF") && !content.Contains("Brimeto.Tunneling."))
                        return false;

                    using (var vce = System.Xml.XmlReader.Create(FileName))
                    {
                        return IsValidXml(vce);
                    }
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

        internal bool IsValidXml(System.Xml.XmlReader vce)
        {
            try
            {
                while (vce.Read())
                {
                    if (!vce.IsStartElement())
                        continue;

                    var name = vce.Name;

                    switch (name)
                    {
                        case "Brimeto.Tunneling.TBM.DrillPlanLine":
                            ImportType = IredesImportType.DrillPlan;
                            break;

                        case "Brimeto.Tunneling.TBM.DrillApplicationResultsLine":
                            ImportType = IredesImportType.DrillResults;
                            break;

                        case "Brimeto.Tunneling.Piles.ApplicationResultsLine":
                            ImportType = IredesImportType.Tunnel;
                            break;

                        case "KOF.MachineProperties.KofMachinePropertiesV2":
                            ImportType = IredesImportType.PileMachinePropertiesResults;
                            return true;
                        default:
                            return false;
                    }

                    if (vce.MoveToAttribute("CodeSystem"))
                    {
                        if (vce.GetAttribute("CodeSystem") == "Undefined")
                            return true;

                        if (vce.GetAttribute("CodeList") == "Undefined")
                            return true;
                    }
                    else if (vce.MoveToAttribute("MachineDescription"))
                    {
                        szDefaultDevice = vce.GetAttribute("MachineDescription");
                        if (szDefaultDevice != null && szDefaultDevice.Length > 0)
                        {
                            if (vce.MoveToAttribute("MachineType"))
                            {
                                string szMachineType = vce.GetAttribute("MachineType");
                                if (szMachineType != null && szMachineType.Length > 0)
                                {
                                    if (int.TryParse(szMachineType, out int iMachineType))
                                    {
                                        return iMachineType <= 1;
                                    }
                                }
                            }
                        }

                        szDefaultDevice = StringTable.TunnelImporter_DefaultDevice;
                    }
                }
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Implements the IImporter.Description property.
        /// </summary>
        public string Description
        {
            get
            {
                switch (ImportType)
                {
                    case IredesImportType.DrillPlan:
                        return StringTable.Tunnel_ImporterDrillplan;
                    case IredesImportType.DrillResults:
                        return StringTable.Tunnel_ImporterDrillplanResults;
                    case IredesImportType.PileResults:
                        return string.Format(StringTable.TunnelImporter_PileResults, szDefaultDevice);
                    case IredesImportType.PileMachinePropertiesResults:
                        return StringTable.TunnelImporter_PileMachineProperties;
                }

                return StringTable.Tunnel_ImporterIredes;
            }
        }

        /// <summary>
        /// Implements the Import Method.
        /// </summary>
        /// <param name="files">Files to import</param>
        /// <param name="iProject">Project in which to import the files</param>
        /// <param name="importInformation">Provides information about the import being performed</param>
        /// <param name="needRecomputeProject">
        /// After this method return true, if the RawDataspace has been modified since
        /// the last recomputation (for example automatically by TheRawDataContainer.AddRange).
        /// After this method return false, if the RawDataspace has not been modified since
        /// the last recomputation.
        /// </param>
        /// <returns>The last imported block.</returns>
        public IImportedFile Import(IImportFileInfo[] files, Brimeto.Vce.Interfaces.Client.IProject iProject,
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
            Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs,
            out bool needRecomputeProject)
        {
            var project = iProject as Brimeto.Vce.Core.Components.Project;
            needRecomputeProject = false;
            if (project == null)
            {
                return null;
            }

            IImportedFile importedFile = null;

            // Show progress from 0 to 100, for several files.
            int iFileIndex = 0;
            foreach (var fileInfo in files)
            {
                string szFileName = fileInfo.Path;
                if (CanImport(szFileName, project))
                {
                    fileInfo.SkipImport = true;

                    if (project.UsingProjectFolder ||
                        Brimeto.DiskIO.OptionsManager.GetBool("GlobalUserOptions.vceCommand.UsingProjectFolder", false))
                    {
                        string szDest = "";

                        Brimeto.DiskIO.Copy.CopyFileToDownloadFolder(true, szFileName, ref szDest);
                    }

                    int iprogress = (int)((double)iFileIndex / (double)files.Length * 100.0);
                    int iprogressend =
                        iprogress + (int)(1.0 / files.Length * 100.0);

                    importedFile = ImportInternal(szFileName, iProject, importInformation, iImportDlgs, out bool bneedRecomputeProject, iprogress,
                        iprogressend);
                    needRecomputeProject = needRecomputeProject || bneedRecomputeProject;
                    iFileIndex++;
                }
            }

            return importedFile;
        }

        /// <summary>
        /// Implements the IImporter.Import method.
        /// </summary>
        /// <param name="fileName">File with data.</param>
        /// <param name="iProject">Data holder.</param>
        /// <returns>Imported block.</returns>
        public IImportedFile Import(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject,
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
            Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs,
            out bool needRecomputeProject)
        {
            return ImportInternal(fileName, iProject, importInformation, iImportDlgs, out needRecomputeProject, 0, 7);
        }

        /// <summary>
        /// Imports a file, or all the files of a folder, into a new raw data block.
        /// </summary>
        /// <param name="fileName">File or folder with data.</param>
        /// <param name="iProject">Data holder.</param>
        /// <returns>Imported block.</returns>
        private IImportedFile ImportInternal(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject,
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
            Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs,
            out bool needRecomputeProject, int iProgressStart, int iProgressSteps)
        {
            string fileTitle = System.IO.Path.GetFileName(fileName);
            this.Import(iProgressStart, fileTitle);

            var rawDataBlock = (Brimeto.Vce.Data.RawData.RawDataBlock)((Brimeto.Vce.Core.Components.EntityContainerBase)
                Brimeto.Vce.Data.RawData.RawDataContainer.ProvideRawDataContainer(iProject))
                .Add(typeof(Brimeto.Vce.Data.RawData.RawDataBlock));
            rawDataBlock.FileProperties.FullName = fileName;

            if ((System.IO.File.GetAttributes(fileName) & System.IO.FileAttributes.Directory) ==
                System.IO.FileAttributes.Directory)
            {
                ParseElements(fileName, iProject, importInformation, iImportDlgs, rawDataBlock);
            }
            else
            {
                importInformation.AddFile(fileName);

                var imported =
                    new Brimeto.Vce.Core.TransactMethodCall(
                    ((Brimeto.Vce.Core.Components.Project)iProject).TransactionCollector);
                try
                {
                    System.Collections.Generic.List<Brimeto.Vce.Piling.PilePlan> ret = new IredesTunnelLineReader(
                        fileName, iProject, importInformation, rawDataBlock).Run();
                    if (ret != null && ret.Count > 0)
                    {
                        this.commandAfterImport = "ShowImportedPileMachines";
                        ObjectsToSelect = new uint[ret.Count];
                        int iObj = 0;
                        foreach (Brimeto.Vce.Piling.PilePlan pp in ret)
                            ObjectsToSelect[iObj++] = pp.SerialNumber;
                    }

                    imported.Commit();
                }
                catch (System.Exception e)
                {
                    throw new Brimeto.Vce.Data.Import.ImportException(e.Message);
                }
                finally
                {
                    imported.Dispose();
                }
            }

            needRecomputeProject = false;
            this.Import(iProgressSteps, fileTitle);

            // Return the block.
            return rawDataBlock;
        }

        private void ParseElements(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject,
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
            Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs,
            Brimeto.Vce.Data.RawData.RawDataBlock iTargetBlock)
        {
            IredesImportType importTypeAtStart = this.ImportType;

            System.Collections.Generic.List<Brimeto.Vce.Piling.PilePlan> lstPPToRebuild =
                new System.Collections.Generic.List<Brimeto.Vce.Piling.PilePlan>();

            string[] iFilesToImport = System.IO.Directory.GetFiles(fileName, "*.vce");
            int numOfFiles = iFilesToImport.Length;
            int currentOfFiles = 0;
            bool bImportedAny = false;
            foreach (var item in iFilesToImport)
            {
                if (this.CanImport(item, iProject) && ImportType == importTypeAtStart)
                {
                    if (!Import(++currentOfFiles * 90 / numOfFiles,
                        System.IO.Path.GetFileName(item)))
                        break;
                    var current = new Brimeto.Vce.Core.TransactMethodCall(
                        ((Brimeto.Vce.Core.Components.Project)iProject).TransactionCollector);
                    try
                    {
                        IredesTunnelLineReader t = new IredesTunnelLineReader(item, iProject,
                            importInformation, iTargetBlock);

                        var ret = t.Run();

                        if (ret != null && ret.Count > 0)
                        {
                            foreach (var piling in ret)
                            {
                                if (lstPPToRebuild.Contains(piling) == false)
                                    lstPPToRebuild.Add(piling);
                            }
                        }

                        current.Commit();
                        bImportedAny = true;
                    }
                    catch (System.Exception e)
                    {
                        try
                        {
                            if (bImportedAny && lstPPToRebuild != null)
                            {
                                foreach (var piling in lstPPToRebuild)
                                    piling.Rebuild();
                            }
                        }
                        catch (System.Exception)
                        {
                        }
                        throw new Brimeto.Vce.Data.Import.ImportException(e.Message);
                    }
                    finally
                    {
                        current.Dispose();
                    }
                }
            }
            if (bImportedAny && lstPPToRebuild != null)
            {
                this.Import(90, StringTable.TunnelImporter_Piling_Rebuilding);
                foreach (var piling in lstPPToRebuild)
                    piling.Rebuild();
            }
        }

        #endregion IImporter Members

        #region Properties

        /// <summary>
        /// Returns a string identifying the type of data imported.
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport => Description;

        /// <summary>
        /// Defines the event that is triggered for notifying progress.
        /// </summary>
        public event ProgressEventHandler Progress;

        /// <summary>
        /// A number used to determine priority of importers when more than one can import a file.
        /// </summary>
        public uint Rank => 21 - (uint)ImportType;

        #endregion Properties

        #region members

        private object mSettings;

        /// <summary>
        /// object associated to the import, not used for this importer
        /// like WorldCadDrawing for WorldCadImporter for example
        /// </summary>
        public object Settings
        {
            get
            {
                return mSettings;
            }

            set
            {
                mSettings = value;
            }
        }

        /// <summary>
        /// Private member for a Progress event argument.
        /// </summary>
        private ProgressEventArgs evt = new ProgressEventArgs();

        private int ianLastProgressPercentage = -1;

        private string ianLastProgressText = string.Empty;

        #endregion members

        #region Private methods

        /// <summary>
        /// Calls the Progress event with the current progress when it has changed.
        /// </summary>
        /// <param name="percentage">Current progress as a percentage of the total.</param>
        /// <param name="progressText">Text to indicate the progress.</param>
        /// <returns>True if in updated the progress.</returns>
        private bool Import(int percentage, string progressText)
        {
            if (percentage != ianLastProgressPercentage || ianLastProgressText.Equals(progressText) == false)
            {
                // Check that delegates not null.
                if (Progress != null)
                {
                    try
                    {
                        this.evt.ProgressPercentage = percentage;
                        this.evt.ProgressDescription = progressText;
                        // Raise the event
                        this.Progress(this, evt);
                    }
                    catch (Brimeto.Vce.Interfaces.ProgressBar.ProgressBarCancelledException)
                    {
                        return false;
                    }
                }
                ianLastProgressPercentage = percentage;
                ianLastProgressText = progressText;
                return true;
            }
            return false;
        }

        #endregion methods

        #region ILicense
        public Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                var licenseCodes = new Brimeto.Vce.License.Feature[1];
                licenseCodes[0] = Brimeto.Vce.License.Feature.VCE_FEATURE_IMP_TUNNEL;

                return licenseCodes;
            }
        }

        public bool IsLicenseValid()
        {
            return ((Brimeto.Vce.License.ILicenseServer)Brimeto.Vce.Core.Server.TheServer).CanUseFeature(LicenseCodes);
        }
        #endregion
        public string ResultSummary
        {
            get
            {
                return null;
            }
        }

        #region IPostImportRunCommand
        /// <summary>
        /// Gets the command to run.
        /// </summary>
        public string PostImportUICommand
        {
            get
            {
                return commandAfterImport;
            }
        }

        /// <summary>
        /// Gets the command parameters.
        /// </summary>
        public object[] CmdParameters
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Implementation: Gets the objects to select.
        /// </summary>
        public uint[] ObjectsToSelect { get; set;
        } = new uint[0];

        /// <summary>
        /// function ClearObjectsToSelectList: Clear the list (Free memory)
        /// </summary>
        public void ClearObjectsToSelectList()
        {
            ObjectsToSelect = new uint[0];
        }
        /// <summary>
        /// Specifies whether command is executed immediately after the <code>IImporter.Import()</code> method or right before
        /// activating the <strong>View</strong> menu.
        /// 
        /// This is typically used to synchronize a command with a command executed by other importers.
        /// </summary>
        public ePostImportRunCommandStep PostImportRunStep => ePostImportRunCommandStep.MainWindowCreationEnded;

        /// <summary>
        /// Specifies whether command needs to be batched/merged with other external commands executed by the Post-import batching
        /// command:
        /// 
        /// Unique - command is executed independently of other external commands
        /// 
        /// CombineSameCommand - executed only once even if multiple files are imported
        /// 
        /// Combinable - all commands of this type are executed after ExecuteCommand.
        /// </summary>
        public ePostImportRunCommandBatching PostImportRunBatching => ePostImportRunCommandBatching.CombinableCommand;

        /// <summary>
        /// If more than one post-import commands are executed, this method specified the order these commands will be executed.
        /// </summary>
        public int PostImportCommandPriority => 27;
        #endregion
    }
}
