/*
 * Imports Bellerio job data into a project from .GFM, .GFT or .XML files by checking each file and
 * handing it to a matching reader. CanImport accepts only those extensions, and only files that
 * parse as XML whose first root is GovernorFileLists. Import clears the selection list and calls
 * ReadFile, which checks the project type and free disk space and then dispatches on extension to
 * GFMHelper, GFTHelper or XMLReader. Each reader's progress is relayed through the Progress event,
 * and the object IDs and post-import command it reports are kept on the instance for the
 * post-import properties to return. For archives, the first GFM or GFT path found decides which
 * helper filters the file list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Properties;
using Brimeto.Vce.Alignment.CrackModel;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.License;
using ProgressEventHandler = Brimeto.Vce.Data.Interfaces.ProgressEventHandler;

namespace GARTEBEX.Data.Converter.BellerioJobFile
{

    [Brimeto.Vce.Data.Interfaces.Import]
    [System.Runtime.InteropServices.Guid("2C0000F8-1F1E-4E2A-AE18-F2AC8F304CB5")]
    public partial class ImportCmd : Brimeto.Vce.Data.Interfaces.IArchiveImporter, Brimeto.Vce.Data.Interfaces.IImporter, Brimeto.Vce.Data.Interfaces.ICancellableImporter, Brimeto.Vce.Data.Interfaces.IPostImportRunCommand, Brimeto.Vce.Data.Interfaces.IPostProcessImporter
    {
        /// <summary>
        /// Extensions are stored upper-case, and every comparison upper-cases the file's extension
        /// first, so "job.gft" and "JOB.GFT" match alike.
        /// </summary>
        internal const string GFMExtension = ".GFM";
        internal const string GFTExtension = ".GFT";
        private const string XMLExtension = ".XML";
        /// <summary>
        /// 1024^3 = 1,073,741,824 bytes (1 GiB) must remain free on the project drive after the
        /// input folder's size is subtracted.
        /// </summary>
        private static readonly long minDiskSpace = (long)Math.Pow(1024, 3);
        /// <summary>
        /// Backing field for the Progress event, changed only through the lock-free add/remove
        /// loops below.
        /// </summary>
        private ProgressEventHandler progressDelegate;
        /// <summary>
        /// One shared settings object, created on first access; the private constructor means
        /// Settings is the only way to obtain it.
        /// </summary>
        public class ImportSettings : PropertyGridObject
        {
            private static ImportSettings settings;
            public static ImportSettings Settings
            {
                get
                {
                    if (settings == null)
                    {
                        settings = new ImportSettings();
                    }
                    return settings;
                }
            }
            private ImportSettings()
            {
            }
        }
        /// <summary>
        /// Subscription is lock-free: each accessor builds the combined delegate from a snapshot
        /// and swaps it in only if the field still holds that snapshot. If another thread changed
        /// it in between, CompareExchange returns the newer value and the loop retries, so no
        /// handler is lost.
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add
            {
                ProgressEventHandler original;
                ProgressEventHandler current = this.progressDelegate;
                do
                {
                    original = current;
                    ProgressEventHandler updated = (ProgressEventHandler)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref this.progressDelegate, updated, original);
                }
                while ((object)current != original);
            }
            remove
            {
                ProgressEventHandler original;
                ProgressEventHandler current = this.progressDelegate;
                do
                {
                    original = current;
                    ProgressEventHandler updated = (ProgressEventHandler)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref this.progressDelegate, updated, original);
                }
                while ((object)current != original);
            }
        }

        private string description;
        private string resultSummary;
        private uint rank;
        /// <summary>
        /// Object IDs that readers ask to have selected after an import; Import clears it, and
        /// ReadFile appends to it.
        /// </summary>
        private System.Collections.Generic.List<uint> objectsToSelectList = new System.Collections.Generic.List<uint>();
        /// <summary>
        /// Stays empty unless a reader supplies a non-empty command. Import does not reset it, so a
        /// command from an earlier import remains until a later reader replaces it.
        /// </summary>
        private string postProcessCommand = String.Empty;
        private int postCommandPriority = 50;
        public ImportCmd()
        {
            this.description = StrongTypeStringTable.BellerioJobFile_Description;
            this.resultSummary = null;
            this.rank = 3;
            this.imporDescription = StrongTypeStringTable.BellerioJobFile_Description;
        }
        public string Description
        {
            get
            {
                return this.description;
            }
        }
        public string ResultSummary
        {
            get { return this.resultSummary; }
        }
        public uint Rank
        {
            get
            {
                return this.rank;
            }
        }
        /// <summary>
        /// Every instance returns the same lazily created ImportSettings object, and assigned
        /// values are discarded.
        /// </summary>
        public object Settings
        {
            get { return ImportSettings.Settings; }
            set { }
        }

        /// <summary>
        /// The cheap extension test runs first, so the XML content check only opens files with a
        /// candidate extension. Any exception, such as an unreadable file, is written to the
        /// console and treated as "cannot import".
        /// </summary>
        public bool CanImport(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            try
            {
                string extension = Path.GetExtension(fileName);
                if (extension.ToUpper() != GFMExtension && extension.ToUpper() != GFTExtension && extension.ToUpper() != XMLExtension)
                {
                    return false;
                }

                if (LooksLikeBellerioJobFile(fileName))
                {
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
                return false;
            }
        }

        private string imporDescription;

        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get
            {
                const int shorterDescriptionLenght = 10;
                int lenght = imporDescription.Length;
                if (shorterDescriptionLenght <= lenght)
                {
                    return imporDescription.Remove(11);
                }
                return imporDescription;
            }

        }
        public bool IsCancellable
        {
            get { return true; }
        }

        /// <summary>
        /// The getter returns a new array, so callers cannot alter the internal list through it;
        /// the setter replaces the whole contents.
        /// </summary>
        public uint[] ObjectsToSelect
        {
            get
            {
                return this.objectsToSelectList.ToArray();
            }
            set
            {
                this.objectsToSelectList.Clear();
                this.objectsToSelectList.AddRange(value);
            }
        }
        public void ClearObjectsToSelectList()
        {
            this.objectsToSelectList.Clear();
        }
        /// <summary>
        /// PostImportUICommand and PostProcessCommandKey both expose the same field set by
        /// ReadFile.
        /// </summary>
        public string PostImportUICommand
        {
            get { return postProcessCommand; }
        }

        public object[] CmdParameters
        {
            get { return null; }
        }
        public ePostImportRunCommandStep PostImportRunStep
        {
            get { return ePostImportRunCommandStep.eStandardDetails; }
        }
        public ePostImportRunCommandBatching PostImportRunBatching
        {
            get { return ePostImportRunCommandBatching.ePerProject; }
        }
        public int PostImportCommandPriority
        {
            get { return this.postCommandPriority; }
        }
        public string PostProcessCommandKey
        {
            get { return postProcessCommand; }
        }

        /// <summary>
        /// Passes a null project, so ReadFile's cast to Project fails and it throws an
        /// ImportException.
        /// </summary>
        public Brimeto.Vce.Data.Interfaces.IImportedFile Import(string fileName)
        {
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation = null;
            ICoordinateSystemUI iImportDlgs = null;
            bool needRecalulateSelectionList;

            return Import(fileName, iProject: null, importInformation, iImportDlgs, out needRecalulateSelectionList);
        }

        /// <summary>
        /// The selection list is cleared before reading so IDs from a previous import on this
        /// instance are not reported again. needRecomputeProject is always set to false.
        /// </summary>
        public Brimeto.Vce.Data.Interfaces.IImportedFile Import(string fileName,
    Brimeto.Vce.Interfaces.Client.IProject iProject,
    Brimeto.Sdk.UserInterfaces.IImportInformation importInformation,
    Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            needRecomputeProject = false;
            this.objectsToSelectList.Clear();
            return ReadFile(fileName, iProject);
        }

        public uint Priority
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns true as soon as any path has a GFM or GFT extension; XML files are not
        /// considered for archives. An empty array gives false.
        /// </summary>
        public bool CanImportArchiveFiles(string[] filePaths, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            foreach (string fileName in filePaths)
            {
                string extension = Path.GetExtension(fileName);
                if (extension.ToUpper() != GFMExtension && extension.ToUpper() != GFTExtension)
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The scan stops at the first path with a GFM or GFT extension, and that extension alone
        /// picks the helper. For example, ["a.txt", "b.GFT", "c.GFM"] stops at b.GFT and uses
        /// GFTHelper, even though a GFM file follows. If neither extension appears, the paths are
        /// returned unchanged.
        /// </summary>
        public string[] HandleFilesToImport(string[] filePaths, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            var hasJobFile = false;
            var hasTargetFile = false;

            var files = filePaths;
            foreach (string filePath in files)
            {
                var extension = Path.GetExtension(filePath);

                if (extension.ToUpper() == GFMExtension)
                {
                    hasTargetFile = true;
                    break;
                }
                if (extension.ToUpper() == GFTExtension)
                {
                    hasJobFile = true;
                    break;
                }
            }

            if (hasJobFile)
            {
                var gftHelper = new GFTHelper();
                return gftHelper.HandleFilesToImport(filePaths);
            }

            if (hasTargetFile)
            {
                var gftHelper = new GFMHelper();
                return gftHelper.HandleFilesToImport(filePaths);
            }

            return filePaths;
        }


        /// <summary>
        /// Both checks read the file's content, so a renamed non-XML file or XML with another root
        /// element is rejected whatever its extension.
        /// </summary>
        internal bool LooksLikeBellerioJobFile(string fileName)
        {
            bool isXml = XmlAccesser.CheckIsXml(fileName);

            if (!isXml)
            {
                return false;
            }

            if (!XmlAccesser.CheckFirstRoot(fileName, "GovernorFileLists"))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// The order matters: the project check and the disk-space check both run before any reader
        /// touches the file, so a failure leaves the project untouched. Each branch forwards the
        /// reader's ProgressChanged to this importer's subscribers, copies the reader's object IDs
        /// and post-import command when present, and returns the reader's result. An extension
        /// outside the three handled ones returns null.
        /// </summary>
        internal IImportedFile ReadFile(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            Project project = iProject as Project;
            if (project == null)
                throw new ImportException(
                    string.Format(Common.IMPORT_ERROR_STRING,
                        StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_ProjectErrorMessage));

            // The folder holding the import file is measured, not only the file itself.
            if (!CheckDiskSpace(Path.GetDirectoryName(fileName)))
            {
                throw new ImportException(
                    string.Format(Common.IMPORT_ERROR_STRING, StrongTypeStringTable.GARTEBEX_Data_Converter_BellerioJobFile_DiskSpaceErrorMessage));
            }

            var extension = Path.GetExtension(fileName);
            // GFM reading needs no feature licence, while the GFT and XML branches below require
            // the conversion-tool feature and throw an ImportException without it.
            if (extension.ToUpper() == GFMExtension)
            {
                GFMHelper gfmHelper = new GFMHelper();
                gfmHelper.ProgressChanged += new ProgressEventHandler(ReportProgress);
                // GFM and GFT readers receive an offset point computed from the project's ortho
                // images, but the XML reader does not.
                var result = gfmHelper.ReadGFMFile(fileName, CalclateProjectPoint(project), project);
                if (gfmHelper.ObjectToSelect != null && gfmHelper.ObjectToSelect.Count != 0)
                {
                    this.objectsToSelectList.AddRange(gfmHelper.ObjectToSelect);
                }
                if (!string.IsNullOrEmpty(gfmHelper.PostImportUICommand))
                {
                    postProcessCommand = gfmHelper.PostImportUICommand;
                }
                return result;
            }
            if (extension.ToUpper() == GFTExtension)
            {
                if (!Server.TheServer.CanUseFeature(Feature.eConversionTool))
                {
                    throw new ImportException(string.Format(Common.IMPORT_ERROR_STRING, SurfaceExportedErrorExceptionMessage));
                }
                GFTHelper gftHelper = new GFTHelper();
                gftHelper.ProgressChanged += new ProgressEventHandler(ReportProgress);
                var result = gftHelper.ReadGFTFile(fileName, CalclateProjectPoint(project), project);
                if (gftHelper.ObjectToSelect != null && gftHelper.ObjectToSelect.Count != 0)
                {
                    this.objectsToSelectList.AddRange(gftHelper.ObjectToSelect);
                }
                if (!string.IsNullOrEmpty(gftHelper.PostImportUICommand))
                {
                    postProcessCommand = gftHelper.PostImportUICommand;
                }
                return result;
            }
            if (extension.ToUpper() == XMLExtension)
            {
                if (!Server.TheServer.CanUseFeature(Feature.eConversionTool))
                {
                    throw new ImportException(string.Format(Common.IMPORT_ERROR_STRING, SurfaceExportedErrorExceptionMessage));
                }
                XMLReader xmlReader = new XMLReader();
                xmlReader.ProgressChanged += new ProgressEventHandler(ReportProgress);
                var result = xmlReader.ReadXMLFile(fileName, project);
                if (xmlReader.ObjectToSelect != null && xmlReader.ObjectToSelect.Count != 0)
                {
                    this.objectsToSelectList.AddRange(xmlReader.ObjectToSelect);
                }
                if (!string.IsNullOrEmpty(xmlReader.PostImportUICommand))
                {
                    postProcessCommand = xmlReader.PostImportUICommand;
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Free space is read from the drive holding the project folder, while tempDir is the input
        /// file's folder, which may be on another drive. If no ready drive matches the project
        /// root, free space stays 0 and the check fails. Example: 5 GiB free minus a 3.5 GiB folder
        /// minus the 1 GiB reserve leaves 0.5 GiB, so it passes; a 4.5 GiB folder would fail.
        /// </summary>
        private bool CheckDiskSpace(string tempDir)
        {
            // Getting Drive of project directory.
            string projectDrive = Path.GetPathRoot(CracksFunction.GetProjectFolder(true));
            System.IO.DriveInfo[] allDrives = System.IO.DriveInfo.GetDrives();
            long driveFreeBytes = 0;
            for (int i = 0; i < allDrives.Length; i++)
            {
                System.IO.DriveInfo d = allDrives[i];
                if (!d.IsReady)
                {
                    continue;
                }
                // DriveInfo.Name and Path.GetPathRoot both give a root such as "C:\", so an exact
                // string comparison identifies the drive.
                if (d.Name != projectDrive)
                {
                    continue;
                }
                driveFreeBytes = d.TotalFreeSpace;
                break;
            }

            if ((driveFreeBytes - GetDirectorySize(tempDir) - minDiskSpace) < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sums the length of every file in p and all its subdirectories; a missing or inaccessible
        /// folder makes Directory.GetFiles throw, and the exception propagates out of ReadFile.
        /// </summary>
        private long GetDirectorySize(string p)
        {
            // Get array of all file names.
            string[] fileNames = Directory.GetFiles(p, "*.*", SearchOption.AllDirectories);
            // Calculate total size by looping through files in the directory.
            long directorySize = 0;
            foreach (string name in fileNames)
            {
                // Use FileInfo to get length of each file.
                FileInfo info = new FileInfo(name);
                directorySize += info.Length;
            }
            return directorySize;
        }

        /// <summary>
        /// Finds the largest X and largest Y over all four grid corners of every ortho-referenced
        /// image in the project's raw data. It returns a point 2000 units beyond that X, at that Y,
        /// with Z = 0. Example: corners spanning X 100–500 and Y 200–800 give (2500, 800, 0).
        /// Because both maxima start at 0, images lying entirely at negative coordinates still give
        /// X = 2000, Y = 0. With no ortho images the origin is returned.
        /// </summary>
        private Brimeto.Vce.Geometry.Point3D CalclateProjectPoint(Project project)
        {
            RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(project);

            bool hasOrthoImage = false;

            double projectX = 0;
            double projectY = 0;

            // Items of any other raw-data type are skipped by the cast to OrthoReferencedImage.
            foreach (var item in rawDataContainer)
            {
                var orthoRef = item as OrthoReferencedImage;
                if (orthoRef != null)
                {
                    hasOrthoImage = true;
                    var upperLeftPoint = orthoRef.UpperLeftGrid;
                    projectX = Math.Max(projectX, upperLeftPoint.X);
                    projectY = Math.Max(projectY, upperLeftPoint.Y);

                    var lowerLeftPoint = orthoRef.LowerLeftGrid;
                    projectX = Math.Max(projectX, lowerLeftPoint.X);
                    projectY = Math.Max(projectY, lowerLeftPoint.Y);

                    var upperRightPoint = orthoRef.UpperRightGrid;
                    projectX = Math.Max(projectX, upperRightPoint.X);
                    projectY = Math.Max(projectY, upperRightPoint.Y);

                    var lowerRightPoint = orthoRef.LowerRightGrid;
                    projectX = Math.Max(projectX, lowerRightPoint.X);
                    projectY = Math.Max(projectY, lowerRightPoint.Y);
                }
            }

            if (hasOrthoImage)
            {
                return new Point3D(projectX + 2000, projectY, 0);
            }
            else
            {
                return new Point3D(0, 0, 0);
            }
        }


        private void ReportProgress(object sender, ProgressEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            ProgressEventHandler progressDelegate = this.progressDelegate;
            if (progressDelegate == null)
            {
                return;
            }
            // The reader's own sender and arguments are passed through unchanged, so subscribers
            // see the GFM, GFT or XML reader as the sender rather than this importer.
            progressDelegate(sender, e);
        }

    }
}
