/*
 * Defines the X/Y-carrying base for position-change SIGs and TSIGs, the container that routes
 * subscribers to SIG groups. Subscribe and UnSubscribe walk every group in list order and act on
 * each group whose SupportsSubscriptionBy accepts the subscriber, so one object can join several
 * groups. A waitable UnSubscribe works with a group's publishing through its
 * pending-unsubscription counter and InUse flag. Suspend and Resume adjust one shared counter that
 * IsSuspended reads, and Locate finds a group by the GUID it was built with.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using SIGs.Units;

namespace SIGs
{
    public abstract partial class TSIGPositionChange
        : TSIGBase
    {
        // The X field of the event... protected so that only the SIG can mutate
        // these values (e.g. for SIGs that validate before firing the event)
        internal double xCoordinate;

        // The Y field of the event
        internal double yCoordinate;
        /// <summary>
        /// Plain read/write access to xCoordinate, as Y is to yCoordinate; setting it does no
        /// validation and publishes nothing.
        /// </summary>
        [Browsable(false)]
        public double X
        {
            get
            {
                double X = xCoordinate;
                return X;
            }
            set
            {
                xCoordinate = value;
            }
        }

        [Browsable(false)]
        public double Y
        {
            get
            {
                double Y = yCoordinate;
                return Y;
            }
            set
            {
                yCoordinate = value;
            }
        }
        /// <summary>
        /// The implicit base call reaches TSIGBase's no-argument constructor, which asserts in
        /// debug builds.
        /// </summary>
        public TSIGPositionChange()
        {
        }
        /// <summary>
        /// Passes the notify-interface GUID on; the accepted subscriber type stays object, as set
        /// by TSIGBase(Guid).
        /// </summary>
        public TSIGPositionChange(Guid ASubscriberGUID)
        :
            base(ASubscriberGUID)
        {
        }
        /// <summary>
        /// Also fixes the interface type that SupportsSubscriptionBy and RemoveSubscriber check
        /// subscribers against.
        /// </summary>
        public TSIGPositionChange(Guid ASubscriberGUID, [Borland.Delphi.TAliasType(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle ASubscriberInterface)
        :
            base(ASubscriberGUID, ASubscriberInterface)
        {
        }
    }
    public partial class TSIGs
        : IDisposable
    {
        /// <summary>
        /// Every SIG group this container routes to; Subscribe, UnSubscribe and Locate scan it from
        /// index 0 upward.
        /// </summary>
        internal TSIGList groups;

        // Reference count number of suspend calls
        internal int suspendCount;
        /// <summary>
        /// Set once Dispose has freed groups, so a second Dispose does nothing.
        /// </summary>
        protected internal bool Disposed_;
        [Browsable(false)]
        public TSIGList SIGs
        {
            get
            {
                TSIGList SIGs = groups;
                return SIGs;
            }
        }
        public TSIGs()
        {
            // Only a debug-build assertion guards against a second instance; construction still
            // goes ahead when SpecialInterestGroups is already set.
            if (global::SIGs.Units.SIGs.SpecialInterestGroups != null)
            {
                global::System.Diagnostics.Debug.Assert(false, "SpecialInterestGroups is singleton object", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 945);
            }
            groups = new TSIGList();
            suspendCount = 0;
        }
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                groups.Free();
                Disposed_ = true;
            }
        }
        // Adds the subscriber to the internal SIG definition list if the subscriber
        // is associated with that particular 'concept'
        public void Subscribe([In] object Subscriber)
        {
            int I;
            // A non-controller object only trips a debug assertion and is added to no group.
            if (Borland.Vcl.Units.SysUtils.Supports(Subscriber, typeof(ISIG_Controller).TypeHandle))
            {
                // Does not stop at the first match: a subscriber accepted by groups 0 and 2 of
                // three is added to both.
                for (I = 0; I <= groups.Count - 1; I++)
                {
                    if (groups[I].SupportsSubscriptionBy(Subscriber))
                    {
                        groups[I].AddSubscriber(Subscriber);
                    }
                }
            }
            else
            {
                global::System.Diagnostics.Debug.Assert(false, "Classes subscribing to special interest groups must implement ISIG_Controller", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 1012);
            }
        }
        public void UnSubscribe([In] object Subscriber, [DefaultParameterValue(false)] bool Waitable)
        {
            int I;
            // Objects that are not ISIG_Controller are ignored here without any assertion.
            if (Borland.Vcl.Units.SysUtils.Supports(Subscriber, typeof(ISIG_Controller).TypeHandle))
            {
                for (I = 0; I <= groups.Count - 1; I++)
                {
                    if (groups[I].SupportsSubscriptionBy(Subscriber))
                    {
                        if (Waitable)
                        {
                            // Raising the group's pending count first lets the group see that a
                            // removal is waiting while this loop spins.
                            groups[I].UnsubscriptionPending();
                            try
                            {
                                // Busy-waits, yielding the time slice with Sleep(0), until the
                                // group stops publishing, because RemoveSubscriber asserts when
                                // called mid-publish.
                                while (groups[I].InUse)
                                {
                                    Borland.Vcl.Units.SysUtils.Sleep(0u);
                                }
                                groups[I].RemoveSubscriber(Subscriber);
                            }
                            finally
                            {
                                // Kept in finally so the pending count drops even when
                                // RemoveSubscriber throws, such as its InvalidCastException for a
                                // wrongly typed subscriber.
                                groups[I].UnsubscriptionComplete();
                            }
                        }
                        else
                        {
                            // The non-waitable path removes at once, even while the group is
                            // publishing.
                            groups[I].RemoveSubscriber(Subscriber);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the first group whose SubscriberGUID equals GUID, or null when none matches or
        /// the list is empty.
        /// </summary>
        public TSIGBase Locate([In] global::System.Guid GUID)
        {
            int I;
            for (I = 0; I <= groups.Count - 1; I++)
            {
                if (Borland.Vcl.Units.SysUtils.IsEqualGUID(groups[I].SubscriberGUID, GUID))
                {
                    TSIGBase Locate = groups[I];
                    return Locate;
                }
            }
            TSIGBase Locate_ = null;
            return Locate_;
        }
        [Browsable(false)]
        public bool IsSuspended
        {
            get
            {
                bool IsSuspended = CheckSuspended();
                return IsSuspended;
            }
        }
        /// <summary>
        /// Calls nest: after two Suspend calls, two Resume calls are needed before IsSuspended
        /// turns false.
        /// </summary>
        public void Suspend()
        {
            suspendCount++;
        }
        public void Resume()
        {
            // The count is not clamped at zero; after an extra Resume it sits at -1 and one
            // Suspend only brings it back to 0.
            suspendCount--;
        }
        /// <summary>
        /// True only while the count is above zero; no group's own Suspended flag is consulted.
        /// </summary>
        internal bool CheckSuspended()
        {
            bool SIGSuspendedExternally = suspendCount > 0;
            return SIGSuspendedExternally;
        }
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free((object)this);
        }
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
        public Borland.Delphi.ClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// These static class-reference members all forward to TObjectHelper after casting Self to
        /// a ClassReference.
        /// </summary>
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static string ClassName(TSIGs.SigsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)(Self));
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static bool ClassNameIs(TSIGs.SigsClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)(Self), Name);
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
        public static Borland.Delphi.ClassReference ClassParent(TSIGs.SigsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)(Self));
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static System.Type ClassInfo(TSIGs.SigsClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)(Self));
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static bool InheritsFrom(TSIGs.SigsClass Self, Borland.Delphi.ClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)(Self), AClass);
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static global::System.Reflection.MemberInfo MethodAddress(TSIGs.SigsClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)(Self), AName);
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static string MethodName(TSIGs.SigsClass Self, global::System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)(Self), ACode);
        }
        /// <summary>Returns an old-style field reference given its name declared for the current class</summary>
        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
