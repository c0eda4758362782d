/*
 * Exposes a cracks export to DWG or DXF as a licensed exporter, with a nested settings object that
 * a property grid edits and that persists its defaults through OptionsManager. Callers run
 * ValidateData first, which passes only when the selection holds at least one entity implementing
 * I3rdPartyExportSupport. Export then builds a CracksDwgWriter, copies every setting onto it, and
 * hands over the selection and file name. The writer's progress callbacks become percentage
 * Progress events. The chosen version alone decides whether output is DWG or DXF, and it drives
 * both the default extension and the suggested file name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Data.DWG;
using Brimeto.Units;
using Brimeto.DiskIO;
using Brimeto.Vce.Interfaces.Archive;
using Brimeto.Vce.License;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Properties;
using System.Runtime.InteropServices;

namespace GARTEBEX.Data.Converter.CrackDWG
{
    /// <summary>
    /// The exporter owns one settings instance. Export, DefaultFileExtension and the version
    /// constructor all cast Settings to CracksDwgExportSettings, so any replacement assigned
    /// through Settings must be that type or those members throw InvalidCastException.
    /// </summary>
    [ExportAtttribute]
    [Guid("27577B62-C8EF-4EC2-B077-1535B8763C1B")]
    public class CracksDwgExporter : IExporter, ILicense
    {
        
        #region settings
        /// <summary>
        /// Holds the options the property grid shows, plus hidden values (file name, cutting plane,
        /// label font) that calling code fills in before Export reads them.
        /// </summary>
        public class CracksDwgExportSettings : PropertyGridObject, IExporterSettings
        {
            /// <summary>
            /// Neither this nor _labelFont is loaded or saved as a default; each stays null or
            /// default until something sets the matching property.
            /// </summary>
            Brimeto.Vce.Geometry.Matrix4D _cuttingPlaneUCS;
            Brimeto.Sdk.UserInterfaces.IFont _labelFont;

            /// <summary>
            /// Versions ordered before DxfStart produce DWG, and the rest produce DXF (see
            /// IsExportTypeDwg).
            /// </summary>
            private CracksDwgWriter.CrackDwgVersions _dwgVersion = CracksDwgWriter.CrackDwgVersions.Newest;
            private Brimeto.Vce.Interfaces.Units.LinearType _exportUnit = Brimeto.Vce.Interfaces.Units.LinearType.Millimetres;
            private NotationType _exportedNotation = NotationType.Absolute;
            private DamageNotationType _exportedDamageNotation = DamageNotationType.Absolute;
            private bool _stitchImages = false;
            /// <summary>
            /// Stays null until SetDefaultValues derives it from the project path.
            /// </summary>
            private string _fileName;

            public CracksDwgExportSettings()
                : base()
            {
                // Runs after the base constructor, so the grid entry keyed by DwgGroupVersion, if
                // there is one, gets Newest as its default value.
                if (this[Resources.DwgGroupVersion] != null)
                    this[Resources.DwgGroupVersion].DefaultValue = _dwgVersion;
                // This leaves a fresh settings object on Newest until SetDefaultValues or the
                // Version setter changes it.
                _dwgVersion = CracksDwgWriter.CrackDwgVersions.Newest;
            }


            /// <summary>
            /// Hidden from the grid, so it is set by SetDefaultValues or by calling code rather
            /// than by the user.
            /// </summary>
            [Browsable(false)]
            public string FileName
            {
                get
                {
                    return _fileName;
                }
                set
                {
                    _fileName = value;
                }
            }

            /// <summary>
            /// Changing this also switches DefaultFileExtension and what IsExportTypeDwg reports,
            /// but it does not rename a FileName that is already set.
            /// </summary>
            public CracksDwgWriter.CrackDwgVersions Version
            {
                set { _dwgVersion = value; }
                get { return _dwgVersion; }
            }

            /// <summary>
            /// The converter lists the LinearType values as a drop-down in the grid.
            /// </summary>
            [TypeConverterAttribute(typeof(CracksLinearTypeConverter))]
            public Brimeto.Vce.Interfaces.Units.LinearType ExportUnit
            {
                set { _exportUnit = value; }
                get { return _exportUnit; }
            }

            [TypeConverterAttribute(typeof(DamagesNotationTypeConverter))]
            public DamageNotationType ExportedDamageNotation
            {
                set { _exportedDamageNotation = value; }
                get { return _exportedDamageNotation; }
            }

            [TypeConverterAttribute(typeof(CracksNotationTypeConverter))]
            public NotationType ExportedNotation
            {
                set { _exportedNotation = value; }
                get { return _exportedNotation; }
            }

            /// <summary>
            /// Matches the field initializer, so the grid treats false as the unchanged value.
            /// </summary>
            [DefaultValueAttribute(false)]

            public bool StitchImages
            {
                set { _stitchImages = value; }
                get { return _stitchImages; }
            }

            /// <summary>
            /// Copied as is onto CracksDwgWriter.CuttingPlaneUCS during Export.
            /// </summary>
            [Browsable(false)]
            public Brimeto.Vce.Geometry.Matrix4D CuttingPlaneUCS
            {
                get { return _cuttingPlaneUCS; }
                set { _cuttingPlaneUCS = value; }
            }

            [Browsable(false)]
            public Brimeto.Sdk.UserInterfaces.IFont LabelFont
            {
                get { return _labelFont; }
                set { _labelFont = value; }
            }


            // Config object
            public virtual void SetDefaultValues(IProject iProject)
            {
                // Each stored default falls back to the field initializer's value when no option
                // is saved. The version must be read first, because the extension chosen below
                // depends on it.
                _dwgVersion = (CracksDwgWriter.CrackDwgVersions)OptionsManager.GetObject(Resources.DefaultExportDwgVersion, CracksDwgWriter.CrackDwgVersions.Newest);
                _exportUnit = (Brimeto.Vce.Interfaces.Units.LinearType)OptionsManager.GetObject(Resources.DefaultDwgExportUnit, Brimeto.Vce.Interfaces.Units.LinearType.Millimetres);
                _exportedNotation = (NotationType)OptionsManager.GetObject(Resources.DefaultDwgExportNotation, NotationType.Absolute);
                _exportedDamageNotation = (DamageNotationType)OptionsManager.GetObject(Resources.DefaultDxfExportDamageNotation, DamageNotationType.Absolute);
                _stitchImages = (bool)OptionsManager.GetObject(Resources.DefaultDwgExportStitchImages, false);
                // Only the base name of the project path is kept, so the suggested file has no
                // folder. For example, a project at Site.prj with a DWG version yields Site.dwg,
                // and with a DXF version yields Site.dxf.
                string projectPath = Server.TheServer.AssociatedPathName(iProject);
                if (IsExportTypeDwg())
                {
                    FileName = Path.GetFileNameWithoutExtension(projectPath) + ".dwg";
                }
                else
                {
                    FileName = Path.GetFileNameWithoutExtension(projectPath) + ".dxf";
                }
            }
            
            // Save as default
            public virtual void SaveDefaultValues()
            {
                // Writes the same five keys that SetDefaultValues reads, so saved choices come
                // back next time; file name, cutting plane and label font are not stored.
                OptionsManager.SetValue(Resources.DefaultExportDwgVersion, _dwgVersion);
                // Save user defined export unit type.
                OptionsManager.SetValue(Resources.DefaultDwgExportUnit, _exportUnit);
                OptionsManager.SetValue(Resources.DefaultDwgExportNotation, _exportedNotation);
                OptionsManager.SetValue(Resources.DefaultDxfExportDamageNotation, _exportedDamageNotation);
                OptionsManager.SetValue(Resources.DefaultDwgExportStitchImages, _stitchImages);
            }

            /// <summary>
            /// Determine Settings export type
            /// </summary>
            /// <returns></returns>
            public bool IsExportTypeDwg()
            {
                // Depends on the enum's declared order: any value below DxfStart counts as DWG.
                return _dwgVersion < CracksDwgWriter.CrackDwgVersions.DxfStart;
            }

            #region Converter Classes
            /// <summary>
            /// Provide string data for Cracks Export Notation
            /// </summary>
            internal class CracksNotationTypeConverter : Brimeto.Properties.EnumConverter
            {
            
                public CracksNotationTypeConverter() : base(typeof(NotationType))
                { 
                }

                /// <summary>
                /// Returning true lets the property grid offer the enum's values as a fixed
                /// drop-down list; the two converters below do the same for their enums.
                /// </summary>
                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
            }
            internal class DamagesNotationTypeConverter : Brimeto.Properties.EnumConverter
            {

                public DamagesNotationTypeConverter() : base(typeof(DamageNotationType))
                {
                }

                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
            }

            /// <summary>
            /// Provide string data for Cracks Linear Type
            /// </summary>
            internal class CracksLinearTypeConverter : Brimeto.Properties.EnumConverter
            {

                public CracksLinearTypeConverter() : base(typeof(Brimeto.Vce.Interfaces.Units.LinearType))
                { 

                }

                public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
                {
                    return true;
                }
            }
            #endregion
        }
        #endregion

        /// <summary>
        /// Key under which ValidateData stores the selection message in errorList.
        /// </summary>
        public const string SelectionErrorKey = "selection";

        /// <summary>
        /// Written only through the lock-free add and remove accessors of Progress and read through
        /// a local copy in DwgExportEvent.
        /// </summary>
        private event ProgressEventHandler m_Progress = null;
        /// <summary>
        /// Created with Newest as its version; the version constructor then overwrites that.
        /// </summary>
        private IExporterSettings m_Settings = new CracksDwgExportSettings();
        /// <summary>
        /// One instance is reused for every progress event, so handlers see the same object with an
        /// updated ProgressPercentage.
        /// </summary>
        private ProgressEventArgs m_ProgressEventArgs = new ProgressEventArgs();

        public CracksDwgExporter() : base()
        {

        }

        #region Constructor
        /// <summary>
        /// Constructor for Hidden Datapack Export
        /// </summary>
        /// <param name="dwgVersions"></param>
        public CracksDwgExporter(CracksDwgWriter.CrackDwgVersions dwgVersions) : base()
        {
            ((CracksDwgExportSettings)m_Settings).Version = dwgVersions;
        }
        #endregion

        /// <summary>
        /// The default extension used when saving exported output
        /// </summary>
        public string DefaultFileExtension
        {
            get
            {
                // Reflects the current version on every read, so it follows later changes to
                // Settings.Version.
                if (((CracksDwgExportSettings)m_Settings).IsExportTypeDwg()) { return ".dwg"; }
                else { return ".dxf"; }
            }
        }

        /// <summary>
        /// Get the exporter settings that will be used when exporting
        /// </summary>
        public IExporterSettings Settings { get { return m_Settings; } set { m_Settings = value; } }

        /// <summary>
        /// The export description
        /// </summary>
        public string Description
        {
            get { return AssemblyContext.GetResourceString(Resources.CracksDwgDescription, true); }
        }

        /// <summary>
        /// The type of file being exported to e.g. FILE or DIRECTORY
        /// </summary>
        public Brimeto.Vce.Data.Interfaces.FileType ExportType
        {
            get { return Brimeto.Vce.Data.Interfaces.FileType.File; }
        }

        /// <summary>
        /// The GroupId of the exporter
        /// </summary>
        public Brimeto.Vce.Data.Interfaces.ExporterGroup Group
        {
            get { return ExporterGroup.CracksGroup; }
        }


        /// <summary>
        /// Run-time description of any problem that the *exporter* has with a specific job/project.
        /// If no problems are found simply return a null/empty string. This is different from the
        /// IsLicenseValid function which is only checking whether the user has a license.
        /// </summary>
        public string ProblemDescription
        {
            // Always null, meaning the exporter itself reports no problem; selection problems come
            // from ValidateData instead.
            get { return null; }
        }

        /// <summary>
        /// Return the license code for Cracks Extension (CR)
        /// </summary>
        public Feature[] LicenseCodes
        {
            // A new array is built on each read, and IsLicenseValid passes it to the server's
            // feature check.
            get { return new Feature[] { Feature.LicOfflineCracks }; }
        }


        /// <summary>
        /// Determines whether the exporter is licensed to run on the current configuration.
        /// </summary>
        /// <returns>True if the exporter can be used on the current configuration otherwise
        /// false.</returns>
        public bool IsLicenseValid()
        {
            return Server.TheServer.CanUseFeature(LicenseCodes);
        }

        /// <summary>
        /// Checks that the selection holds exportable entities, otherwise returns with an error message.
        /// </summary>
        /// <param name="aCollectionOfEntities"></param>
        /// <param name="confirmMessage"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private ValidationResult ValidateSelectionList(Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities aCollectionOfEntities, out string message, out string confirmMessage)
        {
            
            // An empty selection fails at once with the no-entities message.
            if (aCollectionOfEntities.Count == 0)
            {
                message = AssemblyContext.GetResourceString(Resources.NoEntitesSelected, true);
                confirmMessage = string.Empty;
                return ValidationResult.Failed;
            }

            // One entity implementing I3rdPartyExportSupport is enough to pass, even if the other
            // entities do not implement it.
            foreach (ISnapIn o in aCollectionOfEntities)
            {
                if (o is Brimeto.Vce.Interfaces.Export.I3rdPartyExportSupport)
                {
                    message = string.Empty;
                    confirmMessage = string.Empty;
                    return ValidationResult.Success;
                }
            }

            // Reached only when the selection is non-empty and none of its entities implements
            // I3rdPartyExportSupport.
            message = AssemblyContext.GetResourceString(Resources.NoAbleDataSelected, true);
            confirmMessage = string.Empty;

            return ValidationResult.Failed;
        }

        /// <summary>
        /// Export a Crack to file
        /// </summary>
        public void Export(IProject iProject, IExportInputData inputData, string FileName)
        {
            try
            {
                // An existing file at the target path is removed before writing; an IOException
                // from this delete is wrapped like write failures below.
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }

                // The project must be the concrete Project type, or the cast throws.
                CracksDwgWriter writer = new CracksDwgWriter((Project)iProject);
                writer.SetVersion(((CracksDwgExportSettings)Settings).Version);
                // Subscribing here routes the writer's per-image callbacks into Progress events
                // for this export.
                writer.DwgExportEvent += new ShowProgressDelegate(DwgExportEvent);
                writer.ExportUnit = ((CracksDwgExportSettings)Settings).ExportUnit;
                writer.ExportedNotation = ((CracksDwgExportSettings)Settings).ExportedNotation;
                writer.ExportedDamageNotation = ((CracksDwgExportSettings)Settings).ExportedDamageNotation;
                writer.StitchImages = ((CracksDwgExportSettings)Settings).StitchImages;
                writer.CuttingPlaneUCS = ((CracksDwgExportSettings)Settings).CuttingPlaneUCS;
                writer.LabelFont = ((CracksDwgExportSettings)Settings).LabelFont;
                // All settings must be copied before this call, because the writer reads them
                // during Export.
                writer.Export(inputData.Selection, FileName);
            }
            catch (IOException e)
            {
                // Only IOException is wrapped, with the target file name formatted into the
                // message; other exceptions pass through unchanged.
                throw new ExporterFailureException(string.Format(AssemblyContext.GetResourceString(Resources.ExportException, true), FileName), e);
            }
        }


        #region IExporter
        /// <summary>
        /// Raised to report export progress
        /// </summary>
        public event ProgressEventHandler Progress
        {
            // Lock-free subscribe: it builds the combined delegate from a snapshot and installs it
            // only if m_Progress still equals that snapshot, retrying with the current value if
            // another thread changed it first.
            add
            {
                ProgressEventHandler oldEvent1, oldEvent2;
                oldEvent1 = m_Progress;

                do
                {
                    oldEvent2 = oldEvent1;
                    oldEvent1 = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref m_Progress, oldEvent2 + value, oldEvent2);
                }
                while (oldEvent1 != oldEvent2);

            }
            remove
            {
                ProgressEventHandler oldEvent1, oldEvent2;
                oldEvent1 = m_Progress;

                do
                {
                    oldEvent2 = oldEvent1;
                    // Same retry loop as add, so a concurrent subscribe is not lost while this
                    // handler is removed.
                    oldEvent1 = System.Threading.Interlocked.CompareExchange<ProgressEventHandler>(ref m_Progress, oldEvent2 - value, oldEvent2);
                }
                while (oldEvent1 != oldEvent2);
            }
        }

        /// <summary>
        /// Progress Update  
        /// </summary>
        /// <param name="Filename"></param>
        /// <param name="TotalImages"></param>
        /// <param name="CurrentImage"></param>
        void DwgExportEvent(string Filename, int TotalImages, int CurrentImage)
        {
            // Skips the event when there are no images, which also avoids dividing by zero below.
            if (TotalImages == 0) { return; }
            // For example, image 1 of 3 gives 33.33, which rounds to 33. Math.Round rounds halves
            // to even, so image 1 of 8 (12.5) reports 12.
            m_ProgressEventArgs.ProgressPercentage = (int)System.Math.Round(((double)CurrentImage / (double)TotalImages) * 100);
            // The local copy keeps a concurrent unsubscribe from making the delegate null between
            // the check and the call.
            ProgressEventHandler progress = m_Progress;
            if (progress != null) progress(this, m_ProgressEventArgs);
        }

        /// <summary>
        /// Validates and determines whether the data selected for export is valid.
        /// </summary>
        /// <param name="errorList">When validation fails this may include an error message.</param>
        /// <returns>
        /// validationFailed if not valid
        /// validationOK if valid.
        /// </returns>
        public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out System.Collections.IDictionary errorList, out string confirmMessage)
        {
            string message;
            // The private validator always assigns both messages, so message is never null here.
            ValidationResult result = this.ValidateSelectionList(inputData.Selection, out message, out confirmMessage);

            // A new list is returned on every call, empty unless the selection check produced a
            // message.
            errorList = new SortedList();
            // The success path returns an empty message, so errors are added only on failure.
            if (message != string.Empty)
                errorList.Add(SelectionErrorKey, message);

            return result;
        }
        #endregion
    }
}
