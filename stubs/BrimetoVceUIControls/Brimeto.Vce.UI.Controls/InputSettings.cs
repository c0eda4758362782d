// Stand-in for Brimeto.Vce.UI.Controls.InputSettings of the host application: static access to the application's current input
// settings (the UI SDK's IInputSettings), which the host (here the runner or a test) sets.
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.Controls
{
    public static class InputSettings
    {
        /// <summary>The application's input settings.</summary>
        public static IInputSettings Current { get; set; }

        /// <summary>Starts the host's subcommands (e.g. a report's own output command).</summary>
        public static ISubcommandLauncher CommandLauncher => Current?.CommandLauncher;

        // The host's point cloud display and scanning settings (kept here for the session; the commands save what they change
        // to the options themselves).
        public const string OptionSdeViewSettingsShading = "SdeViewSettingsShading";
        public static double SdeContrastValue { get; set; }
        public static double SdeBrightnessValue { get; set; }
        public static double SdeBlendingValue { get; set; }
        public static bool SdeUseBlendedDisplay { get; set; }
        public static int SdePointSize { get; set; } = 1;
        public static double SdePeriodForColorByElevation { get; set; } = 10.0;
        public static double SdeInitialElevationForColorByElevation { get; set; }
        public static bool SdeDisplayModeIsApplying { get; set; }
        public static Brimeto.Vce.Scanning.DataContract.ShadingMode SdeShading { get; set; }
        public static int SdeMaxPointsSpatialSampling { get; set; } = 1000000;
        public static int SdeMaxPointsRandomSampling { get; set; } = 1000000;
        public static int SdeMaxPointsMeasureVolume { get; set; } = 1000000;
        public static bool PointCloudParametersChanged { get; set; }
        public static bool DisplayScansInViewTitle { get; set; }
        public static double LimitSliceThickness { get; set; }
        public static double GridVolumeCellSize { get; set; } = 1.0;
        public static bool GridVolumeDisplayEdges { get; set; }
        public static Brimeto.Vce.Graphics.GridVolumeColorMap GridVolumeColorMap { get; set; }
        public static Brimeto.Vce.Graphics.GridVolumeRenderingType GridVolumeRenderingType { get; set; }
        public static System.Drawing.Color CursorColor { get; set; } = System.Drawing.Color.Yellow;
        public static System.Drawing.Color BackgroundColor { get; set; } = System.Drawing.Color.Black;

        private static System.Drawing.Color referenceScanColor = System.Drawing.Color.Red;
        private static System.Drawing.Color movingScanColor = System.Drawing.Color.Green;

        /// <summary>Raised when the colour of the reference or the moving scans changes.</summary>
        public static event System.EventHandler ScanColorChanged;

        public static System.Drawing.Color ReferenceScanColor
        {
            get => referenceScanColor;
            set { referenceScanColor = value; ScanColorChanged?.Invoke(null, System.EventArgs.Empty); }
        }

        public static System.Drawing.Color MovingScanColor
        {
            get => movingScanColor;
            set { movingScanColor = value; ScanColorChanged?.Invoke(null, System.EventArgs.Empty); }
        }

        public static Brimeto.Vce.Interfaces.PointCloudIntegration.VisibilityMode SdeVisibility { get; set; } = Brimeto.Vce.Interfaces.PointCloudIntegration.VisibilityMode.NoVisibility;

        /// <summary>Starts one of the host's helper commands by its key (through the application's input settings).</summary>
        public static void LaunchHelperCommand(string key, System.EventHandler action, params object[] parameters)
            => Current?.LaunchHelperCommand(key, action, parameters);

        /// <summary>The verbs the host offers in a context menu for the selection: cut, delete and properties (disabled with nothing selected).</summary>
        public static Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetSelectionDependentContextVerbs(object view, System.Drawing.Point location, Brimeto.Vce.Core.SelectionCollection items)
        {
            bool any = items != null && items.Count > 0;
            return new Brimeto.Sdk.UserInterfaces.IMenuItemController[]
            {
                new CommandMenuItem("Edit.Cut", "Cut") { Enabled = any },
                new CommandMenuItem("Delete", "Delete") { Enabled = any },
                new CommandMenuItem("Properties", "Properties") { Enabled = any },
            };
        }
    
        /// <summary>The half size of the pick box around the cursor, in pixels.</summary>
        public static int PickAperture { get; set; } = 5;
        /// <summary>The application's colour theme (the stand-in runs with the default one).</summary>
        public static Brimeto.Vce.UI.Client.CyrarexTheme CyrarexTheme { get; set; } = Brimeto.Vce.UI.Client.CyrarexTheme.Default;
        /// <summary>The colour highlighted items are drawn in: the current input settings' (yellow without them).</summary>
        public static System.Drawing.Color HighlightColor => Current?.HighlightColor ?? System.Drawing.Color.Yellow;

        /// <summary>Whether the limit slice (the cutting plane and its thickness) limits what is picked and exported.</summary>
        public static bool ApplyCuttingPlane { get; set; }

        /// <summary>Raised when the user changes the views' background colour (panels redraw their overlays in a colour that shows).</summary>
        public static event System.EventHandler BackgroundColorChanged;

        /// <summary>Whether 3-D views keep their rotation limited; whether a limit box shows its vertex, planar and axis grips.</summary>
        public static bool Limit3dRotation { get; set; } = true;
        public static bool ShowLimitBoxVertexGrips { get; set; }
        public static bool ShowLimitBoxPlanarGrips { get; set; }
        public static bool ShowLimitBoxAxisGrips { get; set; }
}
}
