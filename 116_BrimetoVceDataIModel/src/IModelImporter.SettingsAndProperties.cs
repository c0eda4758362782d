/*
 * Declares the option enums and the ImportSettings object for the iModel importer, along with the
 * members it exposes through the importer interfaces. ImportSettings loads three choices from
 * OptionsManager when it is constructed: the data to import, how basic alignments come in, and the
 * corridor surface source. Each of their property setters writes the new value back under the same
 * key, so a choice made once becomes the starting value for later ImportSettings instances. The
 * remaining flags are fixed in the constructor and are only read through methods. The importer
 * holds one ImportSettings, created along with the importer and replaceable through Settings, and
 * passes Progress subscriptions on to ProgressHandler.
 */
using System;
using System.ComponentModel;
using System.Runtime.Versioning;
using Bentley.DesignSync;
using Bentley.Geometry;
using Brimeto.Coordinates;
using Brimeto.Sdk;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Corridor.Solid;
using Brimeto.Vce.Construction;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.SDK.Utility;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Modification;
using Brimeto.Vce.Alignment.Design;
using Brimeto.Vce.Interfaces.SnapIn;
using ProgressEventArgs = Brimeto.Vce.Data.Interfaces.ProgressEventArgs;
using ProgressEventHandler = Brimeto.Vce.Data.Interfaces.ProgressEventHandler;

namespace Brimeto.Vce.Data.IModel
{
    public partial class IModelImporter : IImporter
    {
        /// <summary>
        /// Chooses whether corridor surfaces are built from line strings or from a surface mesh;
        /// the constructor falls back to LineStrings.
        /// </summary>
        public enum CorridorSurfaceSource
        {
            LineStrings = 0,
            SurfaceMesh = 1
        }

        /// <summary>
        /// OnlyDesign is an alias with the same value, 2, as SolidMeshesOnly, so the two compare
        /// equal and are interchangeable wherever the value is stored or tested.
        /// </summary>
        public enum DataImportAction
        {
            AllObjects = 0,
            CivilObjectsOnly = 1,
            SolidMeshesOnly = 2,
            OnlyDesign = SolidMeshesOnly
        }

        /// <summary>
        /// The constructor falls back to Linework, not Alignments, for this choice.
        /// </summary>
        public enum BasicAlignmentImportAction
        {
            Alignments = 0,
            Linework = 1,
        }

        /// <summary>
        /// Only three distinct values exist, and every name on the last line is an alias for one of
        /// them: Yes and AlwaysSolid equal Surface (0), AlwaysSolidAsShell and IfcShell equal Shell
        /// (1), and No, NoSolidAlwaysLine and Faces equal Polylines (2).
        /// </summary>
        private enum ImportMode
        {
            Surface = 0,
            Shell = 1,
            Polylines = 2,
            Yes = Surface, No = Polylines, AlwaysSolid = Surface, AlwaysSolidAsShell = Shell, NoSolidAlwaysLine = Polylines, IfcShell = Shell, Faces = Polylines
        }

        public class ImportSettings : Brimeto.Properties.PropertyGridObject
        {
            #region Member variables

            private DataImportAction dataImportAction;
            private BasicAlignmentImportAction basicAlignmentAction;
            private CorridorSurfaceSource corridorSurfaceSource;
            private bool includeCorridorMeshes;
            private bool fallbackMeshAsSingleSurface;
            private bool replaceRedundantAlignment;
            private bool bottomSurfaceExcludesTopLines;
            private bool skipNativeTopBottomMeshes;
            private bool skipTopBottomLinework;
            private bool earMethodForFaces;
            private bool enableDebuggingLayers;
            private bool solidMeshesAsShell;
            private bool useCentroidTriangulation;

            #endregion

            #region Constructor

            /// <summary>
            /// Each persisted choice is read with the listed enum value passed as the fallback, and
            /// the returned object is cast straight to its enum type.
            /// </summary>
            public ImportSettings()
            {
                dataImportAction = (DataImportAction)Brimeto.DiskIO.OptionsManager.GetObject("IMODEL_DATA_IMPORT_TYPE", DataImportAction.AllObjects);
                basicAlignmentAction = (BasicAlignmentImportAction)Brimeto.DiskIO.OptionsManager.GetObject("IMODELDENGINEERINGIMPORTTYPE", BasicAlignmentImportAction.Linework);
                corridorSurfaceSource = (CorridorSurfaceSource)Brimeto.DiskIO.OptionsManager.GetObject("IMODEL_CORRIDOR_SURFACE_SOURCE", CorridorSurfaceSource.LineStrings);
                // These flags are neither read from nor written to OptionsManager and have no
                // setters in this class, so every new ImportSettings starts with exactly these
                // literal values.
                includeCorridorMeshes = false;
                fallbackMeshAsSingleSurface = true;
                replaceRedundantAlignment = true;
                bottomSurfaceExcludesTopLines = false;
                skipNativeTopBottomMeshes = false;
                skipTopBottomLinework = false;
                earMethodForFaces = true;
                enableDebuggingLayers = false;
                solidMeshesAsShell = true;
                useCentroidTriangulation = true;
            }

