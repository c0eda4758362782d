/*
 * Sends filter-related requests to ISIG_Notify_SVOApplicationFiltersControl subscribers. Each
 * request carries a type plus optional data: a fence object, a requested fence, a pair of
 * proofing-run seed coordinates and a 3D extent. Each Publish overload stores its arguments on the
 * object and then calls the single-argument Publish, which forwards to the base class. Reentrancy
 * and publish-while-suspended answers are taken from the stored request type, so that field must
 * hold the new request before publishing. The two- and three-argument overloads store it first.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SIGs;
using static SIGs.Units.SIGs;
using Pas_DECL;
using Borland.Delphi;
using Borland.Delphi.System;

namespace SVOSIG
{
    [TUnitNameAttribute("SVOSIG")]
    public class TSIGSVOApplicationFiltersControl : TSIGBase
    {
        protected internal override void
        PublishToSubscriber(
            [In]
            [IInterface]
            object Subscriber)
        {
            ((ISIG_Notify_SVOApplicationFiltersControl)(Subscriber)).SIG_Notify_SVOApplicationFiltersControl(this);
        }

        /// <summary>
        /// Reentrancy is allowed only for the boundary-editing, boundary-request and
        /// refresh-main-form request types.
        /// </summary>
        protected internal override bool
        GetAllowReentrancy()
        {
            bool
            Result = (RequestTypeValue ==
                         TSIGSVOApplicationFiltersControlRequest.sig_afcrFilterBoundaryEditing) ||
                     (RequestTypeValue ==
                         TSIGSVOApplicationFiltersControlRequest.sig_afcrFilterBoundaryRequest) ||
                     (RequestTypeValue ==
                         TSIGSVOApplicationFiltersControlRequest.sig_afcrRefreshFiltersMainForm);

            return Result;
        }

        /// <summary>
        /// Only sig_afcrSetFilterSettings may be published while suspended.
        /// </summary>
        protected internal override bool
        GetAllowPublishWhileSuspended()
        {
            bool
            Result = (RequestTypeValue ==
                        TSIGSVOApplicationFiltersControlRequest.sig_afcrSetFilterSettings);

            return Result;
        }

        internal TSIGSVOApplicationFiltersControlRequest
        RequestTypeValue;

        internal Object
        FenceValue;

        internal Object
        RequestedFenceValue;

        internal double
        ProofingRunSeedXValue;

        internal double
        ProofingRunSeedYValue;

        /// <summary>
        /// Extents is not set by the constructor or by any Publish overload. It keeps whatever
        /// value it was last given through the property.
        /// </summary>
        internal BoundingExtents.T3DBoundingWorldExtent
        ExtentsValue;

        internal void
        SetProofingRunSeedX(
            [In]
            double
            Value)
        {
            ProofingRunSeedXValue = Value;
        }

        internal void
        SetProofingRunSeedY(
            [In]
            double
            Value)
        {
            ProofingRunSeedYValue = Value;
        }

        [Browsable(false)]
        public TSIGSVOApplicationFiltersControlRequest
        RequestType
        {
            get
            {
                TSIGSVOApplicationFiltersControlRequest
                Result = RequestTypeValue;

                return Result;
            }
        }

        [Browsable(false)]
        public Object
        Fence
        {
            get
            {
                Object
                Result = FenceValue;

                return Result;
            }
        }

        [Browsable(false)]
        public Object
        RequestedFence
        {
            get
            {
                Object
                Result = RequestedFenceValue;

                return Result;
            }

            set
            {
                RequestedFenceValue = value;
            }
        }

        [Browsable(false)]
        public double
        ProofingRunSeedX
        {
            get
            {
                double
                Result = ProofingRunSeedXValue;

                return Result;
            }

            // The seed setters are public, so a subscriber can write a seed back onto the signal
            // while handling it. The next two-argument Publish resets the seed to nullreal.
            [param: In]
            set
            {
                SetProofingRunSeedX(value);
            }
        }

        [Browsable(false)]
        public double
        ProofingRunSeedY
        {
            get
            {
                double
                Result = ProofingRunSeedYValue;

                return Result;
            }

            [param: In]
            set
            {
                SetProofingRunSeedY(value);
            }
        }

        [Browsable(false)]
        public BoundingExtents.T3DBoundingWorldExtent
        Extents
        {
            get
            {
                BoundingExtents.T3DBoundingWorldExtent
                Result = this.ExtentsValue;

                return Result;
            }

            set
            {
                this.ExtentsValue = value;
            }
        }

        public
        TSIGSVOApplicationFiltersControl()
            :
            base(SVOSIG.Units.SVOSIG.kISIG_Notify_SVOApplicationFiltersControlGUID)
        {
            // Both seeds start at Pas_DECL's nullreal rather than 0, and both fences start null.
            RequestTypeValue =
            SVOSIG.TSIGSVOApplicationFiltersControlRequest.sig_afcrUnknown;

            ProofingRunSeedXValue =
            Pas_DECL.Units.Pas_DECL.nullreal;

            ProofingRunSeedYValue =
            Pas_DECL.Units.Pas_DECL.nullreal;

            FenceValue =
            null;

            RequestedFenceValue =
            null;
        }

        #region Redefinitions of base class

        /// <summary>
        /// Plain forward to the base Publish. The overloads below call it after storing their
        /// arguments.
        /// </summary>
        public void
        Publish(
            Object
            Sender)
        {
            base.Publish(Sender);
        }

        public void
        Publish(
            Object
            Sender,
            TSIGSVOApplicationFiltersControlRequest
            ARequestType)
        {
            // Both seeds are reset to nullreal for every request of this form, so values left by
            // an earlier request or subscriber do not carry over. FenceValue and
            // RequestedFenceValue are left as they are.
            RequestTypeValue = ARequestType;

            ProofingRunSeedXValue =
            Pas_DECL.Units.Pas_DECL.nullreal;

            ProofingRunSeedYValue =
            Pas_DECL.Units.Pas_DECL.nullreal;

            Publish(Sender);
        }

        public void
        Publish(
            Object
            Sender,
            TSIGSVOApplicationFiltersControlRequest
            ARequestType,
            Object
            AFence)
        {
            // The fence is present only during publication. The finally block clears it even if a
            // subscriber throws, so Fence reads null afterwards. Unlike the two-argument overload,
            // this one does not reset the seeds.
            RequestTypeValue = ARequestType;
            FenceValue = AFence;

            try
            {
                Publish(Sender);
            }

            finally
            {
                FenceValue = null;
            }
        }

        #endregion Redefinitions of base class
    }
}
