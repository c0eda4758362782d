/*
 * Sends application-level requests to ISIG_Notify_SVOApplicationControl subscribers. Publish
 * stores the request type and a hidden flag, then calls the inherited Publish. The base class's
 * reentrancy and suspension queries are answered from the stored request type, so those answers
 * follow whichever request was stored last.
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
    public class TSIGSVOApplicationControl : TSIGBase
    {
        protected internal override void
        PublishToSubscriber(
            [In]
            [IInterface]
            object Subscriber)
        {
            ((ISIG_Notify_SVOApplicationControl)(Subscriber)).SIG_Notify_SVOApplicationControl(this);
        }

        /// <summary>
        /// Reentrancy is allowed only for sig_acrICClientModuleRefresh and
        /// sig_acrRefreshPDAnalysisMenuItems. Every other request type, including sig_acrUnknown,
        /// gets false.
        /// </summary>
        protected internal override bool
        GetAllowReentrancy()
        {
            bool
            Result = (RequestTypeValue ==
                         TSIGSVOApplicationControlRequest.sig_acrICClientModuleRefresh) ||
                     (RequestTypeValue ==
                        TSIGSVOApplicationControlRequest.sig_acrRefreshPDAnalysisMenuItems);

            return Result;
        }

        /// <summary>
        /// Only sig_acrCCVSummaryViewsSwitchedOnOff may be published while suspended.
        /// </summary>
        protected internal override bool
        GetAllowPublishWhileSuspended()
        {
            bool
            Result = RequestTypeValue ==
                     TSIGSVOApplicationControlRequest.sig_acrCCVSummaryViewsSwitchedOnOff;

            return Result;
        }

        internal TSIGSVOApplicationControlRequest
        RequestTypeValue;

        internal bool
        PPWasHiddenValue;

        [Browsable(false)]
        public TSIGSVOApplicationControlRequest
        RequestType
        {
            get
            {
                TSIGSVOApplicationControlRequest
                Result = RequestTypeValue;

                return Result;
            }
        }

        /// <summary>
        /// Read-only like RequestType. Both change only when Publish is called or when the internal
        /// fields are written directly.
        /// </summary>
        [Browsable(false)]
        public bool
        PPWasHidden
        {
            get
            {
                bool
                Result = PPWasHiddenValue;

                return Result;
            }
        }

        public
        TSIGSVOApplicationControl()
            :
            base(SVOSIG.Units.SVOSIG.kISIG_Notify_SVOApplicationControlGUID)
        {
            RequestTypeValue = SVOSIG.TSIGSVOApplicationControlRequest.sig_acrUnknown;
        }

        public void
        Publish(
            Object
            Sender,
            TSIGSVOApplicationControlRequest
            ARequestType,
            [DefaultParameterValue(false)]
            bool
            APPWasHidden)
        {
            // Both values are stored before Publish(Sender), so the overrides above and any
            // subscriber see the new request. APPWasHidden defaults to false, so omitting it
            // clears an earlier true.
            RequestTypeValue = ARequestType;
            PPWasHiddenValue = APPWasHidden;

            Publish(Sender);
        }
    }
}
