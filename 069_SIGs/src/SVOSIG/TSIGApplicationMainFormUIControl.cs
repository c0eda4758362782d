/*
 * Carries one main-form UI event to subscribers. Publish records the event type and two selection
 * flags on the object, then calls the inherited single-argument Publish, and PublishToSubscriber
 * hands this same object to a subscriber through ISIG_Notify_ApplicationMainFormUI. The recorded
 * values stay on the object after the call. They change only on the next Publish or through the
 * property setters.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SIGs;
using static SIGs.Units.SIGs;
using Borland.Delphi;
using Borland.Delphi.System;

namespace SVOSIG
{
    [TUnitNameAttribute("SVOSIG")]
    public class TSIGApplicationMainFormUIControl : TSIGBase
    {
        /// <summary>
        /// The subscriber is cast directly, so a subscriber object that does not implement
        /// ISIG_Notify_ApplicationMainFormUI raises InvalidCastException here.
        /// </summary>
        protected internal override void
        PublishToSubscriber(
            [In]
            [IInterface]
            object Subscriber)
        {
            ((ISIG_Notify_ApplicationMainFormUI)(Subscriber)).SIG_Notify_ApplicationMainFormUIControl(this);
        }

        internal TSIGApplicationMainFormUIControlEvent
        CurrentEventType = new TSIGApplicationMainFormUIControlEvent();

        internal Object
        ProjectValue;

        internal bool
        PDLeafSelectedValue;

        internal bool
        AZTrangressionsSelectedValue;

        [Browsable(false)]
        public Object
        Project
        {
            get
            {
                Object
                Result = ProjectValue;

                return Result;
            }

            set
            {
                ProjectValue = value;
            }
        }

        [Browsable(false)]
        public bool
        PDLeafSelected
        {
            get
            {
                bool
                Result = PDLeafSelectedValue;

                return Result;
            }

            set
            {
                PDLeafSelectedValue = value;
            }
        }

        [Browsable(false)]
        public bool
        AZTrangressionsSelected
        {
            get
            {
                bool
                Result = this.AZTrangressionsSelectedValue;

                return Result;
            }

            set
            {
                this.AZTrangressionsSelectedValue = value;
            }
        }

        [Browsable(false)]
        public TSIGApplicationMainFormUIControlEvent
        EventType
        {
            get
            {
                TSIGApplicationMainFormUIControlEvent
                Result = this.CurrentEventType;

                return Result;
            }

            set
            {
                this.CurrentEventType = value;
            }
        }

        /// <summary>
        /// Registers under kISIG_Notify_ApplicationUIControlGUID. AZTrangressionsSelectedValue is
        /// not assigned here and starts false as the field default.
        /// </summary>
        public
        TSIGApplicationMainFormUIControl()
            :
            base(SVOSIG.Units.SVOSIG.kISIG_Notify_ApplicationUIControlGUID)
        {
            ProjectValue =
            null;

            PDLeafSelectedValue =
            false;

            CurrentEventType =
            SVOSIG.TSIGApplicationMainFormUIControlEvent.sig_aueUnknown;
        }

        public void
        Publish(
            Object
            Sender,
            TSIGApplicationMainFormUIControlEvent
            AEventType,
            [In]
            [DefaultParameterValue(false)]
            bool
            PDSelected,
            [In]
            [DefaultParameterValue(false)]
            bool
            AZTrangressionsSelected)
        {
            // All three values are assigned before Publish(Sender), so they hold this event's
            // values for the whole call. Both flags default to false when omitted, so Publish(s,
            // e) clears a PDLeafSelected that an earlier call set to true.
            CurrentEventType = AEventType;
            PDLeafSelected = PDSelected;
            AZTrangressionsSelectedValue = AZTrangressionsSelected;

            Publish(Sender);
        }
    }
}
