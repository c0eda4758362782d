/*
 * Tracks whether a watched windowed control is currently displayed and raises
 * OnObservedControlDisplayedChanged when that changes. Displayed means the control and every
 * parent up the chain are visible, the top parent is a form, and that form and the application are
 * both active. The control's window procedure is hooked to catch WM_DESTROY, and its top-level
 * form's procedure is hooked to catch activation, show and position messages. Those hooks only
 * post private messages to a hidden window, whose handler then rebuilds the hooks or recomputes
 * the state once the triggering message has been processed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ControlDisplayedDetecter
{
    public partial class TControlDisplayedDetecter : Component, IDisposable
    {
        /// <summary>
        /// Private message numbers that this component posts to its own hidden window; the
        /// remaining constants are standard Windows message ids.
        /// </summary>
        private const int WM_REFRESH_DISPLAYED = 0xB333;
        private const int WM_REBUILD_CHAINS = 0xB334;
        private const int WM_DESTROY = 0x0002;
        private const int WM_ACTIVATE = 0x0006;
        private const int WM_SHOWWINDOW = 0x0018;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_WINDOWPOSCHANGING = 0x0046;

        private TWinControl observedControl;
        private TCustomForm observedForm;
        private TObservedControlDisplayedState displayedState;
        /// <summary>
        /// True while a WM_REFRESH_DISPLAYED message is posted but not yet handled; it stops
        /// duplicate posts and tells IsDisplayed that the cached state is stale.
        /// </summary>
        private bool refreshPending;
        private bool rechainPending;
        /// <summary>
        /// formChain hooks the observed control's top-level form, and controlChain hooks the
        /// observed control itself.
        /// </summary>
        private ChainedWindowProcMgr.TChainedWindowProcMgr formChain;
        private ChainedWindowProcMgr.TChainedWindowProcMgr controlChain;
        private TNotifyEvent displayedChanged;
        private IntPtr windowHandle;
        private bool disposed;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnObservedControlDisplayedChanged()
        {
            TNotifyEvent result;
            result = displayedChanged;
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnObservedControlDisplayedChanged(TNotifyEvent Value)
        {
            displayedChanged = Value;
        }

        /// <summary>
        /// Holds a single handler: add replaces any handler already set instead of combining them,
        /// and remove clears the field only when it is given the handler currently stored.
        /// </summary>
        public event TNotifyEvent OnObservedControlDisplayedChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnObservedControlDisplayedChanged(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (displayedChanged == value)
                    set_OnObservedControlDisplayedChanged(null);
            }
        }

        /// <summary>
        /// IDisposable implementation
        /// </summary>
        public new virtual void Dispose()
        {
            if (!disposed)
            {
                object formChainObject = formChain;
                SysUtils.FreeAndNil(ref formChainObject);
                formChain = formChainObject as ChainedWindowProcMgr.TChainedWindowProcMgr;
                object controlChainObject = controlChain;
                SysUtils.FreeAndNil(ref controlChainObject);
                controlChain = controlChainObject as ChainedWindowProcMgr.TChainedWindowProcMgr;
                WinUtils.DeallocateHWnd(windowHandle);
                base.Dispose();
                disposed = true;
            }
        }

        [Browsable(false)]
        public bool ObservedControlDisplayed
        {
            get { return IsDisplayed(); }
        }

        [Browsable(true)]
        public TWinControl ObservedControl
        {
            get { return observedControl; }
            set { SetObservedControl(value); }
        }

        /// <summary>
        /// Both chain managers start unattached. The hidden window routes the private messages to
        /// HandleMessage.
        /// </summary>
        public TControlDisplayedDetecter(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            observedControl = null;
            observedForm = null;
            formChain = new ChainedWindowProcMgr.TChainedWindowProcMgr(null);
            controlChain = new ChainedWindowProcMgr.TChainedWindowProcMgr(null);
            windowHandle = WinUtils.AllocateHWnd(new TWndMethod(HandleMessage));
        }

        [DllImport("user32.dll", EntryPoint = "DefWindowProcW")]
        private static extern IntPtr DefWindowProc(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        private static bool HasState(Component component, TComponentState state)
        {
            return (TComponentHelper.get_ComponentState(component) & state) != 0;
        }

        private static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new EAssertionFailed(message);
        }

        private void HandleMessage(ref TMessage message)
        {
            // Reports the message as handled by default; anything not posted by this component
            // is passed to the default window procedure.
            message.Result = new IntPtr(1);
            switch (message.Msg)
            {
                case WM_REFRESH_DISPLAYED:
                    RefreshDisplayedState();
                    break;
                case WM_REBUILD_CHAINS:
                    RebuildChains();
                    break;
                default:
                    message.Result = DefWindowProc(windowHandle, (uint)message.Msg, (IntPtr)message.WParam, (IntPtr)message.LParam);
                    break;
            }
        }

        /// <summary>
        /// Every hooked form message that can change visibility or activation leads to the same
        /// deferred refresh. Posting it lets the form finish handling the message before Visible
        /// and Active are read.
        /// </summary>
        private void HandleFormMessage(ref TMessage message)
        {
            switch (message.Msg)
            {
                case WM_ACTIVATE:
                case WM_SHOWWINDOW:
                case WM_ACTIVATEAPP:
                case WM_WINDOWPOSCHANGING:
                    ScheduleRefresh();
                    break;
            }
        }

        /// <summary>
        /// Destruction of the observed control's window leads to a rechain, so the hooks are
        /// rebuilt on the new handle. This is skipped while the detecter or the observed control is
        /// itself being destroyed.
        /// </summary>
        private void HandleDestroyMessage(ref TMessage message)
        {
            if (message.Msg == WM_DESTROY
                && !HasState(this, TComponentState.csDestroying)
                && !HasState(observedControl, TComponentState.csDestroying))
            {
                ScheduleRechain();
            }
        }

        /// <summary>
        /// Coalesces triggers. For example, WM_ACTIVATE followed by WM_WINDOWPOSCHANGING before the
        /// queue is pumped posts only one refresh message.
        /// </summary>
        private void ScheduleRefresh()
        {
            if (!refreshPending)
            {
                refreshPending = true;
                NativeApi.PostMessage(windowHandle, (uint)WM_REFRESH_DISPLAYED, IntPtr.Zero, IntPtr.Zero);
            }
        }

        private void ScheduleRechain()
        {
            rechainPending = true;
            NativeApi.PostMessage(windowHandle, (uint)WM_REBUILD_CHAINS, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Walks up Parent while each control is Visible. The state is displayed only if the walk
        /// reaches a parentless TCustomForm that is Active while the application is Active. A
        /// visible control inside a hidden panel stops the loop at the panel and gives false.
        /// </summary>
        private void RefreshDisplayedState()
        {
            TWinControl control;
            bool displayed = false;
            // Clearing the flag first lets the IsDisplayed call below read the cached state
            // without triggering another refresh.
            refreshPending = false;
            if (observedControl != null)
            {
                control = observedControl;
                while (control.Visible)
                {
                    if (control.Parent != null)
                    {
                        control = control.Parent;
                    }
                    else
                    {
                        if (control is TCustomForm)
                            displayed = ((TCustomForm)control).Active && Forms.Application.Active;
                        break;
                    }
                }
            }
            // An undetermined state short-circuits before IsDisplayed, whose assertion would
            // otherwise fail now that refreshPending is false. After a rechain, the event is
            // raised even if the result matches the previous one.
            if (displayedState == TObservedControlDisplayedState.pdsUndetermined || displayed != IsDisplayed())
            {
                if (displayed)
                    displayedState = TObservedControlDisplayedState.pdsDisplayed;
                else
                    displayedState = TObservedControlDisplayedState.pdsNotDisplayed;
                if (displayedChanged != null)
                    displayedChanged(this);
            }
        }

        /// <summary>
        /// Runs from the posted rebuild message. It re-hooks the form only when the observed
        /// control's top-level parent differs from the form already hooked.
        /// </summary>
        private void RebuildChains()
        {
            if (!HasState(this, TComponentState.csDestroying))
            {
                Assert(!HasState(this, TComponentState.csDesigning), "Assertion failure");
                Assert(formChain != null, "Assertion failure");
                Assert(controlChain != null, "Assertion failure");
                rechainPending = false;
                if (observedControl == null)
                {
                    observedForm = null;
                    formChain.Unchain();
                    controlChain.Unchain();
                }
                else
                {
                    Assert(!HasState(observedControl, TComponentState.csDesigning), "Assertion failure");
                    // If the form hook is no longer active, forgetting the cached form forces the
                    // comparison below to chain it again.
                    if (!formChain.ManagingChain())
                        observedForm = null;
                    // Forces the control's handle to exist, so the parent walk and the hooks act
                    // on real windows.
                    observedControl.HandleNeeded();
                    TWinControl topControl = observedControl;
                    while (topControl.Parent != null)
                        topControl = topControl.Parent;
                    if (!object.Equals(topControl, observedForm))
                    {
                        formChain.Unchain();
                        if (topControl is TCustomForm)
                        {
                            formChain.Chain(topControl, new TWndMethod(HandleFormMessage));
                            observedForm = (TCustomForm)topControl;
                        }
                        else
                        {
                            Assert(false, "TControlDisplayedDetecter not designed to function within containers other than forms");
                        }
                    }
                    // Marking the state undetermined guarantees that the refresh scheduled next
                    // raises the change event.
                    displayedState = TObservedControlDisplayedState.pdsUndetermined;
                    ScheduleRefresh();
                }
            }
        }

        /// <summary>
        /// If a refresh is pending, the state is recomputed synchronously before it is read, and
        /// that may raise the change event. Calling this while the state is undetermined and no
        /// refresh is pending fails the assertion.
        /// </summary>
        private bool IsDisplayed()
        {
            Assert(displayedState != TObservedControlDisplayedState.pdsUndetermined || refreshPending, "Assertion failure");
            if (refreshPending)
                RefreshDisplayedState();
            return displayedState == TObservedControlDisplayedState.pdsDisplayed;
        }

        /// <summary>
        /// In design mode only the reference is stored and no hooks are set. Otherwise the old
        /// control's hook is removed, the new control is hooked for WM_DESTROY, and the form hook
        /// is set up later through the posted rechain. Setting null removes both hooks.
        /// </summary>
        private void SetObservedControl(TWinControl value)
        {
            if (!object.Equals(value, observedControl))
            {
                // A parentless control other than a form has no form above it to watch, so it is
                // rejected before any state is changed.
                if (value != null && value.Parent == null && !(value is TCustomForm))
                    throw new EInvalidOperation("Control must be Parented BEFORE TControlDisplayedDetecter is set to watch it");
                observedControl = value;
                if (HasState(this, TComponentState.csDesigning)
                    || (value != null && HasState(value, TComponentState.csDesigning)))
                    return;
                controlChain.Unchain();
                if (observedControl != null)
                {
                    controlChain.Chain(observedControl, new TWndMethod(HandleDestroyMessage));
                    ScheduleRechain();
                }
                else
                {
                    observedForm = null;
                    formChain.Unchain();
                }
            }
        }
    }
}
