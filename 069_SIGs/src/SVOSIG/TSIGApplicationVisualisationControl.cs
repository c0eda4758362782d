/*
 * Signals redraw and refresh events for three map views, each tracked as a surface object and a
 * displayer object under the PVM, LS and XS prefixes. Callers register those objects through the
 * properties. They then either call Publish with an explicit event type, or call PublishRefresh or
 * PublishForegroundUpdate, which work out which view a given surface or displayer belongs to and
 * choose that view's event. Publish drops an event when the surface of its target view is unset
 * and otherwise forwards to the inherited Publish. PublishToSubscriber delivers this object
 * through ISIG_Notify_ApplicationVisualisationControl.
 */
using System;
using System.ComponentModel;
using SIGs;
using static SIGs.Units.SIGs;
using Borland.Delphi;
using Borland.Delphi.System;
using System.Runtime.InteropServices;

namespace SVOSIG
{
    [TUnitNameAttribute("SVOSIG")]
    public class TSIGApplicationVisualisationControl : TSIGBase
    {
        protected internal override void
        PublishToSubscriber(
            [In]
            [IInterface]
            object Subscriber)
        {
            ((ISIG_Notify_ApplicationVisualisationControl)(Subscriber)).SIG_Notify_ApplicationVisualisationControl(this);
        }

        /// <summary>
        /// Answers true whatever the current event type is, so unlike the request-based signals
        /// this override never reads CurrentEventType.
        /// </summary>
        protected internal override bool
        GetAllowPublishWhileSuspended()
        {
            bool Result = true;

            return Result;
        }

        /// <summary>
        /// Holds the event being published, which subscribers read through EventType. The
        /// constructor replaces the initializer's value with sig_avcUnknown.
        /// </summary>
        internal TSIGApplicationVisualisationControlEvent
        CurrentEventType = new TSIGApplicationVisualisationControlEvent();

        internal Object
        PVMMapSurfaceValue;

        internal Object
        LSMapSurfaceValue;

        internal Object
        XSMapSurfaceValue;

        internal Object
        PVMMapDisplayerValue;

        internal Object
        LSMapDisplayerValue;

        internal Object
        XSMapDisplayerValue;

        /// <summary>
        /// Neither Publish nor the PublishRefresh and PublishForegroundUpdate methods read or
        /// change the two auto-pan flags. They change only through their properties or direct field
        /// writes.
        /// </summary>
        internal bool
        AutoPanPVMDisplayValue;

        internal bool
        AutoPanLSDisplayValue;

        #region Properties
        [Browsable(false)]
        public TSIGApplicationVisualisationControlEvent
        EventType
        {
            get
            {
                TSIGApplicationVisualisationControlEvent
                Result = CurrentEventType;

                return Result;
            }

            set
            {
                CurrentEventType = value;
            }
        }

        [Browsable(false)]
        public Object
        PVMMapSurface
        {
            get
            {
                Object
                Result = PVMMapSurfaceValue;

                return Result;
            }

            set
            {
                PVMMapSurfaceValue = value;
            }
        }

        [Browsable(false)]
        public Object
        PVMMapDisplayer
        {
            get
            {
                Object
                Result = PVMMapDisplayerValue;

                return Result;
            }

            set
            {
                PVMMapDisplayerValue = value;
            }
        }

        [Browsable(false)]
        public Object
        LSMapSurface
        {
            get
            {
                Object
                Result = LSMapSurfaceValue;

                return Result;
            }

            set
            {
                LSMapSurfaceValue = value;
            }
        }

        [Browsable(false)]
        public Object
        LSMapDisplayer
        {
            get
            {
                Object
                Result = LSMapDisplayerValue;

                return Result;
            }

            set
            {
                LSMapDisplayerValue = value;
            }
        }

        [Browsable(false)]
        public Object
        XSMapSurface
        {
            get
            {
                Object
                Result = XSMapSurfaceValue;

                return Result;
            }

            set
            {
                XSMapSurfaceValue = value;
            }
        }

        [Browsable(false)]
        public Object
        XSMapDisplayer
        {
            get
            {
                Object
                Result = XSMapDisplayerValue;

                return Result;
            }

            set
            {
                XSMapDisplayerValue = value;
            }
        }

        [Browsable(false)]
        public bool
        AutoPanPVMDisplay
        {
            get
            {
                bool
                Result = AutoPanPVMDisplayValue;

                return Result;
            }

            set
            {
                AutoPanPVMDisplayValue = value;
            }
        }

        [Browsable(false)]
        public bool
        AutoPanLSDisplay
        {
            get
            {
                bool
                Result = AutoPanLSDisplayValue;

                return Result;
            }

            set
            {
                AutoPanLSDisplayValue = value;
            }
        }
        #endregion Properties

        /// <summary>
        /// The displayer fields are not assigned here and start null as field defaults. Until a
        /// caller sets them, PublishRefresh and PublishForegroundUpdate can match a view only
        /// through its surface object.
        /// </summary>
        public
        TSIGApplicationVisualisationControl()
            :
            base(SVOSIG.Units.SVOSIG.kISIG_Notify_ApplicationVisualisationControlGUID)
        {
            CurrentEventType =
            SVOSIG.TSIGApplicationVisualisationControlEvent.sig_avcUnknown;

            PVMMapSurfaceValue =
            null;

            LSMapSurfaceValue =
            null;

            XSMapSurfaceValue =
            null;

            AutoPanPVMDisplayValue =
            false;

            AutoPanLSDisplayValue =
            false;
        }

