namespace Brimeto.Vce.UI.ScanningCommands
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling.Runtime;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinExplorerBar;
    using Brimeto.Sdk.UI;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Coordinates;
    using Brimeto.Vce.Data.ComputationEngine2.Scanning;
    using Brimeto.Vce.Data.RawData;
    using Brimeto.Vce.Data.Results;
    using Brimeto.Vce.Data.Results.ComputationEngine;
    using Brimeto.Vce.Data.Scanning;
    using Brimeto.Vce.GraphicsEngine;
    using Brimeto.Vce.Geometry;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.PointCloud;
    using Brimeto.Vce.Interfaces.RawData;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.UIManager;

    /// <summary>
    /// This class provides user interface for the scan georeferencing command.
    /// </summary>
    public class ScanGeoreferencingCmdUI : Brimeto.Vce.UI.BaseCommands.ScanningCommandUI
    {
        #region Fields

        /// <summary>
        /// List of EntitySelection of the project.
        /// </summary>
        private List<EntitySelection> entitySelections = new List<EntitySelection>();
        
        /// <summary>
        /// List of of PointCloudStation in the project.
        /// </summary>
        private List<PointCloudStation> pointCloudStations = new List<PointCloudStation>();
        
        /// <summary>
        /// List of Station used in the project SerialNumber.
        /// </summary>
        private List<uint> stationSerialNumbers = new List<uint>();
        
        private GeoreferencingStationListBindingList stationInfos = new GeoreferencingStationListBindingList();

        private Timer conflictTimer;
        
        /// <summary>
        /// true while the auto-georeference checkbox is being set from the project data; false otherwise
        /// </summary>
        private bool updatingAutoGeoreferenceCheckbox;

        /// <summary>
        /// This class holds a reference to the ScanGeoreferencingCmd object
        /// </summary>
        private ScanGeoreferencingCmd commandContainer;
        
        /// <summary>
        /// This holds the reference to the currently selected georeferencing point pair
        /// </summary>
        private GeoreferencingPointPair lastChangedPointPair;

        /// <summary>
        /// Stores the view for rendering
        /// </summary>
        private Guid[] overlayViews =
        { 
            DisplayWindow.Hoops3DViewGUID,
            DisplayWindow.HoopsAerialStationViewGUID,
            DisplayWindow.HoopsStationViewGUID,
            DisplayWindow.HoopsPlanViewGUID,
        };

        /// <summary>
        /// This event handler is invoked when the resolve conflicts button is clicked.
        /// </summary>
        private EventHandler resolveConflictsHandler;

        /// <summary>
        /// This bool flags whether the software is listening to the model events (Entity Added and Edited)
        /// </summary>
        private bool listeningToModelEvents;

        /// <summary>
        /// Flag for checking whether a conflict check is pending after a model change.
        /// </summary>
        private bool conflictCheckPending;

        /// <summary>
        /// This bool flags whether the georeferencing computation is running, so model edits are ignored
        /// </summary>
        private bool georeferencing;

        /// <summary>
        /// This holds a reference to the last georeferencing point pair to get focus. 
        /// </summary>
        private GeoreferencingPointPair lastFocusedPointPair;

        /// <summary>
        /// A fixed list of points, for detecting points cloud transformation change
        /// </summary>
        private List<Point3D> savedFromPoints = new List<Point3D>();
        
        /// <summary>
        /// A fixed list of points, for detecting points cloud transformation change
        /// </summary>
        private List<Point3D> savedToPoints = new List<Point3D>();

        /// <summary>
        /// This bool flags whether a recalculation is pending due to a change of the to point
        /// </summary>
        private bool toPointRecalculationPending;

        /// <summary>
        /// This bool flags whether a recalculation is pending due to a change of the from point
        /// </summary>
        private bool fromPointRecalculationPending;

        /// <summary>
        /// This bool flags whether the next change of the fromText box is to be ignored
        /// </summary>
        private bool skipNextFromTextChange;

        /// <summary>
        /// This Guid is used to track the overlays that have been added to the overlay container.
        /// </summary>
        private Guid overlayGuid = Guid.NewGuid();

        /// <summary>
        /// The current selected entity selection.
        /// </summary>
        private int selectedIndex;

        /// <summary>
        /// This bool flags whether point pairs are being generated automatically. Default false.
        /// </summary>
        private bool generatingPairs;

        private System.ComponentModel.IContainer components;
        private AppStylistRuntime appStylistRuntime;
        private StatusProvider statusProvider;
        private UltraExplorerBar explorerBar;
        private UltraExplorerBarContainerControl stationsContainer;
        private UltraExplorerBarContainerControl pairsContainer;
        private TableLayoutPanel stationsLayoutPanel;
        private DataGridView stationsGrid;
        private ComboBox selectionComboBox;
        private UltraButton resolveConflictsButton;
        private GeoreferencingPointPairFlowLayout pointPairLayout;
        private TableLayoutPanel pairsLayoutPanel;
        private UltraLabel numberOfPairsLabel;
        private Button generatePairsButton;
        private CheckBox autoGeoreferenceCheckBox;
        #endregion

        #region Properties

        /// <summary>
        /// This class holds a reference to the ScanGeoreferencingCmd object
        /// </summary>
        public ScanGeoreferencingCmd CommandContainer
        {
            get
            {
                return this.commandContainer;
            }

            set
            {
                this.commandContainer = value;
            }
        }

        public EntitySelection CurrentEntitySelection
        {
            get
            {
                if (this.selectedIndex < 0
                    || this.selectedIndex >= this.entitySelections.Count)
                {
                    return null;
                }
                else
                {
                    return this.entitySelections[this.selectedIndex];
                }
            }
        }

        private int CompletePairCount
        {
            get
            {
                int m = 0;
                foreach (GeoreferencingPointPair p in this.pointPairLayout.Controls)
                {
                    if ((p.HasAllData == true)
                        && (p.EnableBoxChecked == true))
                    {
                        m = m + 1;
                    }
                }

                return m;
            }
        }

        /// <summary>
        /// The project on which analysis will be run
        /// </summary>
        private Project CoreProject
        {
            get
            {
                UIProject lv = (UIProject)BrimetoOffice.TheOffice.CurrentProject;
                if (lv != null)
                {
                    return lv.VceCoreProject;
                }

                return null;
            }
        }


        #endregion

        #region Constructor, destructor, and properties
        /// <summary>
        /// Constructor for the ScanGeoreferencingCmdUI class
        /// </summary>
        /// <param name="cmd"> The scan georeferencing command class. </param>
        public ScanGeoreferencingCmdUI(ScanGeoreferencingCmd cmd)
        {
            this.InitializeComponent();

            this.CommandContainer = cmd;
            this.conflictTimer = new Timer(this.components);

            this.resolveConflictsHandler = new System.EventHandler(this.OnResolveConflictsClicked);
            this.resolveConflictsButton.Click += this.resolveConflictsHandler;

            ResultContainer.ComputationNeeded += new EventHandler(this.OnComputationNeeded);
            GlobalSelection.SelectionEdited += new ProjectEventHandler(this.OnSelectionEdited);
            UIEvents.AfterDataProcessing += new UIEventHandler(this.OnAfterDataProcessing);
        }

        /// <summary>
        /// Constructor for  ScanGeoreferencingCmdUI class.
        /// </summary>
        public ScanGeoreferencingCmdUI()
        {
            this.InitializeComponent();

            this.conflictTimer = new Timer(this.components);

            this.resolveConflictsHandler = new System.EventHandler(this.OnResolveConflictsClicked);
            this.resolveConflictsButton.Click += this.resolveConflictsHandler;

            ResultContainer.ComputationNeeded += new EventHandler(this.OnComputationNeeded);
            UIEvents.AfterDataProcessing += new UIEventHandler(this.OnAfterDataProcessing);
        }
        #endregion

        #region Events

        /// <summary>
        /// This event is raised when the "auto georeference" checkbox is checked or unchecked. The argument is true if
        /// the checkbox is checked, or false when the checkbox is unchecked.
        /// </summary>
        internal event EventHandler<bool> AutoGeoreferenceCheckbox_Checked;
        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            ResultContainer.ComputationNeeded -= new EventHandler(this.OnComputationNeeded);
            UIEvents.AfterDataProcessing -= new UIEventHandler(this.OnAfterDataProcessing);
    
            // if disposing, release all of the managed objects
            if (disposing == true)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            this.StopListeningToModelEvents();
            this.ResetPointPairFeedback();

            GlobalSelection.SelectionEdited -= new ProjectEventHandler(this.OnSelectionEdited);

            // call the base class method
            base.Dispose(disposing);
        }

        /// <summary>
        /// Configured for after data processing.
        /// </summary>
        /// <param name="a">The sender</param>
        /// <param name="b"></param>
        private void OnAfterDataProcessing(object a, UIEventArgs b)
        {
            this.autoGeoreferenceCheckBox.Enabled = this.CanAutoGeoreference();
            this.UpdateGeneratePairsButton();
        }

        /// <summary>
        /// Sent when computation of new data is needed (i.e., a selection has changed).
        /// </summary>
        /// <param name="a"> The Sender </param>
        /// <param name="b"></param>
        private void OnComputationNeeded(object a, EventArgs b)
        {
            this.autoGeoreferenceCheckBox.Enabled = false;
            this.UpdateGeneratePairsButton();
        }

        private void RefreshPairState()
        {
        }

        /// <summary>
        /// Start listening to the model events (Entity Added and Edited).
        /// </summary>
        private void StartListeningToModelEvents()
        {
            if (true == this.listeningToModelEvents)
            {
                return;
            }

            ModelEvents.EntityEdited += new EventHandler<EntityEventArgs>(this.OnEntityEdited);
            ModelEvents.EntityAdded += new EventHandler<EntityEventArgs>(this.OnEntityEdited);
            this.listeningToModelEvents = true;
        }

        /// <summary>
        /// Stop listening to the model events (Entity Added and Edited).
        /// </summary>
        private void StopListeningToModelEvents()
        {
            if (false == this.listeningToModelEvents)
            {
                return;
            }

            ModelEvents.EntityEdited -= new EventHandler<EntityEventArgs>(this.OnEntityEdited);
            ModelEvents.EntityAdded -= new EventHandler<EntityEventArgs>(this.OnEntityEdited);
            this.listeningToModelEvents = false;
        }

        /// <summary>
        /// Called when a model entity is added or edited. Updates the auto-georeference state and the stations to analyze.
        /// </summary>
        /// <param name="a"> Source of the event. </param>
        /// <param name="b"> Entity event arguments. </param>
        private void OnEntityEdited(object a, EntityEventArgs b)
        {
            if (true == this.georeferencing)
            {
                return;
            }

            ISnapIn sn = ((Project)b.Project).Concordance.Lookup(b.EntitySerialNumber);
            if (sn is RDScanObservation)
            {
                this.UpdateAutoGeoreferenceCheckbox();
            }

            if ((sn is PointCloudDatabase) || (sn is PointCloudStation) || (sn is PointCloudScan))
            {
                this.CommandContainer.DefineListOfStationsToAnalyze(false);
                this.conflictCheckPending = true;
                this.BeginInvoke(new ResolveConflictsCallback(this.CheckConflictsOnce));
            }
        }

        /// <summary>
        /// Checks the conflicts once after a model change.
        /// </summary>
        private void CheckConflictsOnce()
        {
            if (this.conflictCheckPending == true)
            {
                this.UpdateConflictState();
                this.conflictCheckPending = false;
            }
        }

        /// <summary>
        /// Data Source called when a selection been made from the graphics engine
        /// </summary>
        /// <param name="aEntityList"> List of entity Guid. </param>
        public void AddListOfEntities(ref List<EntitySelection> aEntityList)
        {
            this.entitySelections = aEntityList;
            this.selectionComboBox.Items.Clear();
            foreach (EntitySelection tu in this.entitySelections)
            {
                this.selectionComboBox.Items.Add(tu.Name);
            }
        }

        /// <summary>
        /// Overridden OnLoad event that calls the base class to process the loading of the control.
        /// </summary>
        /// <param name="e"> OnLoad event arguments. </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.stationsGrid.DataSource = this.stationInfos;
            this.conflictTimer.Interval = 500;
            this.conflictTimer.Tick += new System.EventHandler(this.OnConflictTimerTick);

            this.autoGeoreferenceCheckBox.Text = StrongTypedStringTable.ScanGeoreferencing_AutoGeoref;
            this.generatePairsButton.Text = StrongTypedStringTable.ScanGeoreferencing_GeneratePairs;
            this.stationsGrid.Columns["StationName"].HeaderText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
            this.stationsGrid.Columns["StationName"].ToolTipText = StrongTypedStringTable.RegistrationCmd_StationName_Text;
            this.stationsGrid.Columns["SerialNumber"].Visible = false;
            this.stationsGrid.Columns["StationName"].ReadOnly = true;
            this.stationsGrid.Columns["StationName"].SortMode = DataGridViewColumnSortMode.Programmatic;
            this.stationsGrid.Columns["StationName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.stationsGrid.RowHeadersVisible = false;

            this.AddPointPair(false, false);
            this.RefreshPairState();
            this.UpdatePairCountLabel();
            this.UpdateAutoGeoreferenceCheckbox();
            this.autoGeoreferenceCheckBox.Enabled = this.CanAutoGeoreference();
            this.UpdateGeneratePairsButton();
            this.RefreshConflicts();

            this.StartListeningToModelEvents();

            if (this.autoGeoreferenceCheckBox.Checked && this.pointPairLayout.Controls.Count > 0)
            {
                this.pointPairLayout.Controls.Clear();
                EventHandler<bool> lrv = this.AutoGeoreferenceCheckbox_Checked;
                if (lrv == null)
                {
                    return;
                }

                lrv(this, this.autoGeoreferenceCheckBox.Checked);
            }
        }
            
        /// <summary>
        /// Performs the georeferencing and applies the resulting transformation to the point pairs.
        /// </summary>
        public void Georeference()
        {
            SevenParameterTransform tfm = null;

            // if it doesn't have any point pairs, the computation won't work, so fail
            if (this.CompletePairCount == 0)
            {
                string wmdt =
                    StrongTypedStringTable.ScanGeoreferencing_Fail_BadPointPairs_Message;
                string trlc =
                    StrongTypedStringTable.ScanGeoreferencing_Fail_Caption;
                VceMessageBox.Show(wmdt, trlc, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // if none of the stations were enabled, the computation won't work, so fail
            if ((this.CurrentEntitySelection == null)
                || (this.CurrentEntitySelection.PointCloudStations.Count == 0)
                || (this.CommandContainer == null))
            {
                string wmdt =
                    StrongTypedStringTable.ScanGeoreferencing_Fail_BadStations_Message;
                string trlc =
                    StrongTypedStringTable.ScanGeoreferencing_Fail_Caption;
                VceMessageBox.Show(wmdt, trlc, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.georeferencing = true;

            // calculate the Transformation
            tfm = this.ComputeTransformation(true);

            this.georeferencing = false;

            if (tfm != null)
            {
                // only if the calculation worked...
                foreach (GeoreferencingPointPair p in this.pointPairLayout.Controls)
                {
                    p.ToPointChanged -= this.OnToPointChanged;
                    p.TransformToCoordinate(tfm);
                    p.ToPointChanged += this.OnToPointChanged;
                }

                this.ShowPointPairFeedback();
                this.FocusPointPair(null);
            }
        }

        /// <summary>
        /// Checks the enabled stations for conflicts and updates the resolve conflicts button.
        /// </summary>
        private void UpdateConflictState()
        {
            List<RDImageStation> bv = this.GetEnabledImageStations();
            List<Tuple<RDImageStation, List<RDImageStation>>> l =
                ScanningConflictHelper.ConflictingStations(bv);
            List<Tuple<RDImageStation, CoordEntityBase>> om =
                ScanningConflictHelper.ConflictingCoordinates(
                    bv,
                    CoordQuality.Control);
            if (l.Count > 0 || om.Count > 0)
            {
                this.StartConflictAnimation();
            }
            else
            {
                this.StopConflictAnimation();
            }

            this.resolveConflictsButton.Text = StrongTypedStringTable.ScanRegistration_ResolveConflicts;
        }

        /// <summary>
        /// Create list of RDImageStation for all the point cloud stations that can be registered
        /// </summary>
        /// <returns> Full list of image stations involved in auto-georeferencing analysis </returns>
        private List<RDImageStation> GetEnabledImageStations()
        {
            Concordance od =
                (Concordance)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance;
            List<RDImageStation> ls = new List<RDImageStation>();
            foreach (GeoreferencingStationInfo gsi in this.stationInfos)
            {
                PointCloudStation pcs = (PointCloudStation)od.Lookup(gsi.GetSerialNumber());
                if ((pcs != null) && pcs.CanApplyRegistration)
                {
                    var ris = pcs.ParentStation as RDImageStation;
                    if (ris != null)
                    {
                        ls.Add(ris);
                    }
                }
            }

            return ls;
        }

        /// <summary>
        /// This adds a new point pair.
        /// </summary>
        /// <param name="a"> The sender. </param>
        /// <param name="b"> The event arguments. </param>
        private void OnAddButtonClicked(object a, EventArgs b)
        {
            this.AddPointPair(true, false);
        }

        /// <summary>
        /// This method processes when a georeferencing point pair loses focus.
        /// </summary>
        /// <param name="a"> The sender. </param>
        /// <param name="b"> The event arguments. </param>
        private void OnPairLeave(object a, EventArgs b)
        {
            this.lastFocusedPointPair = a as GeoreferencingPointPair;
            this.skipNextFromTextChange = false;
        }

        /// <summary>
        /// This sets up any data conditions desired whenever the project selection state gets changed.
        /// </summary>
        /// <param name="a"> The sender. </param>
        /// <param name="b"> The event arguments. </param>
        private void OnSelectionEdited(object a, ProjectEventArgs b)
        {
            ICollectionOfEntities entities = GlobalSelection.SelectedMembers((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);

            if (this.lastFocusedPointPair != null && ((ICollection)entities).Count == 1)
            {
                IEnumerator enumerator = ((IEnumerable)entities).GetEnumerator();
                enumerator.MoveNext();
                this.lastFocusedPointPair.SetFromEntity((ISnapIn)enumerator.Current);
            }
        }

        /// <summary>
        /// Removes the point pair whose delete button was clicked.
        /// </summary>
        /// <param name="a"> The sender. </param>
        /// <param name="b"> The event arguments. </param>
        private void OnDeleteButtonClicked(object a, EventArgs b)
        {
            this.StopListeningToModelEvents();

            var p = (GeoreferencingPointPair)a;
            int ne = this.pointPairLayout.Controls.Count;
            if (ne > 1)
            {
                p.FromPointChanged -= new ValueChangedEventHandler(this.OnFromPointChanged);
                p.FromTextChanged -= new System.EventHandler(this.OnFromTextChanged);
                p.ToPointChanged -= new ValueChangedEventHandler(this.OnToPointChanged);
                p.FromEnterKeyPressed -= new EnterKeyPressedEventHandler(this.OnFromEnterKeyPressed);
                p.DeleteButtonClicked -= new System.EventHandler(this.OnDeleteButtonClicked);

                // remove it
                this.pointPairLayout.Controls.Remove(p);

                if (this.lastFocusedPointPair == p)
                {
                    this.lastFocusedPointPair = null;
                }

                if (this.lastChangedPointPair == p)
                {
                    this.lastChangedPointPair = null;
                }
            }
            else if (ne == 1)
            {
                if (p.HasAnyData == true)
                {
                    if (p.HasAnyData == true)
                    {
                        // just remove the text
                        p.Clear();
                        if (this.lastFocusedPointPair == p)
                        {
                            this.lastFocusedPointPair = null;
                        }

                        if (this.lastChangedPointPair == p)
                        {
                            this.lastChangedPointPair = null;
                        }
                    }

                    GeoreferencingPointPairAuto pa = p as GeoreferencingPointPairAuto;
                    if (pa != null)
                    {
                        // remove it
                        this.pointPairLayout.Controls.Remove(pa);

                        this.AddPointPair(true, false);
                    }
                }
            }

            this.UpdatePairCountLabel();
            this.RefreshPairState();

            bool l = this.HasPointDataChanged();
            if (l == true)
            {
                this.RecomputeTransformation();
            }

            this.UpdatePairFocus();
            this.ShowPointPairFeedback();

            if (l == true)
            {
                this.FocusPointPair(null);
                this.CollectPointPairs(ref this.savedFromPoints, ref this.savedToPoints);
            }

            this.StartListeningToModelEvents();
        }

        /// <summary>
        /// Removes all point pairs.
        /// </summary>
        private void RemoveAllPairs()
        {
            int dxq = this.pointPairLayout.Controls.Count;
            for (int m = 0; m < dxq; m++)
            {
                foreach (GeoreferencingPointPair pp in this.pointPairLayout.Controls)
                {
                    this.OnDeleteButtonClicked(pp, null);
                    break;
                }
            }
        }

        /// <summary>
        /// Determines if two lists of points are identical within tolerance.
        /// </summary>
        /// <returns> true if the lists are identical, false otherwise. </returns>
        private bool ArePointListsEqual(List<Point3D> a, List<Point3D> b)
        {
            // check for same length
            if (a.Count != b.Count)
            {
                // not the same length, they obviously aren't identical
                return false;
            }

            // loop over all of them, checking nearness
            for (int m = 0; m < a.Count; m++)
            {
                Point3D p = a[m];
                Point3D x = b[m];

                if (Point3D.Distance(ref p, ref x) > Math.Pow(0.00001, 2))
                {
                    // not close enough to be considered identical
                    return false;
                }
            }

            // passed all checks, its probably unchanged
            return true;
        }

        /// <summary>
        /// Determines if the point pair data changed since the last saved state.
        /// </summary>
        /// <returns> true if the data changed, false otherwise. </returns>
        private bool HasPointDataChanged()
        {
            List<Point3D> px = new List<Point3D>();
            List<Point3D> nt = new List<Point3D>();

            this.CollectPointPairs(ref px, ref nt);
            if (this.ArePointListsEqual(px, this.savedFromPoints))
            {
                return this.ArePointListsEqual(nt, this.savedToPoints) == false;
            }

            return true;
        }

        /// <summary>
        /// Invoked when the user changes a point pair's to point.
        /// </summary>
        /// <param name="a"> The sender </param>
        /// <param name="b"> The event arguments </param>
        private void OnToPointChanged(object a, ValueChangedEventArgs b)
        {
            GeoreferencingPointPair p = (GeoreferencingPointPair)a;

            if (p.HasAllData == true)
            {
                if (this.pointPairLayout.GetNextControl(p, true) == null)
                {
                    if (this.generatingPairs == false)
                    {
                        this.AddPointPair(true, false);
                    }
                }
            }

            this.UpdatePairCountLabel();
            this.RefreshPairState();

            bool lj = this.HasPointDataChanged();
            if (lj == true)
            {
                this.toPointRecalculationPending = true;
                this.BeginInvoke(new MethodInvoker(this.RecalculateAfterToPointChange));
            }

            this.ShowPointPairFeedback();

            if (lj == true)
            {
                this.FocusPointPair(null);
                this.CollectPointPairs(ref this.savedFromPoints, ref this.savedToPoints);
            }
            else if (false == p.FromCoordinateIsValid)
            {
                this.FocusPointPair(p);
            }

            this.lastChangedPointPair = p;
            this.skipNextFromTextChange = false;
        }

        /// <summary>
        /// Invoked when the user changes a point pair's from point.
        /// </summary>
        /// <param name="a"> The sender. </param>
        /// <param name="b"> The event arguments. </param>
        private void OnFromPointChanged(object a, ValueChangedEventArgs b)
        {
            this.skipNextFromTextChange = b == null ? false : b.Cause == ValueChangedCause.Programmatic;

            GeoreferencingPointPair p = (GeoreferencingPointPair)a;

            if (p.HasAllData == true)
            {
                if (this.pointPairLayout.GetNextControl(p, true) == null)
                {
                    if (this.generatingPairs == false)
                    {
                        this.AddPointPair(true, false);
                    }
                }
            }

            this.UpdatePairCountLabel();
            this.RefreshPairState();

            bool lj = this.HasPointDataChanged();
            if (lj == true)
            {
                this.fromPointRecalculationPending = true;
                this.BeginInvoke(new MethodInvoker(this.RecalculateAfterFromPointChange));
            }

            this.ShowPointPairFeedback();

            if (lj == true)
            {
                this.FocusPointPair(p);
                this.CollectPointPairs(ref this.savedFromPoints, ref this.savedToPoints);
            }

            this.lastChangedPointPair = p;
        }

        /// <summary>
        /// Invoked when the user changes a point pair's fromText.
        /// </summary>
        /// <param name="a"> The sender. </param>
        /// <param name="b"> The event arguments. </param>
        private void OnFromTextChanged(object a, EventArgs b)
        {
            if (this.skipNextFromTextChange == true)
            {
                this.skipNextFromTextChange = false;
                return;
            }

            this.OnFromEnterKeyPressed(a);
        }

        /// <summary>
        /// This method processes the Enter key event.
        /// </summary>
        /// <param name="a"> The object. </param>
        private void OnFromEnterKeyPressed(object a)
        {
            GeoreferencingPointPair p = (GeoreferencingPointPair)a;

            if (p.HasAllData == true)
            {
                // If this is the last control, trigger to add a new one
                if (this.pointPairLayout.GetNextControl(p, true) == null)
                {
                    if (this.generatingPairs == false)
                    {
                        this.AddPointPair(true, false);
                    }
                }
            }

            this.UpdatePairCountLabel();
            this.RefreshPairState();

            bool lj = this.HasPointDataChanged();
            if (lj == true)
            {
                this.fromPointRecalculationPending = true;
                this.BeginInvoke(new MethodInvoker(this.RecalculateAfterFromEnter));
            }

            this.ShowPointPairFeedback();
            this.FocusPointPair(p.HasAllData == true ? null : p);

            if (lj == true)
            {
                this.CollectPointPairs(ref this.savedFromPoints, ref this.savedToPoints);
            }

            this.lastChangedPointPair = p;
            this.skipNextFromTextChange = false;
        }

        /// <summary>
        /// This method is to reset the point pair feedback.
        /// </summary>
        public void ResetPointPairFeedback()
        {
            BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(this.overlayGuid);
        }

        /// <summary>
        /// This method shows markers for the complete point pairs.
        /// </summary>
        private void ShowPointPairFeedback()
        {
            // clear the old overlays
            this.ResetPointPairFeedback();

            Color c = InputSettings.CursorColor;
            bool removeOverlay = true;

            // create the graphical markers
            OverlayBag ob = new OverlayBag(this.overlayGuid);

            int arg = c.ToArgb();
            foreach (GeoreferencingPointPair p in this.pointPairLayout.Controls)
            {
                if (p.HasAllData == true)
                {
                    string label = string.Empty;
                    Brimeto.Vce.Coordinates.Point point = this.CoreProject.Concordance.Lookup(p.FromPointSerial) as Brimeto.Vce.Coordinates.Point;
                    if (null != point)
                    {
                        label = point.Name;
                    }

                    removeOverlay = false;
                    ob.AddMarker(p.ToCoordinate, GraphicMarkerTypes.CircleWithCenterDot, arg, label, arg, 1.5f /*markerDepth*/, 0f /*markerHorizontalScreenOffset*/);
                }
            }

            if (!removeOverlay)
            {
                BrimetoOffice.TheOffice.MainWindow.AppViewManager.AddOverlayGeometry(this.overlayViews, ob);
            }
        }

        /// <summary>
        /// Gives focus to a point pair that still needs data.
        /// </summary>
        /// <param name="a"> GeoreferencingPointPair object. </param>
        private void FocusPointPair(GeoreferencingPointPair a = null)
        {
            foreach (GeoreferencingPointPair p in this.pointPairLayout.Controls)
            {
                if (true == p.IsTabbed)
                {
                    return;
                }
            }

            this.skipNextFromTextChange = false;

            if ((a != null) && (a.HasAllData == false))
            {
                a.FocusControl();
                return;
            }

            if ((null != this.lastFocusedPointPair) && (false == this.lastFocusedPointPair.HasAllData))
            {
                this.lastFocusedPointPair.FocusControl();
                return;
            }

            foreach (GeoreferencingPointPair p in this.pointPairLayout.Controls)
            {
                // no last focus, choose one somehow
                if ((p.EnableBoxChecked == true)
                    && (p.HasAllData == false))
                {
                    p.FocusControl();
                    return;
                }
            }
        }

        private void UpdatePairFocus()
        {
        }

        /// <summary>
        /// This method creates a new empty GeoreferencingPointPair.
        /// </summary>
        /// <param name="a">
        /// True if the new pair follows its from text and gets focus.
        /// </param>
        /// <param name="b">
        /// True if an automatic point pair is created, false for a manual one.
        /// </param>
        /// <returns>
        /// The newly-created point pair.
        /// </returns>
        private GeoreferencingPointPair AddPointPair(bool a, bool b = false)
        {
            GeoreferencingPointPair pairy = null;
            if (b == true)
            {
                pairy = new GeoreferencingPointPairAuto(this.CoreProject);
            }
            else
            {
                pairy = new GeoreferencingPointPairManual(this.CoreProject);
            }

            pairy.FromPointChanged += new ValueChangedEventHandler(this.OnFromPointChanged);

            if (a == true)
            {
                // new one
                pairy.FromTextChanged += new System.EventHandler(this.OnFromTextChanged);
            }

            this.pointPairLayout.Controls.Add(pairy);
            this.pointPairLayout.ComputeNewChildWidths(true);

            pairy.PairLeave += new System.EventHandler(this.OnPairLeave);
            pairy.DeleteButtonClicked += new System.EventHandler(this.OnDeleteButtonClicked);
            pairy.AddButtonClicked += new System.EventHandler(this.OnAddButtonClicked);
            pairy.LockedCoordinateSystem = ((ISpacialContainer)this.CoreProject.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;
            pairy.ToPointChanged += new ValueChangedEventHandler(this.OnToPointChanged);
            pairy.FromEnterKeyPressed += new EnterKeyPressedEventHandler(this.OnFromEnterKeyPressed);

            if (a == true)
            {
                this.BeginInvoke(new MethodInvoker(pairy.FocusControl));
            }

            return pairy;
        }

        /// <summary>
        /// This method recomputes the transformation and applies it to the point pairs.
        /// </summary>
        private void RecomputeTransformation()
        {
            SevenParameterTransform t = this.ComputeTransformation(false);
            if (t != null)
            {
                this.ApplyTransformation(t);
            }
        }

        /// <summary>
        /// This method updates the transform results in the control.
        /// </summary>
        /// <param name="tfm"> Transformation used to update the control. </param>
        private void ApplyTransformation(SevenParameterTransform tfm)
        {
            if (tfm != null)
            {
                foreach (GeoreferencingPointPair p in this.pointPairLayout.Controls)
                {
                    p.SetTransformation(tfm);
                }
            }
        }

        /// <summary>
        /// This method collects the set of initial points and transformed points. Items are only added if they are:
        /// 1) enabled 2) fully set.
        /// </summary>
        /// <param name="a"> The List of points from the transform </param>
        /// <param name="b"> The List of points to the transform </param>
        private void CollectPointPairs(ref List<Point3D> a, ref List<Point3D> b)
        {
            a.Clear();
            b.Clear();
            foreach (GeoreferencingPointPair p in this.pointPairLayout.Controls)
            {
                if (p.EnableBoxChecked == true)
                {
                    if (p.HasAllData == true)
                    {
                        a.Add(p.FromCoordinate);
                        b.Add(p.ToCoordinate);
                    }
                }
            }
        }

        /// <summary>
        /// This method computes a new transformation from the complete point pairs.
        /// </summary>
        /// <param name="firePtsChangedEvents"> True if the command should react to the point change events. </param>
        /// <returns> The transformation, or null if it could not be computed. </returns>
        private SevenParameterTransform ComputeTransformation(bool firePtsChangedEvents)
        {
            // if none of the stations were enabled, the computation won't work, so fail
            if ((this.CurrentEntitySelection == null)
                || (this.CurrentEntitySelection.PointCloudStations.Count == 0)
                || (this.CommandContainer == null))
            {
                return null;
            }

            List<Point3D> lp = new List<Point3D>();
            List<Point3D> lpc = new List<Point3D>();
            this.CollectPointPairs(ref lp, ref lpc);

            if (lp.Count == 0 || lp.Count != lpc.Count)
            {
                return null;
            }

            this.StopListeningToModelEvents();
            SevenParameterTransform so =
                this.CommandContainer.ComputeGeoreferencing(ref lp, ref lpc, firePtsChangedEvents);
            this.StartListeningToModelEvents();

            return so;
        }

        /// <summary>
        /// Changes to count for complete pairs
        /// </summary>
        private void UpdatePairCountLabel()
        {
            this.numberOfPairsLabel.Text = string.Format(StrongTypedStringTable.ScanGeoreferencing_NbPairs, this.CompletePairCount);
        }

        /// <summary>
        /// Event for resolve conflict button.
        /// </summary>
        /// <param name="a"> The sender </param>
        /// <param name="b"></param>
        private void OnResolveConflictsClicked(object a, EventArgs b)
        {
            List<RDImageStation> bv = this.GetEnabledImageStations();
            List<Tuple<RDImageStation, List<RDImageStation>>> l =
                ScanningConflictHelper.ConflictingStations(bv);
            List<Tuple<RDImageStation, CoordEntityBase>> om =
                ScanningConflictHelper.ConflictingCoordinates(
                    bv,
                    CoordQuality.Control);

            if (om.Count > 0)
            {
                using (ResolveCoordinateConflictsDlg wf = new
                           ResolveCoordinateConflictsDlg(om, l.Count > 0))
                {
                    wf.ShowDialog();
                }
            }

            if (l.Count > 0)
            {
                using (ResolveStationConflictsDlg cb = new
                           ResolveStationConflictsDlg(l, false))
                {
                    cb.ShowDialog();
                }
            }

            this.UpdateConflictState();
        }

        /// <summary>
        /// Enables the point pairs panel only when there are no conflicts to resolve.
        /// </summary>
        private void UpdatePairsPanelEnabled()
        {
            this.pairsLayoutPanel.Enabled = this.resolveConflictsButton.Enabled ? false : this.stationInfos.Count > 0;
        }

        /// <summary>
        /// Shows the resolve conflict button and starts animating it to command attention.
        /// </summary>
        private void StartConflictAnimation()
        {
            if (this.conflictTimer.Enabled == true)
            {
                return;
            }

            this.resolveConflictsButton.Enabled = this.resolveConflictsButton.Visible = true;
            this.conflictTimer.Start();
            this.UpdatePairsPanelEnabled();
        }

        /// <summary>
        /// Stops the animation and hides the resolve conflict button.
        /// </summary>
        private void StopConflictAnimation()
        {
            this.conflictTimer.Stop();
            this.resolveConflictsButton.Enabled = this.resolveConflictsButton.Visible = false;
            try
            {
                this.resolveConflictsButton.Appearance = this.resolveConflictsButton.Appearances["DarkGray"];
            }
            catch { }
            this.UpdatePairsPanelEnabled();
        }

        /// <summary>
        /// Animates the control with revert and normal colors.
        /// </summary>
        /// <param name="a"> The sender </param>
        /// <param name="b"></param>
        private void OnConflictTimerTick(object a, EventArgs b)
        {
            try
            {
                this.resolveConflictsButton.Appearance =
                    this.resolveConflictsButton.Appearance.Key == "" ? this.resolveConflictsButton.Appearances["DarkGray"] :
                    this.resolveConflictsButton.Appearances[""];
            }
            catch { }
        }

        /// <summary>
        /// Refreshes the conflict state.
        /// </summary>
        private void RefreshConflicts()
        {
            this.UpdateConflictState();
        }

        /// <summary>
        /// Function for cancel button click.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void OnCancelClicked(object a, EventArgs b)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Function for OK button click.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void OnOkClicked(object a, EventArgs b)
        {
            this.CloseCommand();
        }

        /// <summary>
        /// Called by the parent UI when it gets a list of EntitySelection. The list updates all the drop down entries
        /// and resets the index.
        /// </summary>
        /// <param name="aSelection"> EntitySelection </param>
        public void UpdateCombo(EntitySelection aSelection)
        {
            int nq = 0;
            this.selectedIndex = -1;

            if ((aSelection != null)
                && (aSelection.PointCloudStations.Count > 0))
            {
                foreach (EntitySelection another in this.entitySelections)
                {
                    if (another.PointCloudStations.Contains(
                            aSelection.PointCloudStations[0]) == true)
                    {
                        this.selectedIndex = nq;
                        break;
                    }

                    nq += 1;
                }
            }

            if ((this.selectedIndex == -1)
                && (this.entitySelections.Count > 0))
            {
                this.selectedIndex = 0;
            }

            this.SelectComboIndex();
        }

        /// <summary>
        /// Called when different stations are selected in the combo. Updates the grid to match the list of stations
        /// selected.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void OnSelectionComboChanged(object a, EventArgs b)
        {
            this.RemoveAllPairs();

            Dictionary<uint, GeoreferencingStationInfo> my = new
                Dictionary<uint, GeoreferencingStationInfo>();
            foreach (GeoreferencingStationInfo p in this.stationInfos)
            {
                my.Add(p.GetSerialNumber(), p);
            }

            if (this.stationsGrid.Rows.Count > 0)
            {
                this.stationsGrid.Rows.Clear();
            }

            this.stationInfos.Clear();

            int n = this.selectionComboBox.SelectedIndex;
            if (n < 0)
            {
                return;
            }

            this.selectedIndex = n;

            foreach (PointCloudStation pcStation in this.entitySelections[n].PointCloudStations)
            {
                if(pcStation == null)
                {
                    continue;
                }

                if(!this.stationInfos.Contains(pcStation.SerialNumber))
                {
                    string name = PairwiseScanRegistrationCmd.GetPointCloudStationName(pcStation);
                    
                    GeoreferencingStationInfo info = new GeoreferencingStationInfo(pcStation.SerialNumber) { StationName = name };
                    if(my.ContainsKey(info.GetSerialNumber()))
                    {
                        info.IsEnable = my[info.GetSerialNumber()].IsEnable;
                    }
                    this.stationInfos.Add(info);
                }
            }

            this.stationInfos.Sort();
            this.UpdateAutoGeoreferenceCheckbox();
            this.autoGeoreferenceCheckBox.Enabled = this.CanAutoGeoreference();
            this.UpdateGeneratePairsButton();
            this.RefreshConflicts();
            this.UpdatePairsPanelEnabled();
            this.FocusPointPair(null);
        }

        /// <summary>
        /// This method selects all rows in the point/station grid.
        /// </summary>
        /// <param name="a"> The grid object. </param>
        /// <param name="b"> The arguments. </param>
        private void OnGridSelectionChanged(object a, EventArgs b)
        {
            foreach (DataGridViewRow vr in this.stationsGrid.Rows)
            {
                vr.Selected = false;
            }
        }

        /// <summary>
        /// Change selected index of the box.
        /// </summary>
        public void SelectComboIndex()
        {
            if (this.selectionComboBox.Items.Count > 0)
            {
                if (this.selectedIndex >= this.selectionComboBox.Items.Count)
                {
                    this.selectedIndex = 0;
                }

                if (this.selectionComboBox.SelectedIndex != this.selectedIndex)
                {
                    this.selectionComboBox.SelectedIndex = this.selectedIndex;
                }
            }
            else
            {
                this.selectionComboBox.SelectedIndex = -1;
                this.OnSelectionComboChanged(this.pointCloudStations, null);
                this.UpdatePairsPanelEnabled();
            }
        }

        /// <summary>
        /// Returns true if results are up to date and there are auto-georeferencing observations.
        /// </summary>
        /// <returns> true if results are present and valid; false if not. </returns>
        private bool CanAutoGeoreference()
        {
            if (ResultContainer.ProvideResultContainer((IProject)this.CoreProject).ProjectNeedsRecompute)
            {
                return false;
            }

            return this.GetAutoGeoreferenceObservations().Count > 0;
        }

        /// <summary>
        /// Returns the scan observations of the enabled stations whose points are derived from a single station.
        /// </summary>
        /// <returns> IList of RDScanObservation for the Project </returns>
        private IList<RDScanObservation> GetAutoGeoreferenceObservations()
        {
            List<RDScanObservation> lst = new List<RDScanObservation>();
            
            IEnumerable<PointCloudStation> pdss = this.GetEnabledPointCloudStations();
            if (pdss == null || !pdss.Any())
            {
                return lst;
            }

            var rdps =
                pdss.Select(pcStation => pcStation.ParentStation)
                    .OfType<RDPhotoStation>();
            var rdos = rdps.SelectMany(photoSt => photoSt.ObservationsUnsorted).OfType<RDScanObservation>();

            if (rdos == null || !rdos.Any())
            {
                return lst;
            }

            var rdc = RawDataContainer.ProvideRawDataContainer((IProject)this.CoreProject);
            var rdoss = new Dictionary<uint, List<RDScanObservation>>();
            foreach (RDScanObservation rdo in rdos)
            {
                var p = rdc.FindPoint(rdo) as Brimeto.Vce.Coordinates.Point;
                if (p == null)
                {
                    continue;
                }

                List<RDScanObservation> obsList;
                if (!rdoss.TryGetValue(p.SerialNumber, out obsList))
                {
                   rdoss.Add(p.SerialNumber, obsList = new List<RDScanObservation>());
                }

                obsList.Add(rdo);
            }

            if (rdoss.Count == 0)
            {
                return lst;
            }

            var pdEvents = AutoGeoreferenceHelper.GetPointDerivationEvents((IProject)this.CoreProject);
            if (pdEvents == null || !pdEvents.Any())
            {
                return lst;
            }

            var pdobs = rdoss.Where(k => pdEvents.ContainsKey(k.Key));

            foreach (var k in pdobs)
            {
                bool derivedFromSingleStation = pdEvents[k.Key].Where(x =>
                {
                    var y = x as PointDerivedFromSingleStation;
                    return y != null && (y.ObsData is ReducedScanObservation) == false;
                }).Any();

                if (derivedFromSingleStation)
                {
                    lst.AddRange(k.Value);
                }
            }

            return lst;
        }

        /// <summary>
        /// This method generates the point pairs while showing a wait cursor.
        /// </summary>
        /// <param name="a"> The object. </param>
        /// <param name="b"> The event arguments. </param>
        private void OnGeneratePairsClicked(object a, EventArgs b)
        {
            using (PostWaitCursor dwk = new PostWaitCursor())
            {
                this.GeneratePointPairs();
            }
        }

        /// <summary>
        /// This method determines if there are any Point Cloud Stations that have the auto-claw georeferencing
        /// analysis info.
        /// </summary>
        private void UpdateAutoGeoreferenceCheckbox()
        {
            IEnumerable<PointCloudStation> pdss = this.GetEnabledPointCloudStations();
            if (pdss == null || !pdss.Any())
            {
                return;
            }

            this.updatingAutoGeoreferenceCheckbox = true;

            var rdps =
                pdss.Select(pcStation => pcStation.ParentStation)
                    .OfType<RDPhotoStation>();
            var observations = 
                from photoSt in rdps 
                from obs in photoSt.ObservationsUnsorted.OfType<RDScanObservation>()
                where obs.ObservationType == RDPhotoObsType.Autoclaw
                select obs;

            bool b = observations.Any();
            if (b)
            {
                this.autoGeoreferenceCheckBox.Checked = true;
            }
            else
            {
                this.autoGeoreferenceCheckBox.Checked = false;
            }

            this.updatingAutoGeoreferenceCheckbox = false;
        }

        /// <summary>
        /// This event is raised when the "Auto-georeference" checkbox is checked or unchecked.
        /// </summary>
        /// <param name="a"> The sender. </param>
        /// <param name="b"> The event parameter. </param>
        private void OnAutoGeoreferenceCheckedChanged(object a, EventArgs b)
        {
            IEnumerable<PointCloudStation> rs = this.GetEnabledPointCloudStations();
            if (rs == null || !rs.Any())
            {
                return;
            }
           
            // Change the observation types only when the user changed the checkbox
            if (false == this.updatingAutoGeoreferenceCheckbox)
            {
                bool observationsChanged = false;
                foreach (var observation in this.GetAutoGeoreferenceObservations())
                {    
                    RDPhotoObsType currentType = observation.ObservationType;
                    RDPhotoObsType newType = this.autoGeoreferenceCheckBox.Checked == true ?
                        RDPhotoObsType.Autoclaw : RDPhotoObsType.Manual;
                    if (newType == currentType)
                    {
                        continue;
                    }

                    observation.ObservationType = newType;
                    observationsChanged = true;
                }

                // Recompute is needed, since observations have changed
                if (observationsChanged == true)
                {
                    ResultContainer.ProvideResultContainer((IProject)this.CoreProject).ProjectNeedsRecompute = true;
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(CommandStrings.Registration, false, new object[] { false });
                }
            }

            // Update the UI to reflect the user's choice
            this.SetAutoGeoreferenceMode(this.autoGeoreferenceCheckBox.Checked == false);
            this.UpdateGeneratePairsButton();

            EventHandler<bool> lrv = this.AutoGeoreferenceCheckbox_Checked;
            if (lrv == null)
            {
                return;
            }

            lrv(this, this.autoGeoreferenceCheckBox.Checked);
        }

        /// <summary>
        /// This method sets the state of the "Generate Pairs" button.
        /// </summary>
        private void UpdateGeneratePairsButton()
        {
            this.generatePairsButton.Enabled = this.autoGeoreferenceCheckBox.Enabled && this.autoGeoreferenceCheckBox.Checked == false;
        }

        /// <summary>
        /// This method sets the state of the point pairs to reflect the level of user control specified via the
        /// "Auto-georeference" checkbox.
        /// </summary>
        /// <param name="editable"> If True, the point pairs are enabled for editing. </param>
        private void SetAutoGeoreferenceMode(bool editable)
        {
            this.Ok.Enabled = editable;
            this.RemoveAllPairs();
            if (editable == false)
            {
                this.pointPairLayout.Controls.Clear();
            }
            else
            {
                this.AddPointPair(true, false);
            }

            this.pointPairLayout.Enabled = editable;
        }

        /// <summary>
        /// This method generates auto-claw point pairs.
        /// </summary>
        private void GeneratePointPairs()
        {
            var pairs = AutoGeoreferenceHelper.GeneratePointPairs((IProject)this.CoreProject, this.GetEnabledPointCloudStations());

            if (pairs == null || !pairs.Any())
            {
                return;
            }

            // suppress things firing while we setup
            this.generatingPairs = true;

            this.RemoveAllPairs();
            this.pointPairLayout.Controls.Clear();

            var coordSys = ((WorldView)this.CoreProject.GetMemberContainer(MandatoryContainers.WorldView)).CoordinateSystemDefinition;

            foreach (var pair in pairs)
            {
                GeoreferencingPointPairAuto newPair = this.AddPointPair(false, true) as GeoreferencingPointPairAuto;
                if (newPair != null)
                {
                    newPair.FromPoint.SetCoordinate(pair.Item1, this.CoreProject, coordSys);
                    newPair.toPoint.SetCoordinate(pair.Item3, this.CoreProject, coordSys);

                    if (!string.IsNullOrEmpty(pair.Item2))
                        newPair.SetPairHeader(pair.Item2);
                }
            }

            this.UpdatePairCountLabel();
            this.ShowPointPairFeedback();
            this.RefreshPairState();
            this.FocusPointPair(null);
            this.generatingPairs = false;
        }

        /// <summary>
        /// This method returns the set of currently enabled, currently used Point Cloud Stations.
        /// </summary>
        /// <returns> The list of point cloud stations </returns>
        private IEnumerable<PointCloudStation> GetEnabledPointCloudStations()
        {
            var lst = new List<PointCloudStation>();
            foreach (GeoreferencingStationInfo f in this.stationInfos)
            {
                if (f.IsEnable == true)
                {
                    PointCloudStation pss =
                        this.CoreProject.Concordance.Lookup(f.GetSerialNumber()) as PointCloudStation;
                    if (null != pss)
                    {
                        lst.Add(pss);
                    }
                }
            }

            return lst;
        }

        /// <summary>
        /// Initializes the component creation and order for controls in dialog
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScanGeoreferencingCmdUI));
            Infragistics.Win.Appearance buttonAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance normalAppearance = new Infragistics.Win.Appearance("DarkGray", -1);
            Infragistics.Win.Appearance highlightAppearance = new Infragistics.Win.Appearance("", -1);
            UltraExplorerBarGroup stationsGroup = new
                Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            UltraExplorerBarGroup pairsGroup = new
                Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();

            this.stationsContainer = new
                Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.stationsLayoutPanel = new
                System.Windows.Forms.TableLayoutPanel();
            this.resolveConflictsButton = new
                Infragistics.Win.Misc.UltraButton();
            this.selectionComboBox = new
                System.Windows.Forms.ComboBox();
            this.stationsGrid = new
                System.Windows.Forms.DataGridView();
            this.pairsContainer = new
                Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.pairsLayoutPanel = new
                System.Windows.Forms.TableLayoutPanel();
            this.pointPairLayout = new GeoreferencingPointPairFlowLayout();
            this.numberOfPairsLabel = new
                Infragistics.Win.Misc.UltraLabel();
            this.generatePairsButton = new
                System.Windows.Forms.Button();
            this.autoGeoreferenceCheckBox = new
                System.Windows.Forms.CheckBox();
            this.appStylistRuntime = new
                Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.statusProvider = new
                StatusProvider(this.components);
            this.explorerBar = new
                Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();

            this.ButtonPanel.SuspendLayout();
            this.stationsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stationsGrid)).BeginInit();
            this.pairsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.SuspendLayout();

            // ButtonPanel
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");

            // Cancel
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.OnCancelClicked);

            // Ok
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.CausesValidation = false;
            this.Ok.DialogResult = DialogResult.OK;
            this.Ok.Click += new System.EventHandler(this.OnOkClicked);

            // ultraExplorerBarContainerControl2
            resources.ApplyResources(this.stationsContainer, "ultraExplorerBarContainerControl2");
            ((System.Windows.Forms.Control)(this.stationsContainer)).Controls.Add(this.stationsLayoutPanel);
            ((System.Windows.Forms.Control)(this.stationsContainer)).Name = "ultraExplorerBarContainerControl2";

            // tableLayoutPanel2
            resources.ApplyResources(this.stationsLayoutPanel, "tableLayoutPanel2");
            this.stationsLayoutPanel.Controls.Add(this.resolveConflictsButton, 0, 2);
            this.stationsLayoutPanel.Controls.Add(this.selectionComboBox, 0, 1);
            this.stationsLayoutPanel.Controls.Add(this.stationsGrid, 0, 0);
            this.stationsLayoutPanel.Name = "tableLayoutPanel2";

            // ultraButton3
            resources.ApplyResources(this.resolveConflictsButton, "ultraButton3");
            buttonAppearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            buttonAppearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(211)))), ((int)(((byte)(0)))));
            buttonAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            buttonAppearance.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            buttonAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;
            this.resolveConflictsButton.Appearance = buttonAppearance;

            normalAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            highlightAppearance.BackColor = System.Drawing.SystemColors.ButtonFace;
            highlightAppearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(211)))), ((int)(((byte)(0)))));
            highlightAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
            highlightAppearance.BorderAlpha = Infragistics.Win.Alpha.Opaque;
            highlightAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            this.resolveConflictsButton.Appearances.Add(normalAppearance);
            this.resolveConflictsButton.Appearances.Add(highlightAppearance);
            this.resolveConflictsButton.Name = "ultraButton3";

            //
            // comboBox1
            //
            resources.ApplyResources(this.selectionComboBox, "comboBox1");
            this.selectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectionComboBox.FormattingEnabled = true;
            this.selectionComboBox.Name = "comboBox1";
            this.selectionComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSelectionComboChanged);

            // dataGrid1
            this.stationsGrid.AllowUserToAddRows = false;
            this.stationsGrid.AllowUserToDeleteRows = false;
            this.stationsGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.stationsGrid, "dataGrid1");
            this.stationsGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;  // Size to fit entire width
            this.stationsGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells; // Size each row automatically
            this.stationsGrid.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.stationsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.stationsGrid.Name = "dataGrid1";
            this.stationsGrid.ReadOnly = true;
            this.stationsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.stationsGrid.TabStop = false;
            this.stationsGrid.SelectionChanged += new System.EventHandler(this.OnGridSelectionChanged);

            // ultraExplorerBarContainerControl1
            resources.ApplyResources(this.pairsContainer, "ultraExplorerBarContainerControl1");
            ((System.Windows.Forms.Control)(this.pairsContainer)).Controls.Add(this.pairsLayoutPanel);
            ((System.Windows.Forms.Control)(this.pairsContainer)).Name = "ultraExplorerBarContainerControl1";

            #region tableLayoutPanel7
            resources.ApplyResources(this.pairsLayoutPanel, "tableLayoutPanel7");
            this.pairsLayoutPanel.Controls.Add(this.numberOfPairsLabel, 0, 1);
            this.pairsLayoutPanel.Controls.Add(this.generatePairsButton, 0, 0);
            this.pairsLayoutPanel.Controls.Add(this.autoGeoreferenceCheckBox, 1, 0);
            this.pairsLayoutPanel.Controls.Add(this.pointPairLayout, 0, 2);
            this.pairsLayoutPanel.Name = "tableLayoutPanel7";
            #endregion

            // 
            // GeoreferencingPointPairFlowLayout - flow layout panel holding the point pairs
            // 
            resources.ApplyResources(this.pointPairLayout, "pointPairLayout");
            this.pointPairLayout.Name = "pointPairLayout";

            #region usGeneratePairsButton
            resources.ApplyResources(this.numberOfPairsLabel, "usNumberOfPairsLabel");
            this.numberOfPairsLabel.Name = "usNumberOfPairsLabel";
            resources.ApplyResources(this.generatePairsButton, "usGeneratePairsButton");
            this.generatePairsButton.Name = "usGeneratePairsButton";
            this.generatePairsButton.UseVisualStyleBackColor = true;
            this.generatePairsButton.Click += new EventHandler(this.OnGeneratePairsClicked);
            #endregion

            #region cbxLinkToLeicaPointClouds
            // 
            // cbxLinkToLeicaPointClouds
            // 
            resources.ApplyResources(this.autoGeoreferenceCheckBox, "cbxLinkToLeicaPointClouds");
            this.autoGeoreferenceCheckBox.BackColor = SystemColors.InactiveBorder;
            this.autoGeoreferenceCheckBox.Name = "cbxLinkToLeicaPointClouds";
            this.autoGeoreferenceCheckBox.UseVisualStyleBackColor = false;
            this.autoGeoreferenceCheckBox.CheckedChanged += new EventHandler(this.OnAutoGeoreferenceCheckedChanged);
            #endregion

            // ultraExplorerBar1
            this.explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(this.explorerBar, "ultraExplorerBar1");
            this.explorerBar.AnimationEnabled = false;
            this.explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            ((System.Windows.Forms.Control)(this.explorerBar)).Controls.Add(this.stationsContainer);
            ((System.Windows.Forms.Control)(this.explorerBar)).Controls.Add(this.pairsContainer);

            // ultraExplorerBarGroup1
            stationsGroup.Container = this.stationsContainer;
            stationsGroup.Settings.ContainerHeight = 25;
            stationsGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(stationsGroup, "ultraExplorerBarGroup1");

            // ultraExplorerBarGroup2
            pairsGroup.Container = this.pairsContainer;
            pairsGroup.Settings.ContainerHeight = 340;
            pairsGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(pairsGroup, "ultraExplorerBarGroup2");

            // Ultra ExplorerBar Group
            this.explorerBar.Groups.AddRange(new UltraExplorerBarGroup[] {
            stationsGroup,
            pairsGroup});

            // Ultra Explorer Bar Group
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 1;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 1;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 1;
            this.explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 1;
            this.explorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.explorerBar.GroupSpacing = 4;

            // Ultra Explorer Bar
            this.explorerBar.Margins.Bottom = 1;
            this.explorerBar.Margins.Left = 1;
            this.explorerBar.Margins.Right = 1;
            this.explorerBar.Margins.Top = 1;
            ((System.Windows.Forms.Control)(this.explorerBar)).Name = "ultraExplorerBar1";
            this.explorerBar.SettingsKey = "";
            this.explorerBar.ShowDefaultContextMenu = false;
            ((System.Windows.Forms.Control)(this.explorerBar)).TabStop = false;

            // ScanGeoreferencingCmdUI
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerBar);
            this.Name = "ScanGeoreferencingCmdUI";
            this.Controls.SetChildIndex(this.explorerBar, 0);
            this.Controls.SetChildIndex(this.ButtonPanel, 0);

            this.ButtonPanel.ResumeLayout(false);
            this.ButtonPanel.PerformLayout();
            this.stationsLayoutPanel.ResumeLayout(false);
            this.stationsLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stationsGrid)).EndInit();
            this.pairsLayoutPanel.ResumeLayout(false);
            this.pairsLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Recalculates the transformation after a change of a to point.
        /// </summary>
        private void RecalculateAfterToPointChange()
        {
            if (this.toPointRecalculationPending == true)
            {
                this.toPointRecalculationPending = false;
                this.RecomputeTransformation();
                this.UpdatePairFocus();
            }
        }

        /// <summary>
        /// Recalculates the transformation after a change of a from point.
        /// </summary>
        private void RecalculateAfterFromPointChange()
        {
            if (this.fromPointRecalculationPending == true)
            {
                this.fromPointRecalculationPending = false;
                this.RecomputeTransformation();
                this.UpdatePairFocus();
            }
        }

        /// <summary>
        /// Recalculates the transformation after the Enter key was pressed in a from point.
        /// </summary>
        private void RecalculateAfterFromEnter()
        {
            if (this.fromPointRecalculationPending == true)
            {
                this.fromPointRecalculationPending = false;
                this.RecomputeTransformation();
                this.UpdatePairFocus();
            }
        }
        #endregion

        private delegate void ResolveConflictsCallback();
    }
}
