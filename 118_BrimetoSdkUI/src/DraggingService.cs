/*
 * Coordinates a drag-and-drop gesture between a project's transaction manager and the mouse moves
 * reported by command-line controls. A drag action can come from three places: set directly,
 * re-sent when the service starts waiting for input, or re-sent when a control gains focus. A null
 * from any of them means no action. One merged subscription starts or stops the transaction
 * manager's dragging mode as the action switches between null and non-null. Mouse-move handlers on
 * each pushed control then invoke the current action while dragging is active. Constructor-local
 * variables captured by these closures hold the shared state. Dispose detaches the handlers and
 * subscriptions.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    /// <inheritdoc />
    // ReSharper disable once InconsistentNaming
    public class DraggingService : IDraggingService
    {
        /// <summary>
        /// Carries actions from SetDraggingAction, ClearDraggingAction and project changes into the
        /// merged stream in the constructor.
        /// </summary>
        private Subject<Action<IViewSupportsCursor, IMouseEventArgsAdapter>> directDraggingActions;
        /// <summary>
        /// Collects the unsubscribe steps for the stream subscriptions and for every mouse handler
        /// attached.
        /// </summary>
        private Action disposeAction;
        /// <summary>
        /// Holds the action last passed to SetDraggingAction; the input-wait and focus streams
        /// re-emit it when they turn true.
        /// </summary>
        private Action<IViewSupportsCursor, IMouseEventArgsAdapter> draggingAction;

        public DraggingService(
            IObservable<IProject> projectObservable,
            IObservable<ICommandLineControl<ICustomControl>> controlObservable,
            IObservable<bool> isWaitingForinput)
        {
            IProject project = null;
            IViewSupportsCursor lastView = null;
            // This local, not the field, is what mouse moves invoke; it holds whatever the merged
            // stream emitted last.
            Action<IViewSupportsCursor, IMouseEventArgsAdapter> draggingAction = null;
            IAllowMouseInput lastControl = null;

            directDraggingActions = new Subject<Action<IViewSupportsCursor, IMouseEventArgsAdapter>>();

            var projectSubscription = projectObservable.Subscribe(a =>
            {
                if (!Equals(project, a))
                {
                    // Emitted before project is reassigned, so a drag in progress is stopped on
                    // the old project's transaction manager.
                    directDraggingActions.OnNext(null);
                }

                project = a;
            });

            var actionSubscription = Observable.Merge(
                    directDraggingActions,
                    isWaitingForinput.DistinctUntilChanged().Select(a => a ? this.draggingAction : null),
                    controlObservable
                        .Select(control => control.FocusObservable.Select(focused => focused ? this.draggingAction : null))
                        .SelectMany(a => a))
                .Subscribe(a =>
                {
                    if (project != null)
                    {
                        // A non-null action during an active drag only replaces the action, and
                        // null while idle changes nothing; dragging is started or stopped only on
                        // the transitions between the two.
                        if (project.TransactionManager.IsDragging() && a == null)
                        {
                            // The view is invalidated before the stop call, and the
                            // null-conditional covers the case where no mouse move has yet
                            // recorded a view.
                            lastView?.InvalidateSelectionForVisualSnaps(true);
                            project.TransactionManager.DraggingControl(DraggingMode.Stop);
                        }
                        else if (!project.TransactionManager.IsDragging())
                        {
                            if (a != null)
                            {
                                project.TransactionManager.DraggingControl(DraggingMode.Start);
                            }
                        }
                    }

                    draggingAction = a;
                });

            var controlSubscription = controlObservable.OfType<IAllowMouseInput>()
                .Subscribe(control =>
                {
                    lastControl = control;
                    // Each pushed control gets its own handler, and the handler stays attached until Dispose.
                    // Only the most recent control (lastControl) drives dragging, but every
                    // handler still updates lastView.
                    control.MouseMoveInViewAction += OnMouseMoveInView;
                    // Handlers are added to disposeAction, so Dispose detaches every handler, not
                    // just the one on the latest control.
                    disposeAction += () => control.MouseMoveInViewAction -= OnMouseMoveInView;

                    void OnMouseMoveInView(IViewSupportsCursor a, IMouseEventArgsAdapter b)
                    {
                        // Moving into a different view clears the snap highlight of the previous
                        // one, whichever control reports it.
                        if (lastView != null && !Equals(lastView, a))
                        {
                            lastView.InvalidateSelectionForVisualSnaps(true);
                        }

                        lastView = a;

                        if (Equals(control, lastControl))
                        {
                            if (project != null && project.TransactionManager.IsDragging())
                            {
                                if (draggingAction != null)
                                {
                                    // Snaps are drawn in the current view (false) before the
                                    // action runs, and the transaction manager is told to show
                                    // corresponding objects on every move.
                                    lastView.InvalidateSelectionForVisualSnaps(false);
                                    project.TransactionManager.DraggingControl(DraggingMode.ShowCorrespondingObjects);
                                    draggingAction.Invoke(a, b);
                                }
                            }
                        }
                    }
                });

            disposeAction += () =>
            {
                projectSubscription.Dispose();
                actionSubscription.Dispose();
                controlSubscription.Dispose();
            };
        }

        public void SetDraggingAction(Action<IViewSupportsCursor, IMouseEventArgsAdapter> action)
        {
            // The field is set before emitting, so a later input-wait or focus event re-sends this
            // same action.
            draggingAction = action;
            directDraggingActions.OnNext(action);
        }

        public void ClearDraggingAction()
        {
            draggingAction = null;
            // Emitting null stops an active drag in the merged subscriber.
            directDraggingActions.OnNext(null);
        }

        public void Dispose()
        {
            // disposeAction is cleared after running, so a second Dispose does not run the
            // unsubscribe steps again.
            disposeAction?.Invoke();
            disposeAction = null;
            directDraggingActions?.Dispose();
        }
    }
}
