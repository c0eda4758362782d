/*
 * Defines notification signal objects that each carry one kind of event. A sender fills an
 * object's fields through a typed Publish overload and then calls the one-argument Publish. Each
 * class's PublishToSubscriber override casts a subscriber to that class's notify interface and
 * passes it the object itself, so subscribers read the event data through its properties. TSIGList
 * holds such objects and keeps the one flagged as the system log signal at the end, so it is the
 * last removed on teardown. TMultiThreadedSIGBase adds a mutex lock that publishers must hold, and
 * sends a publish from a registered worker thread through TThread.Synchronize to the main thread.
 * ThreadNameList pairs thread ids with names, and the SVOSIG namespace adds two event-type
 * signals.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace SIGs
{
    public partial class TSIGList : TObjectList
    {
        /// <summary>
        /// The entry most recently added with IsSystemLogSIG true. Add moves it to the end after
        /// every other addition, and Destroy expects to meet it last. It stays null until such an
        /// entry is added.
        /// </summary>
        internal TSIGBase systemLogSig;
        
        /// <summary>
        /// Typed read of the underlying list slot. The as cast gives null, rather than throwing,
        /// when the slot holds an object that is not a TSIGBase.
        /// </summary>
        internal TSIGBase GetSig(int Index)
        {
            TSIGBase Result = Get(Index) as TSIGBase;
            return Result;
        }
        
        /// <summary>
        /// Put writes straight to the slot, so it bypasses the reordering of the system log signal
        /// that Add performs.
        /// </summary>
        internal void SetSig(int Index, [In] TSIGBase Value)
        {
            Put(Index,Value);
        }
        
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TSIGBase this[int Index] {
            get { return GetSig(Index); }
            set { SetSig(Index, value); }
        }
        
        /// <summary>
        /// With systemLogSig null, the swap in Add stays off until a system log signal has been
        /// added.
        /// </summary>
        public TSIGList() : base()
        {
            systemLogSig = null;
        } // Create
        
        /// <summary>
        /// Empties the list one entry at a time from the front, so entries leave in list order.
        /// Because of the swaps in Add, that means the system log signal is expected to leave last.
        /// Disposed_ keeps the body from running twice.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                // SIGCount is captured once, before any Extract shrinks Count, so the loop runs
                // exactly as many times as there were entries at the start.
                for (int SIGIndex = 0, SIGCount = Count;SIGIndex < SIGCount;SIGIndex ++ )
                {
                    // Extract removes the first entry from the list without the list freeing it,
                    // and returns it for the check below.
                    var SIG = (TSIGBase)Extract(First());
                    // Count > 0 after extraction means entries remain, so meeting the system log
                    // signal here means it was not last, and __na9e2653a6652c9751c5e0669 is called
                    // with that message. Example: [Log, A] extracts Log with Count now 1 and
                    // triggers the call; [A, Log] reaches Log with Count 0 and does not.
                    if ((Count > 0)
                            &&
                        object.Equals(SIG, systemLogSig))
                    {
                        Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("System logging SIG not the last to be destroyed", 
                            "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 924);
                    } // if
                } // for
                base.Destroy();
                Disposed_ = true;
            } // if
        } // Destroy
        
        /// <summary>
        /// Appends SIG and returns the index that base.Add gave it. With IsSystemLogSIG true, the
        /// new entry becomes the system log signal and, being appended, is already last. A later
        /// call with true replaces the remembered entry without moving the earlier one.
        /// </summary>
        public int Add([In] TSIGBase SIG,[DefaultParameterValue(false)] bool IsSystemLogSIG) {
            var Result = base.Add(SIG);
            
            // For any other entry, if a system log signal exists and is no longer last, it is
            // swapped with the last slot. Example: [Log, A] plus B gives [Log, A, B]; Last is B,
            // so Exchange(0, 2) yields [B, A, Log]. The value returned for B is still 2, its index
            // before the swap, while B now sits at 0.
            if (IsSystemLogSIG)
                systemLogSig = SIG;
            else if ((systemLogSig != null)
                        &&
                    !object.Equals(Last(), systemLogSig))
                Exchange(IndexOf(systemLogSig), Count - 1);
            
            return Result;
        }
    } // TSIGList
    
    public partial class TSIGMapViewMouseButtonChange : TSIGBase
    {
        internal TSIGMouseButtonChangeEvent changeEvent;
        internal TMouseButton mouseButton;
        internal TShiftState shiftState;
        internal double mouseX;
        internal double mouseY;
        
        /// <summary>
        /// Called with each subscriber object; the direct cast throws InvalidCastException if a
        /// subscriber does not implement the notify interface.
        /// </summary>
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_MapViewMouseButtonChange)Subscriber).SIG_Notify_MapViewMouseButtonChange(this);
        }
        /// <summary>
        /// Returning true opts this signal into publishing while it is already publishing; the next
        /// override opts it into publishing while suspended.
        /// </summary>
        protected internal override bool GetAllowReentrancy()
        {
            var Result = true;
            return Result;
        }
        protected internal override bool GetAllowPublishWhileSuspended()
        {
            var Result = true;
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public TSIGMouseButtonChangeEvent Event
        {
            get
            {
                TSIGMouseButtonChangeEvent Result = changeEvent;
                return Result;
            }
            set
            {
                changeEvent = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public double X
        {
            get
            {
                double Result = mouseX;
                return Result;
            }
            set
            {
                mouseX = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public double Y
        {
            get
            {
                double Result = mouseY;
                return Result;
            }
            set
            {
                mouseY = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TMouseButton Button
        {
            get
            {
                TMouseButton Result = mouseButton;
                return Result;
            }
            set
            {
                mouseButton = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TShiftState Shift
        {
            get
            {
                TShiftState Result = shiftState;
                return Result;
            }
            set
            {
                shiftState = value;
            }
        }
        
        public TSIGMapViewMouseButtonChange() : 
            base(Units.SIGs.kISIG_Notify_MapViewMouseButtonChangeGUID)
        {
        } // Create
        
        /// <summary>
        /// Overwrites all five event fields before the one-argument Publish, so subscribers see
        /// only this call's values. Because reentrancy is allowed and the object is shared, a
        /// nested publish during delivery replaces these values for every later reader.
        /// </summary>
        public void Publish(object Sender, [In]TSIGMouseButtonChangeEvent Event, [In]TMouseButton Button, [In]double X, [In]double Y, [In]TShiftState Shift)
        {
            changeEvent = Event;
            mouseButton = Button;
            mouseX = X;
            mouseY = Y;
            shiftState = Shift;
            Publish(Sender);
        }
    } // TSIGMapViewMouseButtonChange
    
    public partial class TSIGDisplayProfileInfo : TSIGBase
    {
        internal double startX;
        internal double startY;
        internal double endX;
        internal double endY;
        /// <summary>
        /// Subscribers can write ProfilerState and DeferLSDQMRefresh through their public setters
        /// as well as read them.
        /// </summary>
        internal TSIGDisplayProfileState profilerState;
        internal bool deferRefresh;
        
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_PVMDisplayProfile)Subscriber).SIG_Notify_PVMDisplayProfile(this);
        }
        
        protected internal override bool GetAllowPublishWhileSuspended()
        {
            var Result = true;
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public double StartX
        {
            get
            {
                double Result = startX;
                return Result;
            }
            set
            {
                startX = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public double StartY
        {
            get
            {
                double Result = startY;
                return Result;
            }
            set
            {
                startY = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public double EndX
        {
            get
            {
                double Result = endX;
                return Result;
            }
            set
            {
                endX = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public double EndY
        {
            get
            {
                double Result = endY;
                return Result;
            }
            set
            {
                endY = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TSIGDisplayProfileState ProfilerState
        {
            get
            {
                TSIGDisplayProfileState Result = profilerState;
                return Result;
            }
            set
            {
                profilerState = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool DeferLSDQMRefresh
        {
            get
            {
                bool Result = deferRefresh;
                return Result;
            }
            set
            {
                deferRefresh = value;
            }
        }
        
        /// <summary>
        /// The state stays dpsUnknown until the first Publish.
        /// </summary>
        public TSIGDisplayProfileInfo() : base(Units.SIGs.kISIG_Notify_PVMDisplayProfileGUID)
        {
            profilerState = TSIGDisplayProfileState.dpsUnknown;
            deferRefresh = false;
        } // Create
        
        /// <summary>
        /// Stores the start and end coordinates, then resets the state to dpsCompute and the defer
        /// flag to false on every call. As a result, values a subscriber wrote during an earlier
        /// publish do not carry over.
        /// </summary>
        public void Publish(object Sender, [In]double SX, [In]double SY, [In]double EX, [In]double EY)
        {
            startX = SX;
            endX = EX;
            startY = SY;
            endY = EY;
            profilerState = TSIGDisplayProfileState.dpsCompute;
            deferRefresh = false;
            Publish(Sender);
        }
    } // TSIGDisplayProfileInfo
    
    /// <summary>
    /// Each Publish overload takes the lock, sets the text and class, publishes, and releases the
    /// lock in finally. The inner one-argument Publish resolves to TMultiThreadedSIGBase.Publish,
    /// because none of this class's overloads take a single argument.
    /// </summary>
    public class TSIGLogMessage : TMultiThreadedSIGBase
    {
        internal string message;
        internal TSigLogMessageClass messageClass;
        /// <summary>
        /// Starts as true. Only the PublishNoODS overloads turn it off, and only for the length of
        /// that publish.
        /// </summary>
        internal bool outputToOds;
        
        /// <summary>
        /// Returns the stored message unchanged, so Msg reads back exactly what Publish or the
        /// setter stored.
        /// </summary>
        internal string FormatText()
        {
            string Result = message;
            return Result;
        }
        
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_LogMessage)Subscriber).SIG_Notify_LogMessage(this);
        }
        
        protected internal override bool GetAllowPublishWhileSuspended()
        {
            var Result = true;
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Msg
        {
            get
            {
                string Result = FormatText();
                return Result;
            }
            set
            {
                message = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TSigLogMessageClass MsgClass
        {
            get
            {
                TSigLogMessageClass Result = messageClass;
                return Result;
            }
            set
            {
                messageClass = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool OutputToODS
        {
            get
            {
                bool Result = outputToOds;
                return Result;
            }
            set
            {
                outputToOds = value;
            }
        }
        
        public TSIGLogMessage() : base(Units.SIGs.kISIG_Notify_LogMessageGUID)
        {
            // Because the flag starts true, the plain Publish overloads deliver with it set.
            outputToOds = true;
        } // Create
        
        public override void Dispose()
        {
            if (!Disposed_)
            {
                base.Dispose();
                Disposed_ = true;
            }
        } // Dispose
        
        public void Publish(object Sender, string AMsg, TSigLogMessageClass AMsgClass)
        {
            try
            {
                AcquireLock();
                message = AMsg;
                messageClass = AMsgClass;
                Publish(Sender);
            } finally 
            {
                ReleaseLock();
            }
        }
        public void PublishNoODS(object Sender, [In]string AMsg, TSigLogMessageClass AMsgClass)
        {
            try
            {
                AcquireLock();
                // The flag is cleared only after the lock is held, so another publisher using the
                // same mutex cannot see it false.
                outputToOds = false;
                message = AMsg;
                messageClass = AMsgClass;
                Publish(Sender);
            } finally 
            {
                // Reset to true in finally, even if a subscriber throws. This also overwrites any
                // false set earlier through OutputToODS, so after any PublishNoODS the flag is
                // true.
                outputToOds = true;
                ReleaseLock();
            }
        }
        /// <summary>
        /// The stored text is the result of FormatMsg on the template and the parameter array,
        /// computed while the lock is held, so subscribers never see AMsg itself.
        /// </summary>
        public void Publish(object Sender, [In]string AMsg, [In]string[] AParameters, TSigLogMessageClass AMsgClass)
        {
            try
            {
                AcquireLock();
                message = Pas_lang.Units.Pas_lang.FormatMsg(AMsg, AParameters);
                messageClass = AMsgClass;
                Publish(Sender);
            } finally 
            {
                ReleaseLock();
            }
        }
        public void PublishNoODS(object Sender, [In]string AMsg, [In]string[] AParameters, TSigLogMessageClass AMsgClass)
        {
            try
            {
                AcquireLock();
                outputToOds = false;
                message = Pas_lang.Units.Pas_lang.FormatMsg(AMsg, AParameters);
                messageClass = AMsgClass;
                Publish(Sender);
            } finally 
            {
                outputToOds = true;
                ReleaseLock();
            }
        }
    } // TSIGLogMessage
    
    /// <summary>
    /// Base for signals published from several threads. Callers must call AcquireLock before
    /// Publish and ReleaseLock afterwards. A worker thread that is routed to the main thread must
    /// also have been registered with RegisterThread.
    /// </summary>
    public abstract class TMultiThreadedSIGBase : TSIGBase
    {
        /// <summary>
        /// Threads added by RegisterThread; Publish searches this list for the calling thread.
        /// Dispose frees it and leaves the field null.
        /// </summary>
        internal TList threadList;
        /// <summary>
        /// True from the return of AcquireLock until ReleaseLock. SetExternalMutex and Publish
        /// check it. There is one flag for all threads, and only the thread holding the mutex
        /// changes it.
        /// </summary>
        internal bool isLocked;
        internal TMutex internalMutex;
        internal TMutex externalMutex;
        /// <summary>
        /// Id of the thread that last entered Publish. It is written before the routing decision
        /// and compared with each registered thread's ThreadID.
        /// </summary>
        internal long threadId;
        internal string threadName;
        
        /// <summary>
        /// If the lock is held, __na9e2653a6652c9751c5e0669 is called with the message, and the
        /// assignment below still runs.
        /// </summary>
        internal void SetExternalMutex([In]TMutex Value)
        {
            if (isLocked)
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Cannot set external mutex while internal mutex is locked", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 1444);
            externalMutex = Value;
            // Any non-null mutex marks synchronisation as handled externally, which makes Publish
            // deliver on the calling thread. Setting null clears the mark and returns locking to
            // the internal mutex.
            FThreadSynchronisationHandledExternally = externalMutex != null;
        }
        
        /// <summary>
        /// A subclass can return false to have every publish delivered on the calling thread; no
        /// class here overrides it.
        /// </summary>
        protected internal virtual bool RequiresMainThreadSynchronisation()
        {
            var Result = true;
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public TMutex ExternalThreadMutex {
            get {
                TMutex Result = externalMutex;
                return Result;
            }
            set {
                SetExternalMutex(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string ThreadName
        {
            get
            {
                string Result = threadName;
                return Result;
            }
        }
        
        public TMultiThreadedSIGBase(System.Guid ASubscriberGUID) : base(ASubscriberGUID)
        {
            threadList = new TList();
            internalMutex = new TMutex(false);
            externalMutex = null;
            // No member here changes threadName after this, and it has no setter, so ThreadName
            // returns this text.
            threadName = "Thread names require debug compilation";
        } // Create

        /// <summary>
        /// FreeAndNil needs a ref to an object variable, so each field is copied to an object
        /// local, freed and nilled, then copied back, which leaves both fields null. An external
        /// mutex is not freed here.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                object ThreadListObject = threadList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref ThreadListObject);
                threadList = ThreadListObject as TList;
                object MutexObject = internalMutex;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref MutexObject);
                internalMutex = MutexObject as TMutex;
                base.Dispose();
                Disposed_ = true;
            }
        } // Dispose
        
        /// <summary>
        /// A thread already in the list is not added again; __na9e2653a6652c9751c5e0669 is called
        /// with the message instead.
        /// </summary>
        public void RegisterThread(TThread AThread)
        {
            if (threadList.IndexOf(AThread) != - 1)
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Thread already exists in SIG thread list", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 1420);
            else
                threadList.Add(AThread);
        }
        /// <summary>
        /// Removing a thread that was never registered calls __na9e2653a6652c9751c5e0669 instead of
        /// Remove.
        /// </summary>
        public void UnRegisterThread(TThread AThread)
        {
            if (threadList.IndexOf(AThread) == - 1)
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Thread does not exist in SIG thread list", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 1460);
            else
                threadList.Remove(AThread);
        }
        public void SynchronizedPublish()
        {
            // This runs on the main thread from the synchronised call and goes to the base publish,
            // skipping the lock and thread checks in the new Publish below. Sender here is the
            // base class member, not a parameter.
            base.Publish(Sender);
        }
        
        /// <summary>
        /// Uses the external mutex when one is set, otherwise the internal one. isLocked is set
        /// only after Acquire returns, once this thread holds the mutex.
        /// </summary>
        public void AcquireLock()
        {
            if (externalMutex != null)
                externalMutex.Acquire();
            else
                internalMutex.Acquire();
            isLocked = true;
        }

        public void ReleaseLock()
        {
            // The flag is cleared before the mutex is released. Clearing it afterwards could
            // overwrite the true that another thread sets as soon as it acquires the mutex.
            isLocked = false;
            if (externalMutex != null)
                externalMutex.Release();
            else
                internalMutex.Release();
        }

        /// <summary>
        /// Hides TSIGBase.Publish. Calls through a TMultiThreadedSIGBase or derived reference get
        /// the lock check and thread routing, while calls through a TSIGBase reference go straight
        /// to the base.
        /// </summary>
        public new void Publish(object Sender)
        {
            // If the lock is not held, __na9e2653a6652c9751c5e0669 is called with the message, and
            // the publish still continues.
            if (!isLocked)
                Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("A thread has not acquired control of SIG prior to publishing to it", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 1365);
            
            threadId = NativeApi.GetCurrentThreadId();
            
            // Publishing goes straight to subscribers when synchronisation is handled externally,
            // when the subclass does not need the main thread, when an external mutex is set, or
            // when the caller already is the main thread. Only a worker thread publishing through
            // the internal mutex is marshalled through TThread.Synchronize.
            if (FThreadSynchronisationHandledExternally || (!RequiresMainThreadSynchronisation()) || (externalMutex != null) || (threadId == Units.SIGs.MainThreadId))
                base.Publish(Sender);
            else
            {
                TWin32Thread Thread = null;
                // A worker thread must have been registered with RegisterThread first. The loop
                // finds the TWin32Thread whose ThreadID matches the calling thread, and that
                // thread object is what the synchronised call is bound to.
                for (var ThreadIndex = 0;ThreadIndex <= threadList.Count - 1;ThreadIndex ++ )
                {
                    // The cast throws if a registered TThread is not a TWin32Thread.
                    if (((TWin32Thread)threadList[ThreadIndex]).ThreadID == threadId)
                    {
                        Thread = (TWin32Thread)threadList[ThreadIndex];
                        break;
                    } // if
                } // for
                
                // The matched Thread is used only for this check. The static TThread.Synchronize
                // runs SynchronizedPublish on the main thread and waits for it to finish while the
                // caller still holds the lock, so other publishers using the same mutex block
                // until delivery ends.
                if (Thread == null)
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Unknown Thread caller in threaded SIG publish", "C:\\Dev v7.6-CYRAREX\\libraries\\common\\SIGs.pas", 1404);
                else
                    TThread.Synchronize(new TThreadMethod(SynchronizedPublish));
            }
        }
    } // TMultiThreadedSIGBase
    
    /// <summary>
    /// Follows the same lock, set, publish and release pattern as TSIGLogMessage, but has no output
    /// flag. Its Publish overloads never set LogFileName; only the property setter does.
    /// </summary>
    public class TSIGLogProcessMessage : TMultiThreadedSIGBase
    {
        internal string msgText;
        internal TSIGLogProcessMessageClass msgClass;
        internal string logFileName;
        
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_LogProcessMessage)Subscriber).SIG_Notify_LogProcessMessage(this);
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Msg
        {
            get
            {
                string Result = msgText;
                return Result;
            }
            set
            {
                msgText = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TSIGLogProcessMessageClass MsgClass
        {
            get
            {
                TSIGLogProcessMessageClass Result = msgClass;
                return Result;
            }
            set
            {
                msgClass = value;
            }
        }
        [System.ComponentModel.Browsable(false)][TFileName]
        public string LogFileName
        {
            [return: TFileName]
            get
            {
                string Result = logFileName;
                return Result;
            }
            [param: TFileName]
            set
            {
                logFileName = value;
            }
        }
        
        public TSIGLogProcessMessage() : base(Units.SIGs.kISIG_Notify_LogProcessMessageGUID)
        {
        } // Create
        public void Publish(object Sender, string AMsg, TSIGLogProcessMessageClass AMsgClass)
        {
            try
            {
                AcquireLock();
                msgText = AMsg;
                msgClass = AMsgClass;
                Publish(Sender);
            } finally 
            {
                ReleaseLock();
            }
        }
        
        /// <summary>
        /// The stored text is FormatMsg's result rather than AMsg.
        /// </summary>
        public void Publish(object Sender, [In]string AMsg, [In]string[] AParameters, TSIGLogProcessMessageClass AMsgClass)
        {
            try
            {
                AcquireLock();
                msgText = Pas_lang.Units.Pas_lang.FormatMsg(AMsg, AParameters);
                msgClass = AMsgClass;
                Publish(Sender);
            } finally 
            {
                ReleaseLock();
            }
        }
    } // TSIGLogProcessMessage
    
    /// <summary>
    /// Both properties are read-only, so the notification type and the surface can be set only
    /// through Publish.
    /// </summary>
    public class TSIGSVOLegendNotification : TSIGBase
    {
        internal TSIGSVOLegendNotificationType notificationType;
        internal object mapSurface;
        
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_SVOLegendNotification)Subscriber).SIG_Notify_SVOLegendNotification(this);
        }

        protected internal override bool GetAllowPublishWhileSuspended()
        {
            var Result = true;
            return Result;
        }
        
        protected internal override bool GetAllowReentrancy()
        {
            var Result = true;
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public TSIGSVOLegendNotificationType Notification
        {
            get
            {
                TSIGSVOLegendNotificationType Result = notificationType;
                return Result;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public object MapSurface
        {
            get
            {
                object Result = mapSurface;
                return Result;
            }
        }

        public TSIGSVOLegendNotification() : base(Units.SIGs.kISIG_Notify_SVOLegendNotificationGUID)
        {
            notificationType = TSIGSVOLegendNotificationType.sig_lnUnknown;
        } // Create

        public void Publish(object Sender, TSIGSVOLegendNotificationType Notification)
        {
            notificationType = Notification;
            // The sender is also recorded as the map surface reported to subscribers.
            mapSurface = Sender;
            Publish(Sender);
        }
    } // TSIGSVOLegendNotification
    
    /// <summary>
    /// Carries no data. Subscribers learn only that a composite and repaint was signalled, through
    /// the inherited one-argument Publish.
    /// </summary>
    public class TSIGMapViewCompositeAndRePaint : TSIGBase
    {
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_MapViewCompositeAndRePaint)Subscriber).SIG_Notify_MapViewCompositeAndRePaint(this);
        }
        
        protected internal override bool GetAllowPublishWhileSuspended()
        {
            var Result = true;
            return Result;
        }

        public TSIGMapViewCompositeAndRePaint() : base(Units.SIGs.kISIG_Notify_MapViewCompositeAndRePaintGUID)
        {
        } // Create
    } // TSIGMapViewCompositeAndRePaint
    
    public class TSIGLayeredLiftConfiguration : TSIGBase
    {
        internal TSIGLayeredLiftConfigurationType eventType;
        internal bool layeredLiftsEnabled;
        internal bool singleSlopeLifts;
        internal bool dualSlopeLifts;
        internal int alignmentCount;
        
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_LayeredLiftConfiguration)Subscriber).SIG_Notify_LayeredLiftConfiguration(this);
        }
        
        [System.ComponentModel.Browsable(false)]
        public TSIGLayeredLiftConfigurationType EventType
        {
            get
            {
                TSIGLayeredLiftConfigurationType Result = eventType;
                return Result;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool LayeredLiftsEnabled
        {
            get
            {
                bool Result = layeredLiftsEnabled;
                return Result;
            }
            set
            {
                layeredLiftsEnabled = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool UseSingleSlopeLifts
        {
            get
            {
                bool Result = singleSlopeLifts;
                return Result;
            }
            set
            {
                singleSlopeLifts = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool UseDualSlopeLifts
        {
            get
            {
                bool Result = dualSlopeLifts;
                return Result;
            }
            set
            {
                dualSlopeLifts = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int NumAlignments
        {
            get
            {
                int Result = alignmentCount;
                return Result;
            }
            set
            {
                alignmentCount = value;
            }
        }
        
        /// <summary>
        /// Resets every field. The constructor calls it, and callers can call it again between
        /// publishes, since Publish sets only the event type.
        /// </summary>
        public void Initialise()
        {
            layeredLiftsEnabled = false;
            singleSlopeLifts = false;
            dualSlopeLifts = false;
            alignmentCount = 0;
            eventType = TSIGLayeredLiftConfigurationType.sig_llcUnknown;
        } // Initialise
        
        public TSIGLayeredLiftConfiguration() : base(Units.SIGs.kISIG_Notify_LayeredLiftConfigurationGUID)
        {
            Initialise();
        } // Create
        
        /// <summary>
        /// Only eventType changes here. The lift flags and alignment count keep whatever the
        /// setters or Initialise last left, so set them before publishing.
        /// </summary>
        public void Publish(object Sender, TSIGLayeredLiftConfigurationType Notification)
        {
            eventType = Notification;
            Publish(Sender);
        }
    } // TSIGLayeredLiftConfiguration
    
    public class TSIGAlternateEntityDisplay : TSIGBase
    {
        internal object mapViewRef;
        internal object entityRef;
        internal bool displayHandled;
        internal int lineWidth;
        internal TColor colour;
        internal TPenStyle penStyle;
        
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_AlternateEntityDisplay)Subscriber).SIG_Notify_AlternateEntityDisplay(this);
        }

        protected internal override bool GetAllowPublishWhileSuspended()
        {
            var Result = true;
            return Result;
        }
        
        [System.ComponentModel.Browsable(false)]
        public object Entity
        {
            get
            {
                object Result = entityRef;
                return Result;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public object MapView
        {
            get
            {
                object Result = mapViewRef;
                return Result;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool DisplayHandled
        {
            get
            {
                bool Result = displayHandled;
                return Result;
            }
            set
            {
                displayHandled = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public int LineWidth
        {
            get
            {
                int Result = lineWidth;
                return Result;
            }
            set
            {
                lineWidth = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TColor Colour
        {
            get
            {
                TColor Result = colour;
                return Result;
            }
            set
            {
                colour = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public TPenStyle PenStyle
        {
            get
            {
                TPenStyle Result = penStyle;
                return Result;
            }
            set
            {
                penStyle = value;
            }
        }
        
        public TSIGAlternateEntityDisplay() : base(Units.SIGs.kISIG_Notify_AlternateEntityDisplayGUID)
        {
        } // Create
        
        /// <summary>
        /// Stores the entity and the map view. DisplayHandled, LineWidth, Colour and PenStyle are
        /// not reset, so a value a subscriber wrote during one publish is still there at the next
        /// unless the caller clears it.
        /// </summary>
        public void Publish(object Sender, object Entity, object MapView)
        {
            entityRef = Entity;
            mapViewRef = MapView;
            Publish(Sender);
        }
    } // TSIGAlternateEntityDisplay
}



/// <summary>
/// List of ThreadNameEntry objects searched by name. CreateEntry builds an entry but does not add
/// it.
/// </summary>
internal class ThreadNameList : TObjectList
{
    /// <summary>
    /// Linear scan that returns the index of the first entry whose name makes
    /// __n5c13c701d68c16d38d30a747 return 0 against Name. It returns -1 when nothing matches or the
    /// list is empty.
    /// </summary>
    public int IndexOfName([In]string Name)
    {
        int Result = - 1;
        for (int EntryIndex = 0;EntryIndex <= Count - 1;EntryIndex ++ )
        {
            // The as cast gives null for an item that is not a ThreadNameEntry, and reading .name
            // then throws NullReferenceException.
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((Get(EntryIndex) as ThreadNameEntry).name, Name) == 0)
            {
                Result = EntryIndex;
                break;
            } // if
        } // for
        return Result;
    }
    /// <summary>
    /// Returns a new entry holding ThreadId and Name; the caller must add it to put it in the list.
    /// </summary>
    public ThreadNameEntry CreateEntry([In]long ThreadId, [In]string Name)
    {
        var Entry = new ThreadNameEntry();
        Entry.threadId = ThreadId;
        Entry.name = Name;
        return Entry;
    }

    public ThreadNameList() : base()
    {
    }
    /// <summary>
    /// AOwnsObjects is passed to TObjectList, which uses it to decide whether entries are freed
    /// when removed.
    /// </summary>
    public ThreadNameList(bool AOwnsObjects) : base(AOwnsObjects)
    {
    }
}

/// <summary>
/// Id and name pair with public fields, filled by CreateEntry.
/// </summary>
internal class ThreadNameEntry
{
    public long threadId;
    public string name;
}

namespace SVOSIG
{
    [Borland.Delphi.TUnitName("SVOSIG")]
    public class TSIGApplicationModuleControl : SIGs.TSIGBase
    {
        /// <summary>
        /// Starts at sig_amcUnknown. Publish replaces it with the caller's event, and the public
        /// setter also allows changes outside Publish.
        /// </summary>
        internal TSIGApplicationModuleControlEvent eventType;
        protected internal override void PublishToSubscriber([In][IInterface]System.Object Subscriber)
        {
            ((ISIG_Notify_ApplicationModuleControl)Subscriber).SIG_Notify_ApplicationModuleControl(this);
        }
        
        [System.ComponentModel.Browsable(false)]
        public TSIGApplicationModuleControlEvent EventType {
            get
            {
                TSIGApplicationModuleControlEvent Result = eventType;
                return Result;
            }
            set
            {
                eventType = value;
            }
        }
        
        public TSIGApplicationModuleControl() : base(Units.SVOSIG.kISIG_Notify_ApplicationModuleControlGUID)
        {
            eventType = TSIGApplicationModuleControlEvent.sig_amcUnknown;
        } // Create
        
        public void Publish(object Sender, TSIGApplicationModuleControlEvent AEventType)
        {
            eventType = AEventType;
            Publish(Sender);
        }
    } // TSIGApplicationModuleControl
    
    /// <summary>
    /// Same shape as TSIGApplicationModuleControl, but for site control events; its event type
    /// starts at sig_ascUnknown.
    /// </summary>
    public class TSIGApplicationSiteControl : SIGs.TSIGBase
    {
        internal TSIGApplicationSiteControlEvent eventType;
        protected internal override void PublishToSubscriber([In][IInterface] System.Object Subscriber)
        {
            ((ISIG_Notify_ApplicationSiteControl)Subscriber).SIG_Notify_ApplicationSiteControl(this);
        }
        
        [System.ComponentModel.Browsable(false)]
        public TSIGApplicationSiteControlEvent EventType
        {
            get
            {
                TSIGApplicationSiteControlEvent Result = eventType;
                return Result;
            }
            set
            {
                eventType = value;
            }
        }
        
        public TSIGApplicationSiteControl() : base(Units.SVOSIG.kISIG_Notify_ApplicationSiteControlGUID)
        {
            eventType = TSIGApplicationSiteControlEvent.sig_ascUnknown;
        } // Create
        
        public void Publish(object Sender, TSIGApplicationSiteControlEvent AEventType)
        {
            eventType = AEventType;
            Publish(Sender);
        }
    } // TSIGApplicationSiteControl
}
