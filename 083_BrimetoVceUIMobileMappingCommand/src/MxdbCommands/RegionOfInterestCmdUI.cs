/*
 * Backs the parameter panel for a region-of-interest command. The constructor takes the mission
 * and trajectory version from the bound command and pre-fills the name box from them. It also
 * limits the location editor to geographic and projected coordinate systems and derives a
 * comparison tolerance from the decimal-place count. The properties keep the 2D and 3D flags
 * mutually exclusive, let the original view be set only once, and resolve the core project through
 * the currently open office project.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    /// <summary>
    /// The command UI class for Region Of Interest Creator.
    /// </summary>
    public partial class RegionOfInterestCmdUI : CommandUI
    {
        #region Fields

        private UltraExplorerBar ExplorerBarParameters;
        private StatusProvider StatusProviderParameters;
        private UltraExplorerBarContainerControl ExplorerBarContainerControlParameters;
        private BrimetoColor BrimetoColorParameters;
        private Label LocationLabel;
        private Button NavigatingStepBackButton;
        private Button NavigatingStepForwardButton;
        private Label StepLabel;
        private DistanceEdit LengthParameters;
        private DistanceEdit WidthParameters;
        private DistanceEdit HeightParameters;
        private Label HeightLabel;
        private DistanceEdit StepParameters;
        private Label LenghtLabel;
        private Label WidthLabel;
        private IContainer components;
        private Label RegionNameLabel;
        private TextBox NameValue;
        private CoordinateEdit CoordinateLocation;
        private Label XLabel;
        private Label YLabel;
        private Label ZLabel;
        private NumericEdit Ycoordinate;
        private NumericEdit Xcoordinate;
        private SelectWithMousePolicy selectWithMousePolicy;

        /// <summary>
        /// Stays null after construction unless a mission was supplied, in which case it becomes
        /// true.
        /// </summary>
        public bool? IsMobileMappingProject;
        public bool UseDefaultValues;
        public double DefaultHeight;
        public double DefaultWidth;
        public double DefaultLength;
        public double DefaultNavigationStep;

        private double currentHeight;
        private double currentWidth;
        private double currentLength;
        private double currentNavigationStep;
        private Point3D regionLocation;
        private double rotationAngle;
        private double rotationStep;
        private bool hotkeysEnabled;
        private bool is2D;
        private bool is3D;
        private bool hotkeysInitialized;
        /// <summary>
        /// Drives the tolerance computed in the constructor.
        /// </summary>
        private readonly int decimalPlaces;
        private double tolerance;
        private MobileMappingMission currentMission;
        private TrajectoryVersion currentTrajectoryVersion;
        private bool isUpdating;
        private IHoopsView hoopsView;
        private IHoopsView originalHoopsView;
        private GlobalHotkey primaryHotkey;
        private GlobalHotkey secondaryHotkey;
        /// <summary>
        /// Starts true, unlike the other hotkey flags, which start false by default.
        /// </summary>
        private bool hotkeysRegistered = true;

        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of <see cref="RegionOfInterestCmdUI"/> class
        /// </summary>
        /// <param name="Command">The bound command.</param>
        public RegionOfInterestCmdUI(Brimeto.Vce.UI.Interfaces.ICommand Command)
            : base(Command)
        {
            this.selectWithMousePolicy = new SelectWithMousePolicy(((IManageLifetimeScope)Server.TheServer).ServiceProvider.GetService(typeof(IClientSupport)) as IClientSupport);
            RegionOfInterestCmd CommandObject;
            // The cast throws if the bound command is not a RegionOfInterestCmd, so this UI can
            // only be built for that command.
            CommandObject = (RegionOfInterestCmd)Command;
            this.currentMission = CommandObject.CurrentMission;
            this.currentTrajectoryVersion = CommandObject.CurrentTrajectoryVersion;
            // Runs before the following lines, which use CoordinateLocation and NameValue.
            this.InitializeComponent();
            this.CoordinateLocation.AllowedCStypes = new List<CoordinateSystemtype> { CoordinateSystemtype.Geographic, CoordinateSystemtype.Projection };
            if (this.currentMission != null)
            {
                this.IsMobileMappingProject = true;
                // With a mission but no trajectory version, the null-conditional yields null,
                // which leaves the text box empty.
                this.NameValue.Text = this.currentTrajectoryVersion?.FullName;
            }

            // Sets the tolerance one decimal place finer than the displayed precision: with
            // decimalPlaces = 2 it is 10^-3 = 0.001.
            this.tolerance = Math.Pow(10.0, -(this.decimalPlaces + 1));
        }
        #endregion

        #region Properties

        public bool Is2D
        {
            get
            {
                return this.is2D;
            }
            // Setting either flag also sets the other to the opposite value, so exactly one of
            // Is2D and Is3D is true once either has been assigned.
            set
            {
                this.is2D = value;
                this.is3D = !value;
            }
        }

        public bool Is3D
        {
            get
            {
                return this.is3D;
            }
            set
            {
                this.is3D = value;
                this.is2D = !value;
            }
        }

        public IHoopsView OriginalHoopsView
        {
            get
            {
                return this.originalHoopsView;
            }
            // Only the first non-null value is kept, and later assignments are ignored, so the
            // view captured first can still be restored afterwards.
            set
            {
                if (this.originalHoopsView == null)
                {
                    this.originalHoopsView = value;
                }
            }
        }

        private Project CoreProject
        {
            get
            {
                // Returns null when no project is open rather than throwing, so callers must check
                // for null.
                Brimeto.Vce.UI.UIManager.UIProject UiProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject;
                if (UiProject == null)
                {
                    return null;
                }
                return UiProject.VceCoreProject;
            }
        }
        #endregion
    }
}
