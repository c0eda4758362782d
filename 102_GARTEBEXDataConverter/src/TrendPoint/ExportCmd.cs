/*
 * Exports trend point data as a binary tool export with the ".gartebex" extension, available only
 * when one license feature is granted. ValidateData and Export each require a
 * TrendPointExportInputData and pass its point, additional point and point cloud collections to a
 * TrendPointDataExporter, which does the actual checking and writing. During Export the worker
 * reports progress through a callback that SetProgress turns into the Progress event. That event
 * always reuses the single shared ProgressEventArgs instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;

namespace GARTEBEX.Data.Converter.TrendPoint
{
    [Brimeto.Vce.Data.Interfaces.ExportAtttribute]
    [Guid("C01CED4D-3A4E-46D5-9932-67EE75D69CBA")]
    public class ExportCmd : IExporter, ILicense
    {
        private ProgressEventHandler m_Progress;
        /// <summary>
        /// One args object is overwritten and raised on every progress report, so handlers should
        /// read its values during the call rather than keep the reference.
        /// </summary>
        private ProgressEventArgs m_progressArgs = new ProgressEventArgs();

        // Properties
        public string DefaultFileExtension
        {
            get
            {
                return ".gartebex";
            }
        }

        public event ProgressEventHandler Progress
        {
            add
            {
                ProgressEventHandler original;
                // Lock-free subscription: read the current delegate, build the combined one, and
                // publish it only if no other thread replaced the field in the meantime; otherwise
                // CompareExchange returns the newer value and the loop retries with it.
                ProgressEventHandler current = this.m_Progress;
                do
                {
                    original = current;
                    ProgressEventHandler updated = (ProgressEventHandler)Delegate.Combine(original, value);
                    current = (ProgressEventHandler)Interlocked.CompareExchange<ProgressEventHandler>(ref this.m_Progress, updated, original);
                }
                while (current != original);
            }
            remove
            {
                ProgressEventHandler original;
                ProgressEventHandler current = this.m_Progress;
                // Same retry pattern as add, using Delegate.Remove; removing a handler that was
                // never added leaves the invocation list as it was.
                do
                {
                    original = current;
                    ProgressEventHandler updated = (ProgressEventHandler)Delegate.Remove(original, value);
                    current = (ProgressEventHandler)Interlocked.CompareExchange<ProgressEventHandler>(ref this.m_Progress, updated, original);
                }
                while (current != original);
            }
        }

        public IExporterSettings Settings
        {
            get
            {
                // Returns null and the setter discards its value, so this exporter has no
                // configurable settings.
                return null;
            }
            set
            {
            }
        }

        public string Description
        {
            get
            {
                return StrongTypeStringTable.TrendPointExporter_Description;
            }
        }

        // Methods
        public void Export(IProject project, IExportInputData inputData, string fileName)
        {
            // The "as" cast yields null both for a null argument and for any other
            // IExportInputData type, so either case ends in the ArgumentException below.
            TrendPointExportInputData data = inputData as TrendPointExportInputData;
            if (data == null)
            {
                throw new ArgumentException("inputData must be an instance of TrendPointExportInputData");
            }
            // The progress callback is assigned in the initializer, before Export runs, so the
            // worker's progress reports reach Progress subscribers.
            new TrendPointDataExporter((Project)project, fileName, data.PointEntities, data.AdditionalPointEntities, data.PointCloudEntities) { 
                Progress=new TrendPointDataExporter.SetProgress(this.SetProgress) }
                .Export();
        }

        //
        // Summary:
        //     Gets the grouping category of this exporter.
        public ExporterGroup Group
        {
            get
            {
                return ExporterGroup.Tool;
            }
        }

        //
        // Summary:
        //     Gets the kind of data this exporter handles.
        public FileType ExportType
        {
            get
            {
                return FileType.Binary;
            }
        }

        //
        // Summary:
        //     Validates the data for this exporter before export.
        //
        // Parameters:
        //   project:
        //     The project whose entities may be exported.
        //
        //   inputData:
        //     Details entities which should be exported.
        //
        //   errorList:
        //     If the input data is invalid, this holds the error keys and the messages
        //     which can be displayed to the user.
        //
        //   confirmMessage:
        //     Always empty for this exporter.
        //
        // Returns:
        //     The validity of the inputs.
        public ValidationResult ValidateData(IProject project, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
        {
            TrendPointExportInputData data = inputData as TrendPointExportInputData;
            if (data == null)
            {
                throw new ArgumentException("inputData must be an instance of TrendPointExportInputData");
            }
            // Error keys written here equal the SelectionErrorKey and
            // InvalidAdditionalPointEntitiesKey strings, so callers can look errors up through
            // those constants.
            errorList = new SortedList();
            // This overload takes no file name, since validation only inspects the entity
            // collections.
            TrendPointDataExporter exporter = new TrendPointDataExporter((Project)project, data.PointEntities, data.AdditionalPointEntities, data.PointCloudEntities);
            // The checks are ordered and each returns on failure, so at most one error is added,
            // and the additional-point check runs only after the selection passes.
            if (!exporter.ValidSelection())
            {
                string message = StrongTypeStringTable.TrendPoint_Export_Message_PleaseSelectValidEntities;
                errorList.Add("errorselection", message);
                confirmMessage = string.Empty;
                return ValidationResult.Invalid;
            }
            if (!exporter.ValidTargetAdditionalPoints())
            {
                string s = StrongTypeStringTable.TrendPoint_Export_Message_SamePointsAreSelected;
                errorList.Add("invalidAdditionalPointEntities", s);
                confirmMessage = string.Empty;
                return ValidationResult.Invalid;
            }
            // confirmMessage is set to empty on every return path because an out parameter must be
            // assigned before a normal return.
            confirmMessage = string.Empty;
            return ValidationResult.Valid;
        }

        // Properties
        public string ProblemDescription
        {
            get
            {
                return null;
            }
        }

        public Feature[] LicenseCodes
        {
            get
            {
                // Exactly one feature gates this exporter, and IsLicenseValid passes this array to
                // the license server.
                Feature[] features = new Feature[1];
                features[0] = Feature.GeodeticDATCONData;
                return features;
            }
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if Server.TheServer does not implement
        /// ILicenseServer.
        /// </summary>
        public bool IsLicenseValid() => ((ILicenseServer)Server.TheServer).CanUseFeature(this.LicenseCodes);

        // Methods
        private void SetProgress(string txt, int proc)
        {
            // Writes the worker's text and percentage into the shared args, then raises Progress
            // with this exporter as sender.
            this.m_progressArgs.ProgressDescription = txt;
            this.m_progressArgs.ProgressPercentage = proc;
            this.m_Progress(this, this.m_progressArgs);
        }

        // Nested Types
        public class TrendPointExportInputData
            : IExportInputData
        {
            // Fields
            public const string SelectionErrorKey = "errorselection";
            /// <summary>
            /// Same string as the literal key used in ValidateData for the additional-point error.
            /// </summary>
            public const string InvalidAdditionalPointEntitiesKey = "invalidAdditionalPointEntities";
            private string m_FileName;
            private readonly ICollectionOfEntities m_Selection;
            private readonly ICollectionOfEntities m_PointEntities;
            private readonly ICollectionOfEntities m_AdditionalPointEntities;
            private readonly ICollectionOfEntities m_PointCloudEntities;

            // Methods
            public TrendPointExportInputData(ICollectionOfEntities pointEntities, ICollectionOfEntities additionalPointEntities, ICollectionOfEntities pointCloudEntities)
            {
                // Stores the caller's collection references as they are, so later changes to those
                // collections are seen by ValidateData and Export.
                this.m_PointEntities=pointEntities;
                this.m_AdditionalPointEntities = additionalPointEntities;
                this.m_PointCloudEntities = pointCloudEntities;
            }

            // Properties
            public string FileName
            {
                get
                {
                    return this.m_FileName;
                }
                // Plain storage; Export takes its target path from its own fileName parameter.
                set
                {
                    this.m_FileName = value;
                }
            }

            public ICollectionOfEntities Selection
            {
                get
                {
                    return this.m_Selection;
                }
            }

            public ICollectionOfEntities PointEntities
            {
                get
                {
                    return this.m_PointEntities;
                }
            }

            public ICollectionOfEntities AdditionalPointEntities
            {
                get
                {
                    return this.m_AdditionalPointEntities;
                }
            }

            public ICollectionOfEntities PointCloudEntities
            {
                get
                {
                    return this.m_PointCloudEntities;
                }
            }
        }
    }
}