            #endregion

            #region Properties

            /// <summary>
            /// The setter stores the value and persists it at once under IMODEL_DATA_IMPORT_TYPE,
            /// the key the constructor reads, so the two key strings must stay identical.
            /// </summary>
            [TypeConverter(typeof(Brimeto.Properties.EnumConverter))]
            public DataImportAction DataToImport
            {
                get { return dataImportAction; }
                set
                {
                    dataImportAction = value;
                    Brimeto.DiskIO.OptionsManager.SetValue("IMODEL_DATA_IMPORT_TYPE", dataImportAction);
                }
            }

            /// <summary>
            /// Same persist-on-set pattern; the key string must match the constructor's
            /// IMODELDENGINEERINGIMPORTTYPE character for character, or the saved value is never
            /// read back.
            /// </summary>
            [TypeConverter(typeof(Brimeto.Properties.EnumConverter))]
            public BasicAlignmentImportAction BasicAlignmentAsType
            {
                get { return basicAlignmentAction; }
                set
                {
                    basicAlignmentAction = value;
                    Brimeto.DiskIO.OptionsManager.SetValue("IMODELDENGINEERINGIMPORTTYPE", basicAlignmentAction);
                }
            }

            /// <summary>
            /// Persists under IMODEL_CORRIDOR_SURFACE_SOURCE, matching the key read in the
            /// constructor.
            /// </summary>
            [TypeConverter(typeof(Brimeto.Properties.EnumConverter))]
            public CorridorSurfaceSource CorridorSurfaceSourceType
            {
                get { return corridorSurfaceSource; }
                set
                {
                    corridorSurfaceSource = value;
                    Brimeto.DiskIO.OptionsManager.SetValue("IMODEL_CORRIDOR_SURFACE_SOURCE", corridorSurfaceSource);
                }
            }

            /// <summary>
            /// The flag accessors are methods rather than properties, and each returns the value
            /// set in the constructor, here false.
            /// </summary>
            public bool IncludeCorridorMeshesFlag()
            {
                return includeCorridorMeshes;
            }

            public bool FallbackMeshAsSingleSurfaceFlag()
            {
                return fallbackMeshAsSingleSurface;
            }

            public bool ReplaceRedundantAlignmentFlag()
            {
                return replaceRedundantAlignment;
            }

            public bool BottomSurfaceExcludesTopLinesFlag()
            {
                return bottomSurfaceExcludesTopLines;
            }

            public bool SkipNativeTopBottomMeshesFlag()
            {
                return skipNativeTopBottomMeshes;
            }

            public bool SkipTopBottomLineworkFlag()
            {
                return skipTopBottomLinework;
            }

            public bool EarMethodForFacesFlag()
            {
                return earMethodForFaces;
            }

            /// <summary>
            /// Unlike its siblings this accessor has no Flag suffix, but it likewise returns a
            /// constructor value, false.
            /// </summary>
            public bool EnableDebuggingLayers()
            {
                return enableDebuggingLayers;
            }

            public bool SolidMeshesAsShellFlag()
            {
                return solidMeshesAsShell;
            }

            public bool UseCentroidTriangulationFlag()
            {
                return useCentroidTriangulation;
            }

            #endregion
        }

        #region Importers events

        /// <summary>
        /// Adding and removing handlers go straight to the ProgressHandler delegate, so subscribers
        /// to Progress are exactly the delegates held there.
        /// </summary>
        public event ProgressEventHandler Progress
        {
            add { ProgressHandler += value; }
            remove { ProgressHandler -= value; }
        }

        #endregion

        #region IImporterInformation interface implementation

        /// <summary>
        /// Gets the import type description found when CanImport was invoked.
        /// </summary>
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get
            {
                // Returns ResourceText, so the description reflects whatever that member holds at
                // the time of the call.
                return ResourceText;
            }
        }

        /// <summary>
        /// Gets the rank of the importer.  The FileChooser will use the rank to
        /// differenciate between importers.
        /// </summary>
        public uint Rank
        {
            // A constant 130 for every instance and call, which the FileChooser compares against
            // other importers' ranks.
            get { return 130; }
        }

        /// <summary>
        /// Gets the results summary for the most recent import operation.
        /// </summary>
        public string ResultSummary
        {
            get
            {
                // Always null, so callers receive no summary text after an import.
                return null;
            }
        }

        #endregion

        #region IImporter interface implementation

        public object Settings
        {
            get { return importSettings; }
            // The explicit cast means a value of any other type throws InvalidCastException, while
            // null passes the cast and leaves importSettings null.
            set { importSettings = (ImportSettings)value; }
        }

        #endregion

        #region data members
        /// <summary>
        /// progress event args
        /// </summary>
        ProgressEventArgs ProgressArgs = new ProgressEventArgs();
        /// <summary>
        /// Import settings.
        /// </summary>
        ImportSettings importSettings = new ImportSettings();
        #endregion

    }
}
