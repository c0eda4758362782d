/*
 * Reads one input file into imported data for a host application and exposes that reader through
 * an importer command that the host finds by attribute. ImportCmd.CanImport asks
 * FileReader.CanImport whether the extension matches and caches the returned description.
 * ImportCmd.Import builds a FileReader with its progress callback and import-information sink.
 * FileReader.Import then drives a Control through Open, repeated GetNext and Process, PostProcess
 * and Close, and returns its RawDataBlock. Progress reports reach the host only when the
 * percentage changes, and the single import option is kept in one lazily created ImportSettings
 * object that persists it through the host's options manager.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Threading;

namespace GARTEBEX.Data.Converter.Apa
{
    public class FileReader
    {
        private readonly Brimeto.Vce.Core.Components.Project theProject;
        private string sFile;
        public delegate void SetProgress(int nPercent);
        /// <summary>
        /// Stays null until the ImportInformation setter receives a value; AddReportMessage checks
        /// for null before every use.
        /// </summary>
        private Brimeto.Sdk.UserInterfaces.IImportInformation importInformation = null;
        private SetProgress progress;

        public Brimeto.Sdk.UserInterfaces.IImportInformation ImportInformation
        {
            get => importInformation;

            set
            {
                // Only the first non-null assignment is kept, so the file is registered once;
                // later assignments, including null, are ignored. AddFile uses sFile as it stands
                // at that moment, which is null if the one-argument constructor was used and
                // Import has not yet run.
                if (value != null && importInformation == null)
                {
                    importInformation = value;
                    importInformation.AddFile(sFile);
                }
            }
        }

        /// <summary>
        /// Without an import-information sink, messages are dropped silently instead of throwing.
        /// </summary>
        public void AddReportMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType mType, string msg, uint serialNumber)
        {
            if (importInformation == null)
            {
                return;
            }

            importInformation.AddMessage(mType, msg, serialNumber);
        }

        public FileReader(Brimeto.Vce.Core.Components.Project project)
        {
            theProject = project;
        }

        public FileReader(Brimeto.Vce.Core.Components.Project project, string sFile)
        {
            theProject = project;
            this.sFile = sFile;
        }

        public Brimeto.Vce.Core.Components.Project TheProject => theProject;

        /// <summary>
        /// Path.GetExtension keeps the leading dot, and only the file's side is lowercased before
        /// the comparison. A mismatch returns null, which callers treat as "cannot import"; a match
        /// returns the localized description.
        /// </summary>
        public static string CanImport(string sFile)
        {
            if (Path.GetExtension(sFile).ToLower() != "S.T.J.N.E.T.E.X.T.P.T.P.R.O.V.I.D.E.R.U.Q.ENTJ")
            {
                return null;
            }
            return AssemblyContext.GetResourceString("APAFileTypeDescription", true);
        }

        public Brimeto.Vce.Data.Interfaces.IImportedFile Import(string sFile)
        {
            int nLineNumber = 0;
            Control control = null;
            System.IO.FileInfo fileInfo = null;
            this.sFile = sFile;
            // If Control or FileInfo construction throws, the locals are cleared and the same
            // exception is rethrown to the caller.
            try
            {
                control = new Control(this, sFile);
                fileInfo = new System.IO.FileInfo(sFile);
            }
            catch
            {
                control = null;
                fileInfo = null;
                throw;
            }
            if (control == null || fileInfo == null)
            {
                return null;
            }
            // When Open fails, null is returned without calling Close.
            if (control.Open())
            {
                // The file length is read once up front, and the fraction read so far is scaled by
                // 4.0 and truncated. For example, 500 of 1000 bytes gives (int)(0.5 * 4.0) = 2.
                long length = fileInfo.Length;
                while (control.GetNext())
                {
                    // Counts the GetNext iterations. This count is reported after PostProcess,
                    // while the second message reports the Control's own LinesRead after Close.
                    nLineNumber++;
                    SetProgressBar((int)((double)control.Bytes / (double)length * 4.0));
                    control.Process();
                }
                control.PostProcess();
                AddReportMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info,
                    string.Format(AssemblyContext.GetResourceString("S.T.J.N.E.T.I.S.T.A.T.M.S.G.ENTJ", true), nLineNumber), 0);
                control.Close();
                AddReportMessage(Brimeto.Sdk.UserInterfaces.LogReportMessageType.Info,
                    string.Format(AssemblyContext.GetResourceString("S.T.J.N.E.T.I.S.T.A.T.L.I.N.ENTJ", true), control.LinesRead), 0);
                return control.RawDataBlock;
            }
            return null;
        }

        /// <summary>
        /// Write-only. Assigning null turns progress reporting off, because SetProgressBar skips a
        /// null delegate.
        /// </summary>
        public SetProgress Progress
        {
            set
            {
                progress = value;
            }
        }

        internal void SetProgressBar(int nPercent)
        {
            if (progress != null)
            {
                progress(nPercent);
            }
        }
    }

    /// <summary>
    /// The import attribute and the fixed Guid give the host a way to find this command and a
    /// stable identity for it.
    /// </summary>
    [Brimeto.Vce.Data.Interfaces.Import()]
    [System.Runtime.InteropServices.Guid("30F1A1A4-4620-4E19-B668-8C939DD9BC23")]
    public class ImportCmd : Brimeto.Vce.Data.Interfaces.IImporter
    {
        private string importTypeDescription;
        private Brimeto.Vce.Data.Interfaces.ProgressEventHandler m_Progress;
        /// <summary>
        /// One args instance is reused for every raise, so handlers see the same object with its
        /// percentage overwritten on each change.
        /// </summary>
        private Brimeto.Vce.Data.Interfaces.ProgressEventArgs args = new Brimeto.Vce.Data.Interfaces.ProgressEventArgs();
        /// <summary>
        /// Starts at -1 so that a first report of 0 differs from it and is raised.
        /// </summary>
        private int lastPercentage = -1;

        public event Brimeto.Vce.Data.Interfaces.ProgressEventHandler Progress
        {
            add
            {
                // Lock-free subscribe. The current delegate is read, combined with the new handler
                // and swapped in with CompareExchange, and the loop retries if another thread
                // changed the field in between.
                Brimeto.Vce.Data.Interfaces.ProgressEventHandler current = m_Progress;
                Brimeto.Vce.Data.Interfaces.ProgressEventHandler original;
                do
                {
                    original = current;
                    current = Interlocked.CompareExchange(ref m_Progress, (Brimeto.Vce.Data.Interfaces.ProgressEventHandler)Delegate.Combine(original, value), original);
                }
                while (current != original);
            }
            remove
            {
                // Same compare-and-swap retry loop as add, using Delegate.Remove.
                Brimeto.Vce.Data.Interfaces.ProgressEventHandler current = m_Progress;
                Brimeto.Vce.Data.Interfaces.ProgressEventHandler original;
                do
                {
                    original = current;
                    current = Interlocked.CompareExchange(ref m_Progress, (Brimeto.Vce.Data.Interfaces.ProgressEventHandler)Delegate.Remove(original, value), original);
                }
                while (current != original);
            }
        }

        public string ResultSummary => null;

        #region IImporter Members

        /// <summary>
        /// Returns the shared ImportSettings singleton; assignments from the host are ignored.
        /// </summary>
        public object Settings
        {
            get
            {
                return ImportSettings.Settings;
            }

            set
            {
            }
        }

        public string Description
        {
            get
            {
                return AssemblyContext.GetResourceString("HCB_CONV.I.M.P.O.R.T.C.M.D.ENTJ", true);
            }
        }

        /// <summary>
        /// The rank comes from the constant table at runtime.
        /// </summary>
        public uint Rank => (uint)ConstantTable.GetInt32(70);

        #endregion IImporter Members

        /// <summary>
        /// Stores the description as a side effect, so ImportTypeDescriptionFoundDuringCanImport
        /// reflects the most recent call. The project argument is not used.
        /// </summary>
        public bool CanImport(string sFileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            importTypeDescription = FileReader.CanImport(sFileName);
            if (importTypeDescription == null)
            {
                return false;
            }
            return true;
        }

        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get { return importTypeDescription; }
        }

        public Brimeto.Vce.Data.Interfaces.IImportedFile Import(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject,
            Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs,
            out bool needRecomputeProject)
        {
            // The cast requires the concrete project class; any other IProject implementation
            // throws InvalidCastException. The constructor sets the file name before the object
            // initializer sets ImportInformation, so AddFile registers fileName.
            FileReader reader = new FileReader((Brimeto.Vce.Core.Components.Project)iProject, fileName)
            {
                Progress = new FileReader.SetProgress(OnProgressChanged),
                ImportInformation = importInformation
            };

            Brimeto.Vce.Data.Interfaces.IImportedFile iFile = reader.Import(fileName);

            // Reports a recompute whenever the constant-table value is nonzero.
            needRecomputeProject = ConstantTable.GetInt32(1) != 0;
            return iFile;
        }

        /// <summary>
        /// Suppresses repeats. Reports of 2, 2, 3 raise the event twice, with 2 and then 3.
        /// </summary>
        private void OnProgressChanged(int nPercent)
        {
            if (lastPercentage != nPercent)
            {
                args.ProgressPercentage = nPercent;
                if (m_Progress != null)
                {
                    m_Progress(this, args);
                }
                lastPercentage = nPercent;
            }
        }

        /// <summary>
        /// The constructor is private, so the only instance is the one created on first access to
        /// Settings.
        /// </summary>
        public class ImportSettings : Brimeto.Properties.PropertyGridObject
        {
            private const string SamePointNameKey = "GARTEBEX.GOODEVENT.H.C.B.ENTJV.SAMEPOINTNAME";

            private SameName m_sameName;

            private ImportSettings()
            {
                // Loads the stored choice, falling back to a default value taken from the constant
                // table.
                m_sameName = (SameName)Brimeto.DiskIO.OptionsManager.GetObject(SamePointNameKey, (SameName)ConstantTable.GetInt32(1));
            }

            public static ImportSettings Settings
            {
                get
                {
                    if (def == null)
                    {
                        def = new ImportSettings();
                    }
                    return def;
                }
            }

            [TypeConverter(typeof(SameNameConverter))]
            [Brimeto.Properties.PropertyRank(0)]
            public SameName PointSameName
            {
                get
                {
                    return m_sameName;
                }
                // Every assignment is written to the options manager immediately.
                set
                {
                    m_sameName = value;
                    Brimeto.DiskIO.OptionsManager.SetValue(SamePointNameKey, m_sameName);
                }
            }

            private static ImportSettings def;
        }

        internal class SameNameConverter : Brimeto.Properties.EnumConverter
        {
            public SameNameConverter() : base(typeof(SameName))
            {
            }

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                // The array length comes from the constant table and only one slot is filled, so
                // the remaining entries keep the enum's default value 0.
                SameName[] standardValues = new SameName[ConstantTable.GetInt32(4)];
                standardValues[ConstantTable.GetInt32(1)] = (SameName)ConstantTable.GetInt32(1);
                return new TypeConverter.StandardValuesCollection(standardValues);
            }
        }
    }
}
