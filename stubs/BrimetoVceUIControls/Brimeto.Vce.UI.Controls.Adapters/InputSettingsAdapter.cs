// Stand-in for Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter of the host application: hands the cursors the user's
// input settings (snapping and the like) as the UI SDK's IInputSettings; plain, it holds them in memory, and the project
// assumed is the office's current one.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.Controls.Adapters
{
    public class InputSettingsAdapter : IInputSettings
    {
        private int pickAperture = 5;
        private SnapMode[] runningSnaps = new SnapMode[0];

        public ISnapCommand[] SnapCommandList { get; set; } = new ISnapCommand[0];
        public CyrarexTheme Theme => default(CyrarexTheme);

        public IProject AssumedProject => Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CurrentProject?.VceCoreProject;
        public IObservable<IProject> AssumedProjectObservable => System.Reactive.Linq.Observable.Return(AssumedProject);
        public IObservable<IProject> AssumedProjectChangingObservable => System.Reactive.Linq.Observable.Empty<IProject>();

        /// <summary>The host shows the wait cursor until the result is disposed.</summary>
        public IDisposable ShowWaitCursor() => new Brimeto.Vce.UI.Controls.PostWaitCursor();

        public int PickAperture
        {
            get => pickAperture;
            set
            {
                if (pickAperture == value) return;
                pickAperture = value;
                PickApertureChanged?.Invoke(this, EventArgs.Empty);
                PixelPickApertureChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool UseEntityGrips { get; set; } = true;
        public bool DisplayElevationInSelectedList { get; set; }
        public bool RunningSnapsUsePicking => SnapsUsePicking(RunningSnaps);
        public Color BackgroundColor { get; set; } = Color.Black;
        public Color CursorColor { get; set; } = Color.Yellow;

        public SnapMode[] RunningSnaps
        {
            get => runningSnaps;
            set
            {
                runningSnaps = ValidateSnaps(value);
                RunningSnapsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool OverrideEntityGrips { get; set; }
        public bool DynamicPixelPickCursor { get; set; }
        public bool ClearVisualSnaps { set { } }
        public bool CoordinateEditorWithPixelPickerMode => false;
        public bool SelectPolygonsByFace { get; set; }
        public IViewSupportsCursor AssumedCursorSupportingView { get; set; }
        public bool OverrideHighlightLinesOnMove { get; set; }
        public Color HighlightColor => Color.Cyan;
        public OrthoSnapModes RunningOrthoSnapMode { get; set; }
        public OrthoSnapModes OrthoSnapMode => RunningOrthoSnapMode;
        public ISubcommandLauncher CommandLauncher => Brimeto.Vce.UI.Controls.InputSettings.CommandLauncher;

        public event EventHandler PickApertureChanged;
        public event EventHandler PixelPickApertureChanged;
        public event EventHandler RunningSnapsChanged;

        /// <summary>Snapping picks an entity unless no snap mode is given.</summary>
        public bool SnapsUsePicking(SnapMode[] overrides) => overrides != null && overrides.Length > 0;

        /// <summary>The snap modes without repeats (none for none).</summary>
        public SnapMode[] ValidateSnaps(SnapMode[] value) => (value ?? new SnapMode[0]).Distinct().ToArray();

        /// <summary>Runs the helper command by its key, then the action.</summary>
        public void LaunchHelperCommand(string quickselect, EventHandler action, params object[] parameters)
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor?.ExecuteCommand(quickselect, parameters);
            action?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The stand-in offers no context verbs of its own.</summary>
        public IEnumerable<Brimeto.Sdk.UserInterfaces.IMenuItemController> GetSelectionDependentContextVerbs(IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternateSelection)
            => Enumerable.Empty<Brimeto.Sdk.UserInterfaces.IMenuItemController>();

        public Action<uint> PostFilterAction { get; set; }
    }
}
