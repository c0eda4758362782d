namespace Brimeto.Vce.UI.ScanningCommands {
    using System.Linq;
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Core.TemporaryGraphics;
    using Brimeto.Vce.Data.GeoRefImage;
    using Brimeto.Vce.Data.Scanning;
    using Brimeto.Vce.Data.SDE;
    using Brimeto.Vce.Data.SDE.Geometry;
    using Brimeto.Vce.Data.SDE.Style;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.ExternalObject;
    using Brimeto.Vce.Interfaces.Geometry;
    using Brimeto.Vce.Interfaces.PointCloud;
    using Brimeto.Vce.Interfaces.PointCloudIntegration;
    using Brimeto.Vce.Interfaces.ProgressBar;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.Interfaces.State;
    using Brimeto.Vce.Interfaces.Styles;
    using Brimeto.Vce.Memento;
    using Brimeto.Vce.Scanning.FeatureExtraction;
    using Brimeto.Vce.Scanning.Mesh;
    using Brimeto.Vce.UI;
    using Brimeto.Vce.UI.BaseCommands;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Interfaces;
    using Brimeto.Vce.UI.Symbology;
    using Brimeto.Vce.UI.UIManager;
    using Brimeto.Vce.ViewModel;
    using Brimeto.Vce.Graphics;
    using Infragistics.Win.UltraWinToolbars;
    using Brimeto.Sdk.Scanning.Meshing;
    using Brimeto.Sdk.Scanning.Unstructured;
    using Brimeto.Sdk.UI;
    using Brimeto.VideoMetrology.Data;
    using Brimeto.VideoMetrology.Memento;
    using Brimeto.Vce.Data.SDE.FeatureClasses;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.GE.CoordinateSystem;
    using Brimeto.Vce.Interfaces.GE.Terrain;
    using Brimeto.Vce.Interfaces.GE.TransientGraphics;
    using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
    using Brimeto.Vce.Scanning.RawData;
    using WorldViewTransientGraphics = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics;

    [Command]
    [Guid("75AFE38D-CB0E-4779-AB07-E1F1B80DD3DF")]
    public partial class CreateHighestLowestPointFromScanCmd : Brimeto.Vce.UI.BaseCommands.ScanningCommand, Brimeto.Vce.License.ILicense, Brimeto.Sdk.UI.ICommandIconExtension {
        //Point to hold the position of the Highest point of the cloud
        private System.Windows.Media.Media3D.Point3D highestPT = new System.Windows.Media.Media3D.Point3D();
        //Point to hold the position of the Lowest point of the cloud
        private System.Windows.Media.Media3D.Point3D lowestPT = new System.Windows.Media.Media3D.Point3D();
        //Boolean to store if the Highest Point has been computed
        private bool isHighestDefined = false;
        //Boolean to store if the Lowest Point has been computed
        private bool isLowestDefined = false;
        //Serial number for the Highest Position
        private uint highestSerialNumber;
        //Serial number for the Lowest Position
        private uint lowestSerialNumber;
        private CreateHighestLowestPointFromScanUI commandUI;

        /// <summary>
        /// Getter and setter of the Highest Point
        /// </summary>
        public System.Windows.Media.Media3D.Point3D HighestPt {
            get { return highestPT; }
            set {
                this.highestPT = value;
                this.isHighestDefined = true;
            }
        }
        /// <summary>
        /// Getter and setter of the Lowest Point
        /// </summary>
        public System.Windows.Media.Media3D.Point3D LowestPt {
            get { return this.lowestPT; }
            set {
                this.lowestPT = value;
                this.isLowestDefined = true;
            }
        }
        /// <summary>
        /// Getter and setter of the Highest Serial Number
        /// </summary>
        public uint HighestSerialNumber {
            get { return highestSerialNumber; }
            set { this.highestSerialNumber = value; }
        }
        /// <summary>
        /// Getter and setter of the Lowest Serial number
        /// </summary>
        public uint LowestSerialNumber {
            get { return lowestSerialNumber; }
            set { this.lowestSerialNumber = value; }
        }
        public bool IsHighestDefined {
            get { return this.isHighestDefined; }
            private set { }
        }
        public bool IsLowestDefined {
            get { return this.isLowestDefined; }
            private set { }
        }

        public void Reset() {
            this.highestPT = new System.Windows.Media.Media3D.Point3D();
            this.lowestPT = new System.Windows.Media.Media3D.Point3D();
            this.isHighestDefined = false;
            this.isLowestDefined = false;
        }

        /// <summary>
        /// iCommand key
        /// </summary>
        public override string Key {
            get { return "{EAF03E9F-B6B9-4E21-8C49-43929E24FDB8}"; }
        }

        /// <summary>
        /// Command name
        /// </summary>
        public override string CommandName {
            get { return StrongTypedStringTable.CreateHighestLowestPointFromScan_CommandName; }
        }

        /// <summary>
        /// Command Caption
        /// </summary>
        public override string Caption {
            get { return StrongTypedStringTable.CreateHighestLowestPointFromScan_Caption; }
        }

        // ---------------------------------------------------------------- 
        // This member retrieves the category that this command belongs to.
        // ----------------------------------------------------------------
        public override string Category {
            get { return Brimeto.Sdk.UI.ToolCategoryStrings.Point; }
        }
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall {
            get {
                return base.GetCommandImage(null, bFlag: false);
            }
        }

        // ----------------------------------------------
        // This member retrieves the top level UI control.
        // ----------------------------------------------
        public override System.Windows.Forms.ContainerControl CommandUI {
            get { return this.commandUI; }
        }

        /// <summary>
        /// Help topic
        /// </summary>
        public override string HelpTopic {
            get { return "Brimeto Business Center:Aligning Scans"; }
        }
        /// <summary>
        /// Constructor 
        /// </summary>
        public CreateHighestLowestPointFromScanCmd() {
            this.IsExclusive = true;
        }

        /// <summary>
        /// Enable and set tool state
        /// </summary>
        /// <param name="tool">Command tool</param>
        /// <param name="currentProject">Current project</param>
        public override void UpdateTool(ToolBase tool, UIProject currentProject) {
            // Only enable this running project is !NULL
            tool.SharedProps.Enabled = (currentProject != null);
        }

        /// <summary>
        /// Computing the Highest and Lowest points from a Cloud selected in project
        /// </summary>
        /// <param name="aSelectedEntities">Entities that should be in the cloud </param>
        /// <param name="aSelectionType">Type of fit to be applied</param>
        public void ComputeHighestLowestPoints(ref Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities aSelectedEntities, Brimeto.Vce.Scanning.FeatureExtraction.eHighestLowestType aSelectionType) {
            Brimeto.Vce.Core.Components.Project currentProj = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            List<System.Guid> clouds_ids = new List<System.Guid>();
            List<(System.Windows.Media.Media3D.Point3D, uint)> computedOutputs = new List<(System.Windows.Media.Media3D.Point3D, uint)>();
            try {
                currentProj.TransactionManager.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.BasedOnMethodCalls, Caption);
                CYRAREX_ProgressBar.Cancelled = false;
                CYRAREX_ProgressBar.Title = StrongTypedStringTable.CreateHighestLowestPointFromScanUI_ProgressBar_message;
                CYRAREX_ProgressBar.SetProgress(0);
                if (aSelectedEntities.Count > 0) {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    clouds_ids = new List<Guid>();
                    //-------------------------------
                    //Getting all the PointCloudIDs
                    //-------------------------------
                    foreach (IPointCloudRegion pcr in aSelectedEntities.OfType<IPointCloudRegion>()) {
                        clouds_ids.Add(pcr.Integration.GetSelectedCloudId());
                    }
                    if (clouds_ids.Count() > 0) {
                        //--------------------------------
                        //Adding a view cloud in oc3 database
                        //--------------------------------
                        IPointCloudDatabase viewCloudDB = ScanningWorkflows.Provide(currentProj);

                        //----------------------------------------------------
                        //Extracting the Point Cloud List to query from the GD
                        //---------------------------------------------------
                        Guid view_cloud_id = viewCloudDB.Integration.AddCloud(clouds_ids);

                        //Query and extract Computed Outputs in form of a List of tuple {position, serial number} from the filtered clouds
                        ExtractFeatureFromRegion extrctPT = new ExtractFeatureFromRegion();

                        if (extrctPT.FindHighestAndLowestPointFromCloud(currentProj, view_cloud_id, aSelectionType, ref computedOutputs)) {
                            if (computedOutputs.Count == 1) {
                                if (aSelectionType == eHighestLowestType.HighestPoint) {
                                    this.HighestPt = computedOutputs[0].Item1;
                                    this.HighestSerialNumber = computedOutputs[0].Item2;
                                    //Refresh transiet graphics
                                    this.RefreshTransientGraphics(currentProj);
                                } else {
                                    this.LowestPt = computedOutputs[0].Item1;
                                    this.LowestSerialNumber = computedOutputs[0].Item2;
                                    //Refresh transiet graphics
                                    this.RefreshTransientGraphics(currentProj);
                                }
                            } else if (computedOutputs.Count == 2) {
                                this.LowestPt = computedOutputs[0].Item1;
                                this.LowestSerialNumber = computedOutputs[0].Item2;
                                this.HighestPt = computedOutputs[1].Item1;
                                this.HighestSerialNumber = computedOutputs[1].Item2;
                                this.RefreshTransientGraphics(currentProj);
                            } else {
                                _ = Brimeto.Vce.UI.Controls.VceMessageBox.Show(StrongTypedStringTable.CreateHighestLowestPointFromScanUI_Error_ComputationFailed, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_Error_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        } else {
                            _ = Brimeto.Vce.UI.Controls.VceMessageBox.Show(StrongTypedStringTable.CreateHighestLowestPointFromScanUI_Error_ComputationFailed, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_Error_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        //--------------------------
                        //Removing View Cloud from Database
                        //--------------------------
                        viewCloudDB.Integration.RemoveCloud(view_cloud_id);
                    }
                    //----------------
                    //Reset the Cursor
                    //---------------
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                }
            } finally {
                CYRAREX_ProgressBar.Title = string.Empty;
                CYRAREX_ProgressBar.Description = string.Empty;
                CYRAREX_ProgressBar.Cancelled = false;
            }
        }

        //Function to refresh the transient graphics in the scene
        private void RefreshTransientGraphics(Project currentProj) {
            WorldViewTransientGraphics.Instance(currentProj).EnsureAddedAndInvalidate(TransientRefresh, true);

        }
        /// <summary>
        /// Function to draw markers at the highest and lowest points
        /// </summary>
        public void TransientRefresh(Brimeto.Vce.Graphics.IBagControl bag, Brimeto.Vce.Interfaces.SnapIn.IRenderingFilter filter, Brimeto.Vce.Graphics.IBlockRenderingContext context) {
            System.Drawing.Color foregroundMarkerColor = System.Drawing.Color.White;
            System.Drawing.Color BackgroundMarkerColor = System.Drawing.Color.White;

            if (this.IsHighestDefined) {
                bag.IndependentMarker(HighestPt.X, HighestPt.Y, HighestPt.Z, GraphicMarkerTypes.SolidSquareMarker
                                               , foregroundMarkerColor, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_HighestPoint, BackgroundMarkerColor, 0.5, Brimeto.Vce.Graphics.TextJustification.Center, 1);
            }
            if (this.IsLowestDefined) {
                bag.IndependentMarker(LowestPt.X, LowestPt.Y, LowestPt.Z, GraphicMarkerTypes.SolidSquareMarker
                                               , foregroundMarkerColor, StrongTypedStringTable.CreateHighestLowestPointFromScanUI_LowestPoint, BackgroundMarkerColor, 0.5, Brimeto.Vce.Graphics.TextJustification.Center, 1);
            }
        }
        /// <summary>
        /// Execute method showing the command UI
        /// </summary>
        /// <param name="parameters"></param>
        public override void Execute(params object[] parameters) {
            if (this.commandUI == null) {
                this.commandUI = new CreateHighestLowestPointFromScanUI(this);
            }
            base.ShowCommand();
        }

        /// <summary>
        /// License
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes {
            get { return new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.ZFieldWorkflows }; }
        }
    }
}
