/*
 * A Windows Forms control that shows registration target points in a grid, bound through a
 * BindingSource, and holds georeferencing point pair controls inside a flow layout panel. Callers
 * set the related entity once, either a registrable entity or a trajectory version, and
 * RelatedScans uses that entity together with Scope to pick which scans apply. Callers can add
 * extra grid columns by name, and duplicate names are rejected. On load, RefreshAll runs once
 * unless the control is in design mode or has already been refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Epm;
using Brimeto.Vce.ExchangeEntities;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.Scanning.Jobs;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Client.MVR;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.Utilities;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class GeoReferencedControlPoints : UserControl
    {
        /// <summary>
        /// Captured in the constructor because base.DesignMode depends on the control's site, which
        /// is not yet assigned during construction, whereas LicenseManager.UsageMode already
        /// reports designer hosting at that point.
        /// </summary>
        private readonly bool _licenseModeDesign;
        /// <summary>
        /// When true, the load handler skips RefreshAll.
        /// </summary>
        private bool _didInitialRefresh;
        
        /// <summary>
        /// List of guids of the hoops windows displayed in the splitscreenview of the applicaiton.
        /// </summary>
        private readonly Guid[] _hoopViews =
        {
            DisplayWindow.Hoops3DViewGUID, 
            DisplayWindow.HoopsAerialStationViewGUID,
            DisplayWindow.HoopsStationViewGUID,
            DisplayWindow.HoopsPlanViewGUID                                    
        };

        /// <summary>
        /// Unique identifier of this control grouping all georeferencing currently displayed.
        /// </summary>
        private readonly Guid _groupingGuid = Guid.NewGuid();
        /// <summary>
        /// Bag for each georeferencing control to hold all its graphics entities.
        /// </summary>
        private Dictionary<GeoreferencingPointPair, OverlayBag> _dictGeoreferencingControlBags = new Dictionary<GeoreferencingPointPair, OverlayBag>();

        private Project _project;
        private ICanBeRegistered _relatedEntity;
        /// <summary>
        /// Set only by the ICanBeRegistered overload of SetRelatedEntity, where it makes a second
        /// call to that overload throw.
        /// </summary>
        private bool _relatedEntitySet;
        private DataGridViewSelectedRowCollection _selectedCPs;
        private GeoreferencingPointPair _selectedRegEntry;
        private GeoreferencingPointPair _selectedLocEntry;
        private bool _georeferencingControlIsAdded;

        private List<Point3D> _adjustedTargetCoordinates = new List<Point3D>();
        private List<Point3D> _unadjustedTargetCoordinates = new List<Point3D>();
        private IEnumerable<IAdjustedTarget> _adjustedTargets;
        private bool _isSelectingRegistrationTargets;
        private TrajectoryVersion _relatedVersionedTrajectory = null;
        private Dictionary<GeoreferencingPointPair, RegistrationControlPoint> _mapCPInstanceAndTarget = new Dictionary<GeoreferencingPointPair, RegistrationControlPoint>();
        private RegistrationControlPoint _relatedTarget = null;
        private LastDisplayedScans _lastDisplayedScans;
        private int _selectedIndex = 2;
        private object lockObject = new object();        

        /// <summary>
        /// Browsable(false) hides this delegate from the designer property grid.
        /// </summary>
        [Browsable(false)]
        public Func<string> TargetPointNamePrefix;

        public GeoReferencedControlPoints()
        {
            InitializeComponent();
            _licenseModeDesign = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        /// <summary>
        /// DefaultValue only tells the designer which value to leave out of serialization; it does
        /// not initialise the property.
        /// </summary>
        [Category("Mobile Mapping"), DefaultValue(false)]
        public bool ShowFullTargetNames { get; set; }

        public EventHandler ResetValuesAction { get; set; }

        [Browsable(false), DefaultValue(false)]
        public bool AllowPairDuplicates { get; set; }

        /// <summary>
        /// The auto-property starts at the enum's zero value, whatever the DefaultValue attribute
        /// says, so a control created in code keeps that value until Scope is assigned.
        /// </summary>
        [Browsable(false), DefaultValue(RegistrationScope.Standalone)]
        public RegistrationScope Scope { get; set; }

        [DefaultValue(false)]
        public bool EnableMultipleTargetPicking { get; set; }

        public bool IsClosing;

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers that add or remove entries
        /// change the control's own map.
        /// </summary>
        public Dictionary<GeoreferencingPointPair, RegistrationControlPoint> MapCPInstanceAndTarget
        {
            get
            {
                return _mapCPInstanceAndTarget;
            }
        }

        /// <summary>
        /// Hides the base property: it is true whenever the control was constructed under the
        /// designer, and otherwise defers to base.DesignMode.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected new bool DesignMode
        {
            get
            {
                if (!_licenseModeDesign)
                {
                    return base.DesignMode;
                }
                return true;
            }
        }

        /// <summary>
        /// Reads the binding source's data source as a list, giving null when _bsTargets is null or
        /// holds a different type. The setter reassigns only a different list reference and then
        /// calls ResetBindings(true) so the grid rereads its schema. Assigning the same list again
        /// does not refresh the grid, so changes made in place need their own reset.
        /// </summary>
        private List<RegistrationControlPoint> RegistrationTargetPoints
        {
            get
            {
                return _bsTargets?.DataSource as List<RegistrationControlPoint>;
            }
            set
            {
                if (_bsTargets != null)
                {
                    if (_bsTargets.DataSource != value)
                    {
                        _bsTargets.DataSource = value;
                        _bsTargets.ResetBindings(true);
                    }
                }
            }
        }

        private List<RegistrationControlPoint> SelectedRegistrationTargetPoints
        {
            get
            {
                // Projects every selected row to its bound item, in the order of the SelectedRows
                // collection, which need not match display order. The result is an empty list when
                // no row is selected.
                return (from x in _dgvTargets.SelectedRows.Cast<DataGridViewRow>()
                        select (RegistrationControlPoint)x.DataBoundItem).ToList();
            }
        }

        private RegistrationControlPoint SelectedRegistrationTargetPoint
        {
            get
            {
                // Requires the grid to have a current row, because CurrentRow is dereferenced
                // directly.
                return (RegistrationControlPoint)_dgvTargets.CurrentRow.DataBoundItem;
            }
        }

        /// <summary>
        /// Without a trajectory version, this falls back on the related entity's active scans, or
        /// null if no entity is set. With one, Mission gives the mission scans, Standalone gives
        /// the trajectory's generated scans, and any other scope gives null. For example, a
        /// trajectory version with Scope set to Mission returns GeneratedMissionScans.
        /// </summary>
        private IEnumerable<GeneratedScan> RelatedScans
        {
            get
            {
                if (_relatedVersionedTrajectory == null)
                {
                    return _relatedEntity?.ActiveRelatedScans;
                }

                switch (Scope)
                {
                    case RegistrationScope.Mission:
                        return _relatedVersionedTrajectory.GeneratedMissionScans;

                    case RegistrationScope.Standalone:
                        if (_relatedVersionedTrajectory == null)
                        {
                            return _relatedEntity?.ActiveRelatedScans;
                        }

                        return _relatedVersionedTrajectory.GeneratedScans;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Gets the registration points of this control, that is the control points used to constrain 
        /// the targets with this set of point pairs.
        /// </summary>
        private IEnumerable<GeoreferencingPointPair> GeoreferencingPointPairs
        {
            get
            {
                // Enumerates lazily, so each read reflects the flow layout's current direct
                // children, and child controls of other types are skipped.
                return this._georeferencingPointPairFlowLayout.Controls.OfType<GeoreferencingPointPair>();
            }
        }
        
        private bool TargetsChangedManually { get; set; } = false;

        /// <summary>
        /// Only the first call of this overload succeeds. A null argument throws before anything is
        /// assigned, which leaves the flag false so a later call can still succeed.
        /// </summary>
        public void SetRelatedEntity(ICanBeRegistered relatedEntity)
        {
            if (_relatedEntitySet)
            {
                throw new InvalidOperationException("Instance of class GeoreferencedControlPoints already has a related entity set.");
            }

            _relatedEntity = relatedEntity ?? throw new ArgumentNullException("relatedEntity", "Must be set to a non-null value");
            _relatedEntitySet = true;
        }

        /// <summary>
        /// Rejected once _relatedEntity is set by either overload. Accepts only a registrable
        /// entity or a trajectory version.
        /// </summary>
        public void SetRelatedEntity(IMobileMappingMissionMember relatedEntity)
        {
            if (_relatedEntity != null)
            {
                throw new InvalidOperationException("Instance of class GeoreferencedControlPoints already has a TrajectoryVersion entity set.");
            }

            if (relatedEntity == null)
            {
                throw new ArgumentNullException("relatedEntity", "Must be set to a non-null value");
            }

            // The ICanBeRegistered test runs first, so an object that is also a TrajectoryVersion
            // is stored as the registrable entity and not as the trajectory.
            if(relatedEntity is ICanBeRegistered icbr)
            {
                _relatedEntity = icbr;
            }
            else if (relatedEntity is TrajectoryVersion tv)
            {
                _relatedVersionedTrajectory = tv;
            }
            else
            {
                throw new ArgumentException("relatedEntity must be either a ICanBeRegistered or a TrajectoryVersion");
            }
        }

        /// <summary>
        /// Columns are matched by Name, so a duplicate name throws even when the header text
        /// differs. DataPropertyName binds the cell to that property of each bound item.
        /// </summary>
        public void AddCheckBoxColumn(string columnName, string headerText, string dataPropertyName)
        {
            if (_dgvTargets.Columns.Contains(columnName))
            {
                throw new ArgumentException("Cannot added duplicated column, a column named " + columnName);
            }

            _dgvTargets.Columns.Add(new DataGridViewCheckBoxColumn
            {
                Name = columnName,
                HeaderText = headerText,
                DataPropertyName = dataPropertyName,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
            });
        }

        /// <summary>
        /// Works like AddCheckBoxColumn, except that callers may override the per-column auto-size
        /// mode.
        /// </summary>
        public void AddGridTextColumn(string columnName, string headerText, string dataPropertyName, DataGridViewAutoSizeColumnMode autoSizeMode = DataGridViewAutoSizeColumnMode.AllCells)
        {
            if (_dgvTargets.Columns.Contains(columnName))
            {
                throw new ArgumentException("Cannot added duplicated column, a column named " + columnName);
            }

            _dgvTargets.Columns.Add(new DataGridViewTextBoxColumn
            {
                Name = columnName,
                HeaderText = headerText,
                DataPropertyName = dataPropertyName,
                AutoSizeMode = autoSizeMode
            });
        }

        /// <summary>
        /// Resizes once by the current content; it does not set a lasting auto-size mode on the
        /// grid.
        /// </summary>
        public void AutoResizeColumns(DataGridViewAutoSizeColumnsMode resizeMode = DataGridViewAutoSizeColumnsMode.AllCells)
        {
            _dgvTargets.AutoResizeColumns(resizeMode);
        }

        /// <summary>
        /// The DesignMode check keeps data loading out of the designer surface, and
        /// _didInitialRefresh stops a repeated refresh if another path has already loaded the data.
        /// </summary>
        private void UCRegistrationManagerLoad(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (!_didInitialRefresh)
                {
                    RefreshAll();
                }
            }
        }

        /// <summary>
        /// Designer-managed child controls; _bsTargets feeds _dgvTargets, and
        /// _georeferencingPointPairFlowLayout hosts the point pair controls that
        /// GeoreferencingPointPairs enumerates.
        /// </summary>
        private IContainer components;
        private BindingSource _bsTargets;
        private ToolTip _toolTip;
        private SplitContainer _splitContainer;
        private GroupBox _gbTargets;
        private DataGridView _dgvTargets;
        private TableLayoutPanel _tlpTargetButtons;
        private Button _btnPrimary;
        private Button _btnSecondary;
        private GroupBox _gbControlPoints;
        private Panel _pnlControlPoints;
        private GeoreferencingPointPairFlowLayout _georeferencingPointPairFlowLayout;
        private DataGridViewTextBoxColumn _colTargetName;
        private CheckBox _chkOption;
        private DataGridViewTextBoxColumn _colTargetInfo;
        private Button _btnTertiary;
    }
}
