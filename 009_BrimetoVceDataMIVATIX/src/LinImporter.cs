/*
 * Imports files with the .lin extension into a project as a raw data block. Import adds a
 * RawDataBlock to the project's raw data container, records the file name and hands parsing to a
 * LinReader, passing itself so the reader can report progress through OnSetProgress. When reading
 * finishes, the reader's warning and error messages are copied into the import information.
 * Progress goes to the Progress event through one reused ProgressEventArgs instance, and the
 * constructor subscribes a no-op handler to that event.
 */
namespace Brimeto.Vce.Data.MIVATIX
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
    using Brimeto.Vce.Data;
    using Brimeto.Vce.Data.Interfaces;
    using Brimeto.Vce.Data.RawData;
    using Brimeto.Vce.Interfaces.Client;

    [Guid("ACEF17F3-D32D-441F-AA5A-DA502EB38309"), Import]
    public class LinImporter : IImporter
    {
        // Fields
        private ProgressEventHandler _Progress;
        private object settings;
        /// <summary>
        /// Shared by every ReportProgress call and overwritten each time, so a handler that keeps
        /// this reference sees later values.
        /// </summary>
        private ProgressEventArgs progressEventArgs = new ProgressEventArgs();

        // Events
        public event ProgressEventHandler Progress
        {
            add
            {
                // Lock-free subscribe: combine with the last value read, publish only if the field
                // still holds it, and otherwise retry with the value another thread wrote.
                ProgressEventHandler progress = this._Progress;
                while (true)
                {
                    ProgressEventHandler original = progress;
                    ProgressEventHandler handler3 = (ProgressEventHandler) Delegate.Combine(original, value);
                    progress = Interlocked.CompareExchange<ProgressEventHandler>(ref this._Progress, handler3, original);
                    if (ReferenceEquals(progress, original))
                    {
                        return;
                    }
                }
            }
            remove
            {
                // Same compare-and-retry loop as add, using Delegate.Remove.
                ProgressEventHandler progress = this._Progress;
                while (true)
                {
                    ProgressEventHandler source = progress;
                    ProgressEventHandler handler3 = (ProgressEventHandler) Delegate.Remove(source, value);
                    progress = Interlocked.CompareExchange<ProgressEventHandler>(ref this._Progress, handler3, source);
                    if (ReferenceEquals(progress, source))
                    {
                        return;
                    }
                }
            }
        }

        // Methods
        public bool CanImport(string FileName, IProject iProject)
        {
            // Only the extension is checked, case-insensitively: "Survey.LIN" gives ".lin" and
            // matches, while a name with no extension gives an empty string and is rejected.
            return Path.GetExtension(FileName).ToLower() == ".lin";
        }

        public LinImporter()
        {
            // Gives the event a subscriber from construction on, which the direct, unchecked
            // invocation in Import relies on.
            this.Progress += new ProgressEventHandler(LinImporter.IgnoreProgress);
        }

        public string Description =>
            StrongTypedStringTable.LinFileDescription;

        private static void IgnoreProgress(object sender, ProgressEventArgs e)
        {
        }

        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            this.ReportProgress(0, fileName);
            RawDataBlock rdBlock = (RawDataBlock) RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
            // The project is not recomputed after this import.
            needRecomputeProject = false;
            rdBlock.FileProperties.FullName = fileName;
            importInformation.AddFile(fileName);
            LinReader reader = new LinReader(fileName, this);
            // The reader receives this importer both in its constructor and here, so it can call
            // OnSetProgress while parsing.
            reader.ImportData(iProject, rdBlock, this, importInformation);
            // Raises the event with a new, default-valued args object rather than the shared
            // instance.
            this._Progress(this, new ProgressEventArgs());
            string[] warningMessages = reader.WarningMessages;
            for (int i = 0; i < warningMessages.Length; i++)
            {
                string messageText = warningMessages[i];
                importInformation.AddMessage(LogReportMessageType.Warning, messageText, 0);
            }
            // The same array variable is reused for the error messages.
            warningMessages = reader.ErrorMessages;
            for (int i = 0; i < warningMessages.Length; i++)
            {
                string messageText = warningMessages[i];
                importInformation.AddMessage(LogReportMessageType.Error, messageText, 0);
            }
            this.ReportProgress(100, fileName);
            return rdBlock;
        }

        public string ImportTypeDescriptionFoundDuringCanImport =>
            this.Description;

        public uint Rank =>
            0;

        public void OnSetProgress(int percent)
        {
            // Caps values above 100, so 130 is reported as 100; lower values pass through
            // unchanged.
            if (percent > 100)
            {
                percent = 100;
            }
            this.ReportProgress(percent, "");
        }

        private void ReportProgress(int percentage, string description)
        {
            this.progressEventArgs.ProgressPercentage = percentage;
            this.progressEventArgs.ProgressDescription = description;
            if (this._Progress != null)
            {
                this._Progress(this, this.progressEventArgs);
            }
        }

        public string ResultSummary =>
            string.Empty;

        /// <summary>
        /// Stored and returned as given; this class does not read it.
        /// </summary>
        public object Settings
        {
            get =>
                this.settings;
            set =>
                this.settings = value;
        }
    }
}