        #region Redefinitions of base class

        public void
        Publish(
            Object
            Sender,
            TSIGApplicationVisualisationControlEvent
            AEventType)
        {
            // EventType is updated before the checks below. An event that is then dropped for a
            // missing surface, or rejected by the default branch, still leaves its type in
            // EventType.
            CurrentEventType = AEventType;

            switch (AEventType)
            {

                // RefreshAll is gated on the PVM surface alone. It is published whenever that
                // surface is set, even if the LS and XS surfaces are null.
                case TSIGApplicationVisualisationControlEvent.sig_avcRefreshAll:
                    {
                        if (PVMMapSurfaceValue==null)
                            return;

                        break;
                    }

                // Each view's events are dropped silently when that view's surface is null, and
                // the displayer is not consulted. For example, with PVMMapDisplayer set but
                // PVMMapSurface null, sig_avcPVMRefresh is recorded but never forwarded.
                case TSIGApplicationVisualisationControlEvent.sig_avcPVMRefresh:
                case TSIGApplicationVisualisationControlEvent.sig_avcPVMForegroundUpdate:
                     if (PVMMapSurfaceValue==null)
                         return;

                    break;

                case TSIGApplicationVisualisationControlEvent.sig_avcXSRefresh:
                case TSIGApplicationVisualisationControlEvent.sig_avcXSForegroundUpdate:

                    if (XSMapSurfaceValue==null)
                        return;

                    break;

                case TSIGApplicationVisualisationControlEvent.sig_avcLSRefresh:
                case TSIGApplicationVisualisationControlEvent.sig_avcLSForegroundUpdate:
                case TSIGApplicationVisualisationControlEvent.sig_avcLSProfileCellSelect:
                case TSIGApplicationVisualisationControlEvent.sig_avcLSProfileCellUnSelect:

                    if (LSMapSurfaceValue==null)
                        return;

                    break;

                // AbortAllRedrawing needs no registered surface and is always forwarded to the
                // base Publish.
                case TSIGApplicationVisualisationControlEvent.sig_avcAbortAllRedrawing:

                    break;

                // Any other value, including sig_avcUnknown, is rejected with
                // InvalidOperationException before anything is published.
                default:
                    throw new InvalidOperationException("Assertion failure (C:\\Dev v7.6-CYRAREX\\svo\\SVOSIG.pas, line 1059)");

            }

            base.Publish(Sender);
        }
        #endregion Redefinitions of base class

        #region Other Members

        /// <summary>
        /// Maps a surface or displayer object to its view's refresh event. The null check comes
        /// first because Equals is called on the argument. Views are tried in the order PVM, XS, LS
        /// and the first match wins. An object matching none of the six properties is ignored:
        /// nothing is published and EventType keeps its old value.
        /// </summary>
        public void
        PublishRefresh(
            Object
            Sender,
             Object
            AMapSurfaceDisp)
        {
            if (AMapSurfaceDisp == null)
                throw new InvalidOperationException("Assertion failure (C:\\Dev v7.6-CYRAREX\\svo\\SVOSIG.pas, line 1083)");

            if (AMapSurfaceDisp.Equals(this.PVMMapSurface)||
                AMapSurfaceDisp.Equals(this.PVMMapDisplayer))
            {
                this.Publish(Sender, TSIGApplicationVisualisationControlEvent.sig_avcPVMRefresh);
            }

            else if (AMapSurfaceDisp.Equals(this.XSMapSurface) ||
                AMapSurfaceDisp.Equals(this.XSMapDisplayer))
            {
                // Matching does not guarantee delivery. If the argument equals XSMapDisplayer
                // while XSMapSurface is null, Publish records sig_avcXSRefresh and then returns
                // without publishing.
                this.Publish(Sender, TSIGApplicationVisualisationControlEvent.sig_avcXSRefresh);
            }

            else if (AMapSurfaceDisp.Equals(this.LSMapSurface)||
                AMapSurfaceDisp.Equals(this.LSMapDisplayer))
            {
                this.Publish(Sender, TSIGApplicationVisualisationControlEvent.sig_avcLSRefresh);
            }
        }

        /// <summary>
        /// Uses the same lookup and view order as PublishRefresh but chooses the matched view's
        /// foreground-update event. A null argument throws, and an unregistered object is ignored.
        /// </summary>
        public void
        PublishForegroundUpdate(
            Object
            Sender,
            Object
            AMapSurfaceDisp)
        {
            if (AMapSurfaceDisp == null)
                throw new InvalidOperationException("Assertion failure (C:\\Dev v7.6-CYRAREX\\svo\\SVOSIG.pas, line 1068)");

            if (AMapSurfaceDisp.Equals(this.PVMMapSurface)||
                AMapSurfaceDisp.Equals(this.PVMMapDisplayer))
            {
                this.Publish(Sender, TSIGApplicationVisualisationControlEvent.sig_avcPVMForegroundUpdate);
            }

            else if (AMapSurfaceDisp.Equals(this.XSMapSurface) ||
                AMapSurfaceDisp.Equals(this.XSMapDisplayer))
            {
                this.Publish(Sender, TSIGApplicationVisualisationControlEvent.sig_avcXSForegroundUpdate);
            }

            else if (AMapSurfaceDisp.Equals(this.LSMapSurface)||
                AMapSurfaceDisp.Equals(this.LSMapDisplayer))
            {
                this.Publish(Sender, TSIGApplicationVisualisationControlEvent.sig_avcLSForegroundUpdate);
            }
        }

        #endregion Other Members
    }
}
