/*
 * Provides the shared base for map displayers. It holds the map surface to draw on and the display
 * plane, and uses two flags to serialise redraws, so that a request arriving during a redraw
 * causes one more pass rather than a nested one. Paint and RequestRefresh are the entry points:
 * they read or set display_in_progress and display_required, Abort clears both, and Paint's loop
 * calls Refresh once per pass, but only while a map surface is assigned. The rest of the class
 * forwards component, persistence and object services to TComponentHelper, TPersistentHelper and
 * TObjectHelper. It also implements __n540d45434920155a96117943 and __n55dcf512b8b3d981086a5e3e by
 * calling its own virtual methods, so overrides are used. The nested MapDisplayClass is the class
 * reference for this type.
 */
using Borland.Delphi;
using Borland.Vcl;
using mapctrls;
using MapCtrlsDecls;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace mapctrls
{
    [TUnitName("mapctrls")]
    public abstract partial class TMapDisplayBase : Component, __n540d45434920155a96117943, __n55dcf512b8b3d981086a5e3e
    {
        /// <summary>
        /// Gate for Paint: redraws run only while a map surface is assigned; with FMapView null,
        /// Paint returns without touching either flag.
        /// </summary>
        protected internal bool RefreshAllowed()
        {
            bool Result;
            return Result = (object)FMapView != null;
        }
        
        /// <summary>
        /// Virtual, but the MapView property setter writes FMapView directly, so overriding this
        /// method does not change what assigning MapView does.
        /// </summary>
        protected internal virtual void SetMapView(TMapSurface AView)
        {
            FMapView = AView;
        }
        
        /// <summary>
        /// MapView's getter reads FMapView directly and does not route through this method.
        /// </summary>
        protected internal virtual TMapSurface GetMapView()
        {
            TMapSurface Result;
            return Result = FMapView;
        }
        
        /// <summary>
        /// Lets one displayer trigger another's surface-displayed hook; the call goes straight to
        /// the sibling's virtual method, so the sibling's override decides what happens.
        /// </summary>
        protected internal void NotifySiblingMapSurfaceDisplayed(TMapDisplayBase Sibling)
        {
            Sibling.NotifyMapSurfaceDisplayed();
        }
        
        /// <summary>
        /// Same as NotifySiblingMapSurfaceDisplayed, for the hidden hook.
        /// </summary>
        protected internal void NotifySiblingMapSurfaceHidden(TMapDisplayBase Sibling)
        {
            Sibling.NotifyMapSurfaceHidden();
        }
        
        /// <summary>
        /// Empty body at this level; only subclasses that override it react when a surface is
        /// displayed.
        /// </summary>
        protected internal virtual void NotifyMapSurfaceDisplayed()
        {
        }
        
        /// <summary>
        /// Empty body at this level, like NotifyMapSurfaceDisplayed.
        /// </summary>
        protected internal virtual void NotifyMapSurfaceHidden()
        {
        }
        
        /// <summary>
        /// Browsable(false) keeps this out of the designer property browser; get and set read and
        /// write FDisplayPlane with no checks and no refresh.
        /// </summary>
        [Browsable(false)]
        public TMapControlDisplayPlane DisplayPlane
        {
            get
            {
				TMapControlDisplayPlane Result;
                return Result = FDisplayPlane;
            }
            
            set
            {
                FDisplayPlane = value;
            }
        }
        
        /// <summary>
        /// Registers with the owner through TComponentHelper.Create before resetting state, so a
        /// new displayer starts with no surface, both redraw flags clear and the normal linework
        /// plane.
        /// </summary>
        public TMapDisplayBase(Component AOwner):base()
        {
            TComponentHelper.Create(this, AOwner);
            FMapView = null;
            display_in_progress = false;
            display_required = false;
            // Default plane for every displayer built through this constructor.
            FDisplayPlane = TMapControlDisplayPlane.mcdpNormalLineworkPlane;
        }
        
        /// <summary>
        /// Clears both flags. Paint and RequestRefresh set display_required again right after
        /// calling this, and the loop in Paint picks that up once the running Refresh returns.
        /// </summary>
        public virtual void Abort()
        {
            display_required = false;
            display_in_progress = false;
        }
        
        /// <summary>
        /// Runs redraw passes until no new request is pending. Example: called while idle, it sets
        /// display_required, enters the loop, clears it, marks display_in_progress and calls
        /// Refresh. If RequestRefresh is called during that Refresh, Abort clears
        /// display_in_progress and display_required is set again, so after Refresh returns the loop
        /// condition holds and a second pass runs. Several requests during one pass still yield
        /// just one more pass, since display_required is a flag, not a count.
        /// </summary>
        public virtual void Paint()
        {
            if(RefreshAllowed())
            {
                // Re-entrant call during a redraw: no nested Refresh here, only a pending request
                // for the loop that is already running.
                if(display_in_progress)
                {
                    Abort();
                    display_required = true;
                }
                else
                {
                    // Set before the loop so the first pass always runs.
                    display_required = true;
                    // At every check display_in_progress has just been cleared, so whether another
                    // pass runs depends on display_required alone.
                    while(display_required && !display_in_progress)
                    {
                        // Cleared before Refresh, not after, so a request raised during this pass
                        // survives and triggers the next one.
                        display_required = false;
                        // Marks the pass so that re-entrant Paint or RequestRefresh calls queue a
                        // request instead of redrawing.
                        display_in_progress = true;
                        // Refresh may call back into Paint or RequestRefresh; the flags set above
                        // turn such calls into a pending request.
                        Refresh();
                        display_in_progress = false;
                    }
                }
            }
        }
        
        /// <summary>
        /// Does nothing at this level.
        /// </summary>
        public virtual void RefreshForegroundPlane()
        {
        }
        
        /// <summary>
        /// During a redraw it marks another pass as needed, through Abort and then
        /// display_required, without checking RefreshAllowed. Otherwise it hands off to Paint,
        /// which does check it, so with no map surface an idle request is dropped.
        /// </summary>
        public virtual void RequestRefresh()
        {
            if(display_in_progress)
            {
                Abort();
                display_required = true;
            }
            else
            {
                Paint();
            }
        }
        
        /// <summary>
        /// Reports display_in_progress, which Abort also clears, so this can return false while a
        /// Refresh call is still on the stack after an aborting request.
        /// </summary>
        public virtual bool Refreshing()
        {
            bool Result;
            return Result = display_in_progress;
        }
        
        /// <summary>
        /// Returns empty text at this level.
        /// </summary>
        public virtual string GetTimingString()
        {
            string Result;
            return Result = "";
        }
        
        /// <summary>
        /// AddDisplayer, RemoveDisplayer, ReplaceDisplayer and BringDisplayerToFront have empty
        /// bodies here and ignore their arguments.
        /// </summary>
        public virtual void AddDisplayer(TMapDisplayBase AMapDisplayer)
        {
        }
        
        public virtual void RemoveDisplayer(TMapDisplayBase AMapDisplayer)
        {
        }
        
        public virtual void ReplaceDisplayer(TMapDisplayBase AMapDisplayer, TMapDisplayBase AWithMapDisplayer)
        {
        }
        
        public virtual void BringDisplayerToFront(TMapDisplayBase AMapDisplayer)
        {
        }
        
        /// <summary>
        /// Public access to the surface. It reads and writes FMapView without calling GetMapView or
        /// SetMapView, and assigning it neither redraws nor notifies siblings.
        /// </summary>
        public TMapSurface MapView
        {
            get
            {
                TMapSurface Result;
                return Result = FMapView;
            }
            
            set
            {
                FMapView = value;
            }
        }

        /// <summary>
        /// Returns false for every instance.
        /// </summary>
        public bool stored_MapView()
        {
            bool Result;
            return Result = false;
        }
        
        /// <summary>
        /// Name's getter and setter pass through GetName and the virtual SetName, so a subclass
        /// overriding SetName also sees assignments made through the property.
        /// </summary>
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }
        
        public string Name
        {
            [return: TComponentName]
            get
            {
                string Result;
                return Result = GetName();
            }
            
            [param: TComponentName]
            set
            {
                SetName(value);
            }
        }

        protected internal virtual void SetName([TComponentName] [In] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }
        
        /// <summary>
        /// Interface path into the virtual SetName, so callers holding only
        /// __n540d45434920155a96117943 still reach overrides.
        /// </summary>
        void __n540d45434920155a96117943.SetName(string NewName)
        {
            this.SetName(NewName);
        }
        
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }
        
        /// <summary>
        /// Tag is kept by TComponentHelper rather than in a field of this class; the getter and
        /// setter only forward.
        /// </summary>
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }
        
        [Variant]
        [Browsable(true)]
        public object Tag
        {
            [return: Variant]
            get
            {
                return this.GetTag();
            }
            
            [param: Variant]
            set
            {
                this.SetTag(value);
            }
        }
        
        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }
        
        protected internal void ChangeName([TComponentName] [In] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }
        
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }
        
          /// <summary>
          /// Routes the __n55dcf512b8b3d981086a5e3e call into the virtual DefineProperties so
          /// overrides apply.
          /// </summary>
          void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
          { 
               this.DefineProperties(Filer);
          }
    
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }
        
        /// <summary>
        /// The explicit interface members from here on follow the same pattern: each calls this
        /// class's virtual method of the same name.
        /// </summary>
        void __n540d45434920155a96117943.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            this.GetChildren(Proc, Root);
        }
        
        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }
        
        Component __n540d45434920155a96117943.GetChildOwner()
        {
            return this.GetChildOwner();
        }
        
        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }
        
        Component __n540d45434920155a96117943.GetChildParent()
        {
            return this.GetChildParent();
        }
        
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }
        
        MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
        {
            return this.GetOwner();
        }
        
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }
        
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }
        
        /// <summary>
        /// Forwards to TComponentHelper.Loaded; an override that does not call the base method
        /// skips that step.
        /// </summary>
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }
        
         void __n540d45434920155a96117943.Loaded()
          { 
               this.Loaded();
          }
    
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }
        
         void __n540d45434920155a96117943.Notification(Component AComponent, TOperation Operation)
          { 
               this.Notification(AComponent, Operation);
          }
    
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }
        
         void __n540d45434920155a96117943.PaletteCreated()
          { 
               this.PaletteCreated();
          }
    
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }
        
         void __n540d45434920155a96117943.ReadState(TReader Reader)
          { 
               this.ReadState(Reader);
          }
    
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }
        
        /// <summary>
        /// Both values go unchanged to TComponentHelper.SetDesigning; DefaultParameterValue marks
        /// true as the default for SetChildren.
        /// </summary>
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }
        
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }
        
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }
        
        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }
        
        void __n540d45434920155a96117943.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }
        
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }
        
         void __n540d45434920155a96117943.Updating()
          { 
               this.Updating();
          }
    
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }
        
         void __n540d45434920155a96117943.Updated()
          { 
               this.Updated();
          }
    
        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }
        
        void __n540d45434920155a96117943.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }
        
        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }
        
         void __n540d45434920155a96117943.ValidateContainer(Component AComponent)
          { 
               this.ValidateContainer(AComponent);
          }
    
        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }
        
         void __n540d45434920155a96117943.ValidateInsert(Component AComponent)
          { 
               this.ValidateInsert(AComponent);
          }
    
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }
        
         void __n540d45434920155a96117943.WriteState(TWriter Writer)
          { 
               this.WriteState(Writer);
          }
    
        /// <summary>
        /// Public component services from here to SetSubComponent forward to TComponentHelper with
        /// this instance as the first argument and add no logic of their own.
        /// </summary>
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }
        
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }
        
        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }
        
        public Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }
        
        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }
        
        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }
        
        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }
        
        public virtual Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }
        
        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }
        
        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }
        
        public void InsertComponent(Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }
        
        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }
        
        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }
        
        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }
        
        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }
        
        public bool IsImplementorOf([In] [IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }
        
        public bool ReferenceInterface([In] [IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }
        
        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }
        
        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }
        
        /// <summary>
        /// Copying between persistent objects is handled by TPersistentHelper; AssignTo is also
        /// reachable through __n55dcf512b8b3d981086a5e3e via the explicit implementation below.
        /// </summary>
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }
        
        void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }
        
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }
        
        public virtual IDesignerNotify GetRootDesigner()
        {
            IDesignerNotify Result;
            return Result = TPersistentHelper.GetRootDesigner(this);
        }
        
        /// <summary>
        /// Free and the object queries after it forward to TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        [return: TAliasType(typeof (ClassReference))]
        public ClassReference ClassType()
        {
            ClassReference Result;
            return Result = TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// Class-level queries take the class reference as Self, cast it to ClassReference and
        /// forward to TObjectHelper; they use no instance state.
        /// </summary>
        [TMethod(4u)]
        public static string ClassName(MapDisplayClass Self)
        {
            string Result;
            return Result = TObjectHelper.ClassName((ClassReference)Self);
        }
        
        [TMethod(4u)]
        public static bool ClassNameIs(MapDisplayClass Self, [In] string Name)
        {
            bool Result;
            return Result = TObjectHelper.ClassNameIs((ClassReference)Self, Name);
        }
        
        [TMethod(4u)]
        [return: TAliasType(typeof (ClassReference))]
        public static ClassReference ClassParent(MapDisplayClass Self)
        {
            ClassReference Result;
            return Result = TObjectHelper.ClassParent((ClassReference)Self);
        }
        
        [TMethod(4u)]
        public static Type ClassInfo(MapDisplayClass Self)
        {
            System.Type Result;
            return Result = TObjectHelper.ClassInfo((ClassReference)Self);
        }
        
        [TMethod(4u)]
        public static bool InheritsFrom(MapDisplayClass Self, ClassReference AClass)
        {
            bool Result;
            return Result = TObjectHelper.InheritsFrom((ClassReference)Self, AClass);
        }
        
        [TMethod(4u)]
        public static MemberInfo MethodAddress(MapDisplayClass Self, [In] string AName)
        {
            System.Reflection.MemberInfo Result;
            return Result = TObjectHelper.MethodAddress((ClassReference)Self, AName);
        }
        
        [TMethod(4u)]
        public static string MethodName(MapDisplayClass Self, MemberInfo ACode)
        {
            string Result;
            return Result = TObjectHelper.MethodName((ClassReference)Self, ACode);
        }
        
        /// <summary>
        /// FieldAddress and Dispatch are instance calls, passing this rather than a class
        /// reference.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            object Result;
            return Result = TObjectHelper.FieldAddress(this, AName);
        }
        
        /// <summary>
        /// Message is passed by ref, so TObjectHelper.Dispatch can replace the caller's object.
        /// </summary>
        public void Dispatch([In] [Out] ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        /// <summary>
        /// Forces the static constructor of global::mapctrls.Units.mapctrls to run before this type
        /// is first used, so whatever that type sets up at type level is in place first.
        /// </summary>
        static TMapDisplayBase()
        {
            RuntimeHelpers.RunClassConstructor(typeof (global::mapctrls.Units.mapctrls).TypeHandle);
        }
        
        /// <summary>
        /// Skips TComponentHelper.Create and the field setup done by the owner constructor, so
        /// FDisplayPlane keeps its default enum value instead of being set to
        /// mcdpNormalLineworkPlane.
        /// </summary>
        public TMapDisplayBase()
        {
        }
        
        [CLSCompliant(false)]
        [ComVisible(false)]
        public partial class MapDisplayClass : ClassReference
        {
            /// <summary>
            /// Binds this class reference to TMapDisplayBase by storing its type handle in
            /// FInstanceTypeHandle.
            /// </summary>
            public MapDisplayClass() : base()
            {
                FInstanceTypeHandle = typeof (TMapDisplayBase).TypeHandle;
            }
            
            /// <summary>
            /// Creates the single classInstance and then forces TMapDisplayBase's static
            /// constructor, which in turn runs the mapctrls unit's, so both are initialised
            /// whenever the class reference is first touched.
            /// </summary>
            static MapDisplayClass()
            {
                classInstance = new MapDisplayClass();
                RuntimeHelpers.RunClassConstructor(typeof (TMapDisplayBase).TypeHandle);
            }
            
            /// <summary>
            /// Returns null and ignores AOwner, so callers creating displayers through this
            /// reference get no object at this level.
            /// </summary>
            public virtual object CreateInstance(Component AOwner)
            {
                object Result;
                return Result = null;
            }
            
            /// <summary>
            /// Forwards to TComponentHelper.UpdateRegistry with the class reference itself, not an
            /// instance.
            /// </summary>
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
            
            /// <summary>
            /// The parameterless form also returns null.
            /// </summary>
            public virtual object CreateInstance()
            {
                object Result;
                return Result = null;
            }
        }
    }
}
