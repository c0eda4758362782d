// Stand-in for Brimeto.Vce.UI.Controls.Adapters.InputSettingsAdapter of the host application: hands the cursors the user's
// input settings (snapping and the like) as the UI SDK's IInputSettings. It lives here, above the UI SDK (118), as it implements
// that interface: it reads and writes the application's current settings (InputSettings.Current) where the host set them, and
// otherwise keeps plain settings of its own (no snaps, no project assumed).
using System;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.Controls.Adapters
{
    public class InputSettingsAdapter : IInputSettings
    {
        private static IInputSettings Current => InputSettings.Current;

        private ISnapCommand[] snapCommands = new ISnapCommand[0];
        private int pickAperture = 5;
        private bool useEntityGrips, displayElevation, overrideEntityGrips, dynamicPixelPick, selectPolygonsByFace, overrideHighlightLines;
        private Color backgroundColor = Color.Black, cursorColor = Color.White;
        private OrthoSnapModes runningOrthoSnapMode;
        private Action<uint> postFilterAction;
        private readonly System.Reactive.Subjects.BehaviorSubject<IProject> noProject = new System.Reactive.Subjects.BehaviorSubject<IProject>(null);

        public ISnapCommand[] SnapCommandList { get => Current?.SnapCommandList ?? snapCommands; set { if (Current != null) Current.SnapCommandList = value; else snapCommands = value; } }
        public CyrarexTheme Theme => Current?.Theme ?? default(CyrarexTheme);
        public IObservable<IProject> AssumedProjectObservable => Current?.AssumedProjectObservable ?? noProject;
        public IObservable<IProject> AssumedProjectChangingObservable => Current?.AssumedProjectChangingObservable ?? noProject;
        public IProject AssumedProject => Current?.AssumedProject;
        public IDisposable ShowWaitCursor() => Current?.ShowWaitCursor() ?? System.Reactive.Disposables.Disposable.Empty;
        public int PickAperture { get => Current?.PickAperture ?? pickAperture; set { if (Current != null) Current.PickAperture = value; else pickAperture = value; } }
        public bool UseEntityGrips { get => Current?.UseEntityGrips ?? useEntityGrips; set { if (Current != null) Current.UseEntityGrips = value; else useEntityGrips = value; } }
        public bool DisplayElevationInSelectedList { get => Current?.DisplayElevationInSelectedList ?? displayElevation; set { if (Current != null) Current.DisplayElevationInSelectedList = value; else displayElevation = value; } }
        public bool RunningSnapsUsePicking => Current?.RunningSnapsUsePicking ?? false;
        public Color BackgroundColor { get => Current?.BackgroundColor ?? backgroundColor; set { if (Current != null) Current.BackgroundColor = value; else backgroundColor = value; } }
        public Color CursorColor { get => Current?.CursorColor ?? cursorColor; set { if (Current != null) Current.CursorColor = value; else cursorColor = value; } }
        public SnapMode[] RunningSnaps => Current?.RunningSnaps ?? new SnapMode[0];
        public bool OverrideEntityGrips { get => Current?.OverrideEntityGrips ?? overrideEntityGrips; set { if (Current != null) Current.OverrideEntityGrips = value; else overrideEntityGrips = value; } }
        public bool DynamicPixelPickCursor { get => Current?.DynamicPixelPickCursor ?? dynamicPixelPick; set { if (Current != null) Current.DynamicPixelPickCursor = value; else dynamicPixelPick = value; } }
        public bool ClearVisualSnaps { set { if (Current != null) Current.ClearVisualSnaps = value; } }
        public bool CoordinateEditorWithPixelPickerMode => Current?.CoordinateEditorWithPixelPickerMode ?? false;
        public bool SelectPolygonsByFace { get => Current?.SelectPolygonsByFace ?? selectPolygonsByFace; set { if (Current != null) Current.SelectPolygonsByFace = value; else selectPolygonsByFace = value; } }
        public IViewSupportsCursor AssumedCursorSupportingView => Current?.AssumedCursorSupportingView;
        public bool OverrideHighlightLinesOnMove { get => Current?.OverrideHighlightLinesOnMove ?? overrideHighlightLines; set { if (Current != null) Current.OverrideHighlightLinesOnMove = value; else overrideHighlightLines = value; } }
        public Color HighlightColor => Current?.HighlightColor ?? Color.Yellow;
        public OrthoSnapModes RunningOrthoSnapMode { get => Current != null ? Current.RunningOrthoSnapMode : runningOrthoSnapMode; set { if (Current != null) Current.RunningOrthoSnapMode = value; else runningOrthoSnapMode = value; } }
        public OrthoSnapModes OrthoSnapMode => Current != null ? Current.OrthoSnapMode : runningOrthoSnapMode;
        public ISubcommandLauncher CommandLauncher => Current?.CommandLauncher;
        public Action<uint> PostFilterAction { get => Current != null ? Current.PostFilterAction : postFilterAction; set { if (Current != null) Current.PostFilterAction = value; else postFilterAction = value; } }

        public event EventHandler PickApertureChanged { add { if (Current != null) Current.PickApertureChanged += value; } remove { if (Current != null) Current.PickApertureChanged -= value; } }
        public event EventHandler PixelPickApertureChanged { add { if (Current != null) Current.PixelPickApertureChanged += value; } remove { if (Current != null) Current.PixelPickApertureChanged -= value; } }
        public event EventHandler RunningSnapsChanged { add { if (Current != null) Current.RunningSnapsChanged += value; } remove { if (Current != null) Current.RunningSnapsChanged -= value; } }

        public bool SnapsUsePicking(SnapMode[] overrides) => Current?.SnapsUsePicking(overrides) ?? false;
        public SnapMode[] ValidateSnaps(SnapMode[] value) => Current != null ? Current.ValidateSnaps(value) : value;

        public void LaunchHelperCommand(string quickselect, EventHandler action, params object[] parameters)
        {
            if (Current != null) Current.LaunchHelperCommand(quickselect, action, parameters);
            else action?.Invoke(this, EventArgs.Empty);
        }

        public IEnumerable<Brimeto.Sdk.UserInterfaces.IMenuItemController> GetSelectionDependentContextVerbs(IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternateSelection)
            => Current?.GetSelectionDependentContextVerbs(sendingView, clickPosition, alternateSelection) ?? new Brimeto.Sdk.UserInterfaces.IMenuItemController[0];
    }
}
