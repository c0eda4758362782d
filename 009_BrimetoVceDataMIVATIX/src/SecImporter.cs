/*
 * Imports .sgb files into a project. CanImport accepts a file by its extension alone. Import then
 * adds a RawDataBlock for the file to the project's raw data container and runs a SecReader over
 * it. The reader's warnings are logged as info messages and its errors as error messages, and then
 * the reader writes its data into the project and that block. Progress goes out through the
 * Progress event, reusing one shared args object.
 */
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.ForeignCAD;
using Brimeto.Vce.Data.DataModel;
using Brimeto.Vce.Interfaces;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Interfaces.ForeignCad;
using Brimeto.Vce.Data.DataModel.ForeignCad;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.ForeignCAD.AECC;
using Brimeto.Vce.Data.BulkImport;
using Brimeto.Vce.Data.ModelElement;


namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// SecImporter: implements the IImporter.
    /// </summary>

    [Brimeto.Vce.Data.Interfaces.Import]
    [Guid("B1A8355F-2E44-4ED4-B66F-8162C570E500")]
    public class SecImporter : IImporter
    {
        /// <summary>
        /// Opaque object held for the host through Settings; nothing in this class reads it.
        /// </summary>
        private object settings;

        /// <summary>
        /// One args instance is reused for every report, so a handler that keeps it will see its
        /// values change on later reports.
        /// </summary>
        private readonly ProgressEventArgs progressEventArgs = new ProgressEventArgs();

        public SecImporter()
        {
            // Attaches an empty handler, so raising the event needs no outside subscriber.
            Progress += new ProgressEventHandler(SecImporte_Progress);
        }

        /// <summary>
        /// default progress handler.
        /// </summary>
        static void SecImporte_Progress(object sender, ProgressEventArgs e)
        {
           
        }

        /// <summary>
        /// indicates if an import is possible.
        /// </summary>
        public bool CanImport(string FileName, IProject iProject)
        {
            // GetExtension includes the dot, and lowering it lets ".SGB" match too. The file's
            // content and iProject are not inspected.
            if (Path.GetExtension(FileName).ToLower() == ".sgb")
                return true;
            return false;
        }

        /// <summary>
        /// gets the  output description.
        /// </summary>    
        public string Description
        {
            get { return StrongTypedStringTable.SecFileDescription; }
        }

        /// <summary>
        /// import the data if it is correct data.
        /// </summary>
        public IImportedFile Import(string fileName, IProject iProject,
            IImportInformation importInformation, ICoordinateSystemUI iImportDlgs,
            out bool needRecomputeProject)
        {
            SetProgress(0, fileName);
            RawDataBlock result = null;
            this.SetProgress(0, fileName);
            // The block is created and given the file name before the reader runs, and it is the
            // object Import returns.
            result = (RawDataBlock)iProject.ProvideRawDataContainer().Add(typeof(RawDataBlock));
            result.FileProperties.FullName = fileName;
            importInformation.AddFile(fileName);
            this.SetProgress(1, fileName);

            // The importer passes itself so the reader can report progress through OnSetProgress.
            SecReader cbreader = new SecReader(fileName, this);

            // Messages are read straight after the reader is built and before ImportData, so only
            // messages present at that point reach the log.
            string[] result2 = cbreader.WarningMessages;
            for (int i = 0; i < result2.Length; i++)
            {
                string message = result2[i];
                importInformation.AddMessage(LogReportMessageType.Info, message);
            }

            result2 = cbreader.ErrorMessages;
            for (int i = 0; i < result2.Length; i++)
            {
                string message = result2[i];
                importInformation.AddMessage(LogReportMessageType.Error, message);
            }
            // The reader fills the project and the block, and can add its own entries to
            // importInformation.
            cbreader.ImportData(iProject, result, this, importInformation);
            this.SetProgress(13, fileName);
            // The caller is always told that no project recompute is needed.
            needRecomputeProject = false;
            this.SetProgress(100, fileName);
            return result;

        }


        /// <summary>
        /// Gets the import type description found during CanImport.
        /// </summary>
        /// <value>The import type description found during CanImport.</value>
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get
            {
                return Description;
            }
        }
        #region IImporter Members

        /// <summary>
        /// Occurs when [progress].
        /// </summary>
        public event Brimeto.Vce.Data.Interfaces.ProgressEventHandler Progress;

        /// <summary>
        /// Ranking parameter.
        /// </summary>
        public uint Rank
        {
            // A constant rank of 0.
            get { return 0; }
        }
        #endregion


        #region IProgress Members

        /// <summary>
        /// sets the progress by percent.
        /// </summary>
        public void OnSetProgress(int percent)
        {
            // Values above 100 are clamped to 100, for example 130 becomes 100. Negative values
            // pass through unchanged, and the description is cleared.
            if (percent > 100)
                percent = 100;
            SetProgress(percent, "");
        }

        /// <summary>
        /// setting the progress.
        /// </summary>
        private void SetProgress(int percent, string description)
        {
            this.progressEventArgs.ProgressPercentage = percent;
            this.progressEventArgs.ProgressDescription = description;

            // The event is raised only when at least one handler is attached.
            if (Progress != null)
                Progress(this, progressEventArgs);
        }

        #endregion

        #region IImporter Members

        /// <summary>
        /// Gets the summary.
        /// </summary>
        /// <value>ResultSummary</value>
        public string ResultSummary
        {
            // No summary is produced, so callers always get an empty string.
            get { return string.Empty; }
        }

        /// <summary>
        /// Settings.
        /// </summary>
        public object Settings
        {
            get
            {
                return this.settings;
            }
            set
            {
                this.settings = value;
            }
        }
        #endregion
    }
}
