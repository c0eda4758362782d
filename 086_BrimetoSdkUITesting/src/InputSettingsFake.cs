/*
 * Input settings test double that tracks the assumed project and publishes changes through two Rx
 * subjects. The changing subject receives the outgoing project, and a BehaviorSubject receives
 * each new value, including null. Every non-null assumed project creates a fresh ViewFake, which
 * AssumedCursorSupportingView returns. CreateNewProject and OpenProject use Server.TheServer to
 * make the new project assumed and then close the previous one. Dispose clears the project,
 * disposes both subjects and disposes the server. Most other settings are plain properties or
 * fixed return values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Testing
{
    public class InputSettingsFake : ReactiveObject, IInputSettings
    {
        /// <summary>
        /// Created with the fake; each assumed project gets a fresh ViewFake.
        /// </summary>
        private Subject<IProject> m_AssumedProjectChangingObservable;
        /// <summary>
        /// Starts at null and replays its latest value to each new subscriber, so a subscriber at
        /// once receives the current project, or null before any is assumed.
        /// </summary>
        private BehaviorSubject<IProject> m_AssumedProjectObservable;
        private IProject m_AssumedProject;

        public InputSettingsFake()
        {
            m_AssumedProjectChangingObservable = new Subject<IProject>();
            m_AssumedProjectObservable = new BehaviorSubject<IProject>(null);
            // Nulls are filtered out so that clearing the project builds no view. Subscribing here
            // means every later non-null assignment replaces ViewFake.
            m_AssumedProjectObservable.Where(project => project != null).Subscribe(CreateViewFake);
        }

        private void OnEvents()
        {
            // Each event is raised with a null sender and EventArgs.Empty. An event with no
            // subscribers is skipped.
            PickApertureChanged?.Invoke(null, EventArgs.Empty);
            PixelPickApertureChanged?.Invoke(null, EventArgs.Empty);
            RunningSnapsChanged?.Invoke(null, EventArgs.Empty);
        }

        public IProject CreateNewProject()
        {
            var oldAssumedProject = AssumedProject;
            // Clearing first makes the subscribers see the old project on the changing subject,
            // then null, then the new project. The changing subject does not fire a second time
            // because the current value is already null.
            AssumedProject = null;
            var newProject = Server.TheServer.Add().ToCore();
            newProject.Add(typeof(Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings));
            AssumedProject = newProject;
            if(oldAssumedProject != null)
            {
                // The old project is closed only after the new one is assumed, so it is still open
                // while subscribers react to the switch.
                Server.TheServer.Close(oldAssumedProject);
            }
            return AssumedProject;
        }

        public IProject OpenProject(string filePath)
        {
            var oldAssumedProject = AssumedProject;
            // Without a clearing step, subscribers get the old project on the changing subject and
            // then the opened project directly, with no null in between.
            AssumedProject = Server.TheServer.Open(filePath, false).ToCore();
            if(oldAssumedProject != null)
            {
                Server.TheServer.Close(oldAssumedProject);
            }
            return AssumedProject;
        }

        public CyrarexTheme Theme { get; }

        public IObservable<Brimeto.Vce.Interfaces.Client.IProject> AssumedProjectObservable { get => m_AssumedProjectObservable; }

        public IObservable<Brimeto.Vce.Interfaces.Client.IProject> AssumedProjectChangingObservable { get => m_AssumedProjectChangingObservable; }

        public Brimeto.Vce.Interfaces.Client.IProject AssumedProject { get => m_AssumedProject;
            set
            {
                // Assigning the project already assumed emits nothing. The changing subject fires
                // only when there was a non-null previous project.
                if (m_AssumedProject != value)
                {
                    if(m_AssumedProject != null)
                    {
                        m_AssumedProjectChangingObservable.OnNext(m_AssumedProject);
                    }
                    m_AssumedProject = value;
                    m_AssumedProjectObservable.OnNext(m_AssumedProject);
                }
            }
        }
        public IDisposable ShowWaitCursor()
        {
            // Disposing the returned object does nothing.
            return Disposable.Empty;
        }

        public int PickAperture { get; set; }
        public bool UseEntityGrips { get; set; }
        public bool DisplayElevationInSelectedList { get; set; }

        public bool RunningSnapsUsePicking { get; }

        public Color BackgroundColor { get; set; }

        public Color CursorColor { get; set; }

        public SnapMode[] RunningSnaps { get; }

        public bool OverrideEntityGrips { get; set; }

        public bool DynamicPixelPickCursor { get; set; }

        public bool ClearVisualSnaps { get; set; }

        public bool CoordinateEditorWithPixelPickerMode { get; }

        public bool SelectPolygonsByFace { get; set; }

        public ViewFake ViewFake { get; private set; }

        public IViewSupportsCursor AssumedCursorSupportingView => ViewFake;

        public bool OverrideHighlightLinesOnMove { get; set; }

        public Color HighlightColor { get; }

        public OrthoSnapModes RunningOrthoSnapMode { get; set; }
        public OrthoSnapModes OrthoSnapMode { get; }

        public ISubcommandLauncher CommandLauncher { get; }
        public event EventHandler PickApertureChanged;
        public bool SnapsUsePicking(SnapMode[] overrides)
        {
            return false;
        }

        public event EventHandler PixelPickApertureChanged;
        public event EventHandler RunningSnapsChanged;

        public SnapMode[] ValidateSnaps(SnapMode[] value)
        {
            // Always returns an empty array, whatever snaps are passed in.
            return new SnapMode[0];
        }

        public void LaunchHelperCommand(string quickselect, EventHandler action, params object[] parameters)
        {
        }

        public IEnumerable<IMenuItemController> GetSelectionDependentContextVerbs(IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternateSelection)
        {
            yield break;
        }

        public void Dispose()
        {
            // Clearing runs before the subjects are disposed, because OnNext on a disposed Rx
            // subject throws ObjectDisposedException.
            AssumedProject = null;
            m_AssumedProjectObservable?.Dispose();
            m_AssumedProjectChangingObservable?.Dispose();
            ((IDisposable)Server.TheServer).Dispose();
        }

        public ISnapCommand[] SnapCommandList { get; set; }
        public Action<uint> PostFilterAction { get; set; }

        private void CreateViewFake(IProject project)
        {
            // Each non-null project gets a new ViewFake built for it, which replaces the previous
            // one.
            ViewFake = new ViewFake(project);
        }
    }
}
