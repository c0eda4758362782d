/*
 * Base of every special interest group: it owns the list of subscribers, the GUID and interface
 * type that decide who may subscribe, and the flags for publishing, suspension and pending
 * removals. Derived classes implement PublishToSubscriber to deliver themselves to one subscriber,
 * and InUse reports the publishing flag. SetSuspended, RemoveSubscriber and Dispose check their
 * preconditions with debug-build assertions only, while RemoveSubscriber also throws for a
 * subscriber of the wrong type. TSIGs pairs RemoveSubscriber with UnsubscriptionPending and
 * UnsubscriptionComplete when it unsubscribes with waiting.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace SIGs
{
    public abstract partial class TSIGBase
        : IDisposable
    {
        // The object that raised this definition
        internal object senderObject;

        // The list available to all derived classes of tsiginterfaces that
        // have expressed an interest in this definition
        internal Borland.Vcl.TInterfaceList subscribers;

        // The Globally Unique Identifier (GUID) of the interface associated with objects that 'subscribe'... so we can check that subscribers honor the 'supports' contract
        internal Guid subscriberGuid;

        // The windows handle of the thread that created the SIG
        internal IntPtr internalHandle;

        // Run-Time Type Identifier (RTTI) of the interface associated with objects that 'subscribe'... so we can check that subscribers honor the 'supports' contract
        internal System.RuntimeTypeHandle subscriberInterfaceHandle;

        // Flag that blocks unreentrant SIGs (or sigs that do not allow component suspension) from being suspended
        internal bool publishing;

        // Flags that allows collaborating components to suppress the publication of definitions... see also publish method
        internal bool isSuspended;

        // Keep track of pending subscription removals
        internal int pendingUnsubscriptions;
        protected internal bool FThreadSynchronisationHandledExternally;
        /// <summary>
        /// Guards Dispose so the subscriber list is freed only once.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Each derived SIG casts Subscriber to its own notify interface and calls it with itself,
        /// as TSIGMapViewMousePositionChange does.
        /// </summary>
        protected internal abstract void PublishToSubscriber([In] [Borland.Delphi.IInterface] object Subscriber);

        // Flag that blocks unreentrant SIGs (or sigs that do not
        // allow component suspension) from being suspended
        internal void SetSuspended([In] bool by)
        {
            // Only asserts in debug builds; the suspended flag is still changed while publishing.
            if (publishing)
            {
                global::System.Diagnostics.Debug.Assert(false, "Cannot suspend a SIG that is already in use.", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 860);
            }
            isSuspended = by;
        }

        /// <summary>
        /// Overridable defaults: both AllowReentrancy and AllowPublishWhileSuspended report false
        /// unless a derived SIG overrides them.
        /// </summary>
        protected internal virtual bool GetAllowReentrancy()
        {
            bool GetAllowReentrancy = false;
            return GetAllowReentrancy;
        }

        protected internal virtual bool GetAllowPublishWhileSuspended()
        {
            bool GetAllowPublishWhileSuspended = false;
            return GetAllowPublishWhileSuspended;
        }

        [Browsable(false)]
        public object Sender
        {
            get
            {
                object Sender = senderObject;
                return Sender;
            }
            set
            {
                senderObject = value;
            }
        }

        [Browsable(false)]
        public Guid SubscriberGUID
        {
            // Properties
            get
            {
                Guid SubscriberGUID = subscriberGuid;
                return SubscriberGUID;
            }
        }

        [Browsable(false)]
        public bool AllowReentrancy
        {
            get
            {
                bool AllowReentrancy = GetAllowReentrancy();
                return AllowReentrancy;
            }
        }

        [Browsable(false)]
        public bool AllowPublishWhileSuspended
        {
            get
            {
                bool AllowPublishWhileSuspended = GetAllowPublishWhileSuspended();
                return AllowPublishWhileSuspended;
            }
        }

        // Flag that blocks unreentrant SIGs (or sigs that do not allow component suspension) from being suspended
        [Browsable(false)]
        public bool InUse
        {
            get
            {
                bool InUse = publishing;
                return InUse;
            }
        }

        [Browsable(false)]
        public bool Suspended
        {
            get
            {
                bool Suspended = this.isSuspended;
                return Suspended;
            }
            // Setting goes through SetSuspended, so Suspend and Resume share its publishing check.
            [param: In]
            set
            {
                SetSuspended(value);
            }
        }
        public TSIGBase()
        {
            // Asserts in debug builds and leaves every field at its default, so the subscriber
            // list stays null and the GUID empty.
            global::System.Diagnostics.Debug.Assert(false, "No-arg constructor in TSIGBase may not be called.", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 712);
        }
        public TSIGBase(Guid ASubscriberGUID)
        {
            subscribers = new TInterfaceList();
            subscriberGuid = ASubscriberGUID;
            // Stores the id of the thread running the constructor, converted through the implicit
            // handle operator.
            internalHandle = Borland.Vcl.THandleHelper.op_Implicit(NativeApi.GetCurrentThreadId());
            publishing = false;
            isSuspended = false;
            FThreadSynchronisationHandledExternally = false;
            pendingUnsubscriptions = 0;
            // Defaults the accepted subscriber type to object; the two-argument constructor
            // replaces it after this runs.
            global::System.RuntimeTypeHandle RuntimeTypeInfo = typeof(object).TypeHandle;
            subscriberInterfaceHandle = RuntimeTypeInfo;
        }
        public TSIGBase(Guid ASubscriberGUID, [Borland.Delphi.TAliasType(typeof(System.RuntimeTypeHandle))] System.RuntimeTypeHandle ASubscriberInterface)
        :
            this(ASubscriberGUID)
        {
            // Runs after the chained constructor, so the given interface type replaces the object
            // default.
            subscriberInterfaceHandle = ASubscriberInterface;
        }
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Leftover subscribers only raise a debug assertion; the list is freed regardless.
                if (subscribers.Count > 0)
                {
                    global::System.Diagnostics.Debug.Assert(false, Borland.Vcl.Units.SysUtils.Format("Destroying SIG (%s) with active (%d) subscribers. SIG class = %s", new object[] { ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as SigBaseClass), subscribers.Count, ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as SigBaseClass) }), "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 783);
                }
                subscribers.Free();
                Disposed_ = true;
            }
        }
        public void RemoveSubscriber([In] object Subscriber)
        {
            if (publishing)
            {
                // Removing during a publish is flagged in debug builds only; execution continues.
                global::System.Diagnostics.Debug.Assert(false, Borland.Vcl.Units.SysUtils.Format("Subscribers may not remove themselves from within a SIG publish event. SIG = %s, #Subscribers = %d, Suspended = %s", new object[] { ClassName(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as SigBaseClass), subscribers.Count, Borland.Vcl.Units.SysUtils.BoolToStr(isSuspended, true) }), "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 839);
            }
            if (!Borland.Vcl.Units.SysUtils.Supports(Subscriber, subscriberInterfaceHandle))
            {
                global::System.Diagnostics.Debug.Assert(false, "Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 842);
            }
            // This check holds in release builds too: a subscriber that is not an instance of the
            // stored interface type raises InvalidCastException.
            Type Type_ = Type.GetTypeFromHandle(subscriberInterfaceHandle);
            if (!Type_.IsInstanceOfType(Subscriber))
            {
                throw new InvalidCastException();
            }
            object Temp_Object_ = Subscriber;
            // A subscriber not in the list is skipped, so a second removal of the same object does
            // nothing.
            if (subscribers.IndexOf(Temp_Object_) != -1)
            {
                subscribers.Remove(Temp_Object_);
            }
        }
        public bool SupportsSubscriptionBy(object Subscriber)
        {
            // Decides group membership for TSIGs.Subscribe and TSIGs.UnSubscribe.
            bool SupportsSubscriptionBy = Borland.Vcl.Units.SysUtils.Supports(Subscriber, subscriberInterfaceHandle);
            return SupportsSubscriptionBy;
        }
        /// <summary>
        /// Suspend and Resume go through the Suspended setter and therefore through SetSuspended's
        /// publishing check.
        /// </summary>
        public void Suspend()
        {
            Suspended = true;
        }
        public void Resume()
        {
            Suspended = false;
        }
        // Subscriber has informed SIG that it will be exiting
        public void UnsubscriptionPending()
        {
            // Interlocked so unsubscribers on different threads update the count without losing
            // increments.
            Borland.Vcl.Units.SysUtils.InterlockedIncrement(ref pendingUnsubscriptions);
        }
        public void UnsubscriptionComplete()
        {
            Borland.Vcl.Units.SysUtils.InterlockedDecrement(ref pendingUnsubscriptions);
            // A negative count means Complete ran more often than Pending; this is only asserted,
            // and the field is read after the decrement.
            if (pendingUnsubscriptions < 0)
            {
                global::System.Diagnostics.Debug.Assert(false, "FPendingUnsubscriptionCount < 0 in TSIGBase.UnsubscriptionComplete", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 882);
            }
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
        /// These static class-reference members forward to TObjectHelper after casting Self to a
        /// ClassReference.
        /// </summary>
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static string ClassName(TSIGBase.SigBaseClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)(Self));
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static bool ClassNameIs(TSIGBase.SigBaseClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)(Self), Name);
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
        public static Borland.Delphi.ClassReference ClassParent(TSIGBase.SigBaseClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)(Self));
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static System.Type ClassInfo(TSIGBase.SigBaseClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)(Self));
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static bool InheritsFrom(TSIGBase.SigBaseClass Self, Borland.Delphi.ClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)(Self), AClass);
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static global::System.Reflection.MemberInfo MethodAddress(TSIGBase.SigBaseClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)(Self), AName);
        }
        [Borland.Delphi.TMethodAttribute((uint)(4))]
        public static string MethodName(TSIGBase.SigBaseClass Self, global::System.Reflection.MemberInfo ACode)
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
