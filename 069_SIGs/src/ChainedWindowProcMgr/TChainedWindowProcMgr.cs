/*
 * Hooks the window procedure of one VCL control and later undoes the hook. Chain saves the
 * control's current WindowProc in a new TChainedWindowProcLink, stores the caller's procedure
 * beside it, and installs the link's WindowProc on the control. Unchain restores the saved
 * procedure only if the link's method is still the one installed. Otherwise it clears the link's
 * chained procedure and moves the link into the shared WindowProcLinks list instead of freeing it.
 * A free notification registered in Chain lets Notification drop the control and free the link if
 * the control is removed first. The remaining members forward TComponent, TPersistent and TObject
 * behaviour to the matching helper classes.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ChainedWindowProcMgr
{
	[Borland.Delphi.TUnitName("ChainedWindowProcMgr")]
	public partial class TChainedWindowProcMgr : System.ComponentModel.Component, System.IDisposable, TComponent_ext, TPersistent_ext
	{
		/// <summary>
		/// Runs the standard component handling first, then reacts only to the removal of the
		/// chained control. Removals of any other component are ignored. The control's WindowProc
		/// is not restored here; only this manager's reference and its link are released.
		/// </summary>
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation); 
			if (Operation == TOperation.opRemove)
			{
				if (object.Equals(chainedControl, AComponent))
				{
					chainedControl = null;

					// FreeAndNil needs a ref object, so the link is copied into a local, freed and
					// nulled there, and copied back. The cast of null yields null, which leaves
					// link empty.
					object linkObject = this.link; 
					SysUtils.FreeAndNil(ref linkObject); 
					this.link = linkObject as TChainedWindowProcLink;
				}
			}
		}
		
		/// <summary>
		/// The explicit interface members in this class forward to the protected virtual methods,
		/// so a subclass override is reached whether the call comes through the interface or
		/// through the class.
		/// </summary>
		void TComponent_ext.Notification(System.ComponentModel.Component AComponent, TOperation Operation)
		{
			Notification(AComponent, Operation);
		}
		
		/// <summary>
		/// The manager is registered with its owner through the helper. link starts null and no
		/// control is held, so ManagingChain is false and Unchain does nothing until Chain is
		/// called.
		/// </summary>
		public TChainedWindowProcMgr(System.ComponentModel.Component AOwner)
			: base()
		{ 
			TComponentHelper.Create(this, AOwner); 
			this.link = null;
		}
		
		/// <summary>
		/// Disposed_ makes a second call a no-op. Unchain runs before base.Dispose, so the
		/// control's WindowProc is restored, or the link is handed to the shared list, while both
		/// references are still held. The flag is set only after base.Dispose returns.
		/// </summary>
		public virtual void Dispose()
		{ 
			if (!Disposed_) 
			{ 
				Unchain(); 
				base.Dispose(); 
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Chains one control at a time. AControl must be non-null, and a second Chain without an
		/// Unchain in between throws EInvalidOperation. After it succeeds, the control's messages
		/// go to the link's WindowProc.
		/// </summary>
		public void Chain(TControl AControl, TWndMethod ChainedWindowProc)
		{ 
			if (AControl == null)
			{
				// A null AControl is passed to this routine with an assertion-failure message and
				// source position.
				Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\comps\\ChainedWindowProcMgr.pas", 76);
			}

			// Refusing to replace an existing chain keeps the saved OrigWindowProc from being
			// lost, which would leave no way to restore the first control.
			if (chainedControl != null)
			{
				throw new EInvalidOperation("Attempt to override existing chain");
			}

			chainedControl = AControl; 
			// Asks the control to call Notification when it is removed, which is how
			// chainedControl and link are cleared if the control goes away before Unchain.
			AControl.FreeNotification(this); 
			this.link = new TChainedWindowProcLink(); 
			// The original procedure must be read before the next step replaces it. In the reverse
			// order the link would store its own method as the original.
			this.link.OrigWindowProc = AControl.WindowProc; 
			this.link.ChainedWindowProc = ChainedWindowProc; 
			AControl.WindowProc = new TWndMethod(this.link.WindowProc);
		}
		
		public void Unchain()
		{ 
			if (chainedControl != null)
			{ 
				if (this.link == null)
				{
					// Reached when a control is held but link is null. The same assertion routine
					// as in Chain is called.
					Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Assertion failure", "C:\\Dev v7.6-CYRAREX\\libraries\\comps\\ChainedWindowProcMgr.pas", 110);
				}

				// Both delegates are converted to TMethod before comparing, so a freshly built
				// delegate over link.WindowProc can match the one installed in Chain. They differ
				// when something replaced WindowProc after Chain.
				if ((Borland.Delphi.TMethod)(System.Delegate)chainedControl.WindowProc == (Borland.Delphi.TMethod)(System.Delegate)new TWndMethod(this.link.WindowProc))
				{ 					
					// WindowProc is still the link's method, so the saved procedure goes back onto
					// the control and the link can be freed.
					chainedControl.WindowProc = this.link.OrigWindowProc; 
					object linkObject = this.link; 
					SysUtils.FreeAndNil(ref linkObject); 
					this.link = linkObject as TChainedWindowProcLink;
				}
				else
				{ 
					// WindowProc now holds some other procedure, so the original is not written
					// back. The link's chained procedure is cleared, the link is kept alive in the
					// shared WindowProcLinks list, and this manager drops its reference.
					this.link.ChainedWindowProc = null; 
					ChainedWindowProcMgr.Units.ChainedWindowProcMgr.WindowProcLinks.Add(this.link); 
					this.link = null;
				}

				// Undoes the registration made in Chain, so a later removal of the control no
				// longer calls back here. Clearing chainedControl makes ManagingChain false and
				// allows a new Chain.
				chainedControl.RemoveFreeNotification(this); 
				chainedControl = null;
			}
		}
		
		/// <summary>
		/// True from a successful Chain until Unchain, Dispose or the control's removal
		/// notification.
		/// </summary>
		public bool ManagingChain()
		{
			bool result = chainedControl != null;
			return result;
		}
		/// <summary>
		/// The name members give this System.ComponentModel.Component subclass VCL component naming
		/// through TComponentHelper. get_Name and set_Name are marked SpecialName so they act as
		/// the accessors of a Name property.
		/// </summary>
		[return: TComponentName()]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[return: TComponentName()]
		public string get_Name()
		{ 
			string result = GetName(); 
			return result;
		}
		
		protected internal virtual void SetName([System.Runtime.InteropServices.In][TComponentName()]string NewName)
		{
			TComponentHelper.SetName(this, NewName); 
		}
		
		void TComponent_ext.SetName(string NewName)
		{ 
			SetName(NewName); 
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Name([System.Runtime.InteropServices.In][TComponentName()]string NewName)
		{ 
			SetName(NewName); 
		}
		
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this); 
		}
		/// <summary>
		/// Tag is stored by TComponentHelper as an untyped object, read through GetTag and written
		/// through SetTag.
		/// </summary>
		[return: Variant()]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this); 
		}
		
		[System.ComponentModel.Browsable(true)]
		[Variant()]
		public object Tag
		{
			[return: Variant()]
			get
			{
				object result = GetTag(); 
				return result;
			}

			[param: Variant()]
			set
			{ 
				SetTag(value); 
			}
		}
		
		protected internal void SetTag([Variant()]object Value)
		{ 
			TComponentHelper.SetTag(this, Value); 
		} 

		protected internal void ChangeName([System.Runtime.InteropServices.In][TComponentName()]string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		
		/// <summary>
		/// Streaming hooks (DefineProperties, ReadState, WriteState, GetChildren and the child
		/// owner and parent lookups) all defer to the helper. Subclasses can override the virtual
		/// versions.
		/// </summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{ 
			TComponentHelper.DefineProperties(this, Filer); 
		}
		
		void TPersistent_ext.DefineProperties(TFiler Filer)
		{
			DefineProperties(Filer);
		}
		
		protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root); 
		}
		
		void TComponent_ext.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
		{ 
			GetChildren(Proc, Root); 
		}
		
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this); 
		}
		
		System.ComponentModel.Component TComponent_ext.GetChildOwner()
		{
			return GetChildOwner();
		}
		
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{ 
			return TComponentHelper.GetChildParent(this); 
		}
		
		System.ComponentModel.Component TComponent_ext.GetChildParent()
		{ 
			return GetChildParent(); 
		} 

		protected internal virtual System.MarshalByRefObject GetOwner()
		{ 
			return TComponentHelper.GetOwner(this); 
		}
		
		System.MarshalByRefObject TPersistent_ext.GetOwner()
		{
			return GetOwner();
		}
		
		protected internal TComponentSite GetSiteObject()
		{ 
			return TComponentHelper.GetSiteObject(this); 
		}
		
		protected internal void HandleDisposed(object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args); 
		}
		
		protected internal virtual void Loaded()
		{ 
			TComponentHelper.Loaded(this); 
		}
		
		void TComponent_ext.Loaded()
		{
			Loaded();
		}
		
		protected internal virtual void PaletteCreated()
		{ 
			TComponentHelper.PaletteCreated(this); 
		}
		
		void TComponent_ext.PaletteCreated()
		{
			PaletteCreated();
		}
		
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader); 
		}
		
		void TComponent_ext.ReadState(TReader Reader)
		{ 
			ReadState(Reader); 
		}  
		protected internal void SetAncestor(bool Value)
		{ 
			TComponentHelper.SetAncestor(this, Value); 
		}
		
		protected internal void SetDesigning(bool Value, [System.Runtime.InteropServices.DefaultParameterValue(true)]bool SetChildren)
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
		
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		
		void TComponent_ext.SetChildOrder(System.ComponentModel.Component Child, int Order)
		{
			SetChildOrder(Child, Order); 
		}
		
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this); 
		}
		
		void TComponent_ext.Updating()
		{ 
			Updating(); 
		}
		
		protected internal virtual void Updated()
		{ 
			TComponentHelper.Updated(this); 
		}
		
		void TComponent_ext.Updated()
		{ 
			Updated(); 
		}
		
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [System.Runtime.InteropServices.In]string CurName, [System.Runtime.InteropServices.In]string NewName)
		{ 
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName); 
		}
		
		void TComponent_ext.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName)
		{ 
			ValidateRename(AComponent, CurName, NewName); 
		}
		
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{ 
			TComponentHelper.ValidateContainer(this, AComponent); 
		}
		
		void TComponent_ext.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			ValidateContainer(AComponent); 
		}
		
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent); 
		}
		
		void TComponent_ext.ValidateInsert(System.ComponentModel.Component AComponent)
		{ 
			ValidateInsert(AComponent); 
		}  
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer); 
		}
		
		void TComponent_ext.WriteState(TWriter Writer)
		{ 
			WriteState(Writer); 
		} 

		/// <summary>
		/// Public TComponent operations such as FindComponent, InsertComponent, FreeNotification
		/// and action handling are all carried out by TComponentHelper on behalf of this instance.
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
		
		public System.ComponentModel.Component FindComponent([System.Runtime.InteropServices.In]string AName)
		{
			return TComponentHelper.FindComponent(this, AName); 
		}
		
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent); 
		}
		
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent); 
		}
		
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this); 
		} 

		public virtual System.ComponentModel.Component GetParentComponent()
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
		
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{ 
			TComponentHelper.InsertComponent(this, AComponent); 
		}
		
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{ 
			TComponentHelper.RemoveComponent(this, AComponent); 
		}
		
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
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
		public bool IsImplementorOf([System.Runtime.InteropServices.In][Borland.Delphi.IInterface()]object I)
		{ 
			return TComponentHelper.IsImplementorOf(this, I); 
		}
		
		public bool ReferenceInterface([System.Runtime.InteropServices.In][Borland.Delphi.IInterface()]object I, TOperation Operation)
		{ 
			return TComponentHelper.ReferenceInterface(this, I, Operation); 
		} 

		public static void ChangeComponentName(System.ComponentModel.Component Instance, [System.Runtime.InteropServices.In]string NewName)
		{ 
			TComponentHelper.ChangeComponentName(Instance, NewName); 
		} 

		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{ 
			TComponentHelper.SetComponentParent(Instance, Parent); 
		} 

		/// <summary>
		/// Assign and AssignTo use TPersistentHelper, so copying between persistents follows the
		/// helper's rules rather than any logic in this class.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{ 
			TPersistentHelper.AssignTo(this, Dest); 
		}
		
		void TPersistent_ext.AssignTo(System.MarshalByRefObject Dest)
		{ 
			AssignTo(Dest); 
		} 
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		} 
		
		public virtual IDesignerNotify GetRootDesigner()
		{ 
			return TPersistentHelper.GetRootDesigner(this); 
		} 
		
		/// <summary>
		/// Free and the TObject-style members below go through TObjectHelper.
		/// </summary>
		public void Free()
		{ 
			TObjectHelper.Free(this); 
		} 
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public Borland.Delphi.ClassReference ClassType()
		{ 
			return TObjectHelper.ClassType(this); 
		}
		
		/// <summary>
		/// Class-level methods are static and take the class reference explicitly as Self, so they
		/// can run against ChainedWindowProcMgrClass without an instance.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(ChainedWindowProcMgrClass Self)
		{ 
			return TObjectHelper.ClassName(Self); 
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(ChainedWindowProcMgrClass Self, [System.Runtime.InteropServices.In]string Name)
		{ 
			return TObjectHelper.ClassNameIs(Self, Name); 
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ClassReference))]
		public static Borland.Delphi.ClassReference ClassParent(ChainedWindowProcMgrClass Self)
		{ 
			return TObjectHelper.ClassParent(Self); 
		}
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(ChainedWindowProcMgrClass Self)
		{ 
			return TObjectHelper.ClassInfo(Self); 
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(ChainedWindowProcMgrClass Self, Borland.Delphi.ClassReference AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass); 
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ChainedWindowProcMgrClass Self, [System.Runtime.InteropServices.In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName); 
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(ChainedWindowProcMgrClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode); 
		}

		public object FieldAddress([System.Runtime.InteropServices.In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{ 
			TObjectHelper.Dispatch(this, ref Message); 
		}

		/// <summary>
		/// Forces the class constructor of the ChainedWindowProcMgr unit type to run before this
		/// type is used. That unit type holds the WindowProcLinks list that Unchain writes to.
		/// </summary>
		static TChainedWindowProcMgr()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChainedWindowProcMgr.Units.ChainedWindowProcMgr).TypeHandle);
		}

		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public partial class ChainedWindowProcMgrClass : Borland.Delphi.ClassReference
		{
			/// <summary>
			/// Class reference for TChainedWindowProcMgr. Only the instance type handle is set
			/// here; no FClassParent is assigned.
			/// </summary>
			public ChainedWindowProcMgrClass()
			{
				FInstanceTypeHandle = typeof(TChainedWindowProcMgr).TypeHandle;
			}

			/// <summary>
			/// Creates the single ChainedWindowProcMgrInstance, then runs TChainedWindowProcMgr's
			/// static constructor, which in turn initialises the unit type.
			/// </summary>
			static ChainedWindowProcMgrClass()
			{
				ChainedWindowProcMgrInstance = new ChainedWindowProcMgrClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TChainedWindowProcMgr).TypeHandle);
			}

			/// <summary>
			/// Acts as a virtual constructor: code holding the class reference can create a manager
			/// with an owner without naming the concrete type.
			/// </summary>
			public virtual object NewWithOwner(System.ComponentModel.Component AOwner)
			{
				object result = new TChainedWindowProcMgr(AOwner);
				return result;
			}

			/// <summary>
			/// Registry updates for this class are passed straight to TComponentHelper.
			/// </summary>
			protected internal virtual void UpdateRegistry(bool Register, [System.Runtime.InteropServices.In]string ClassID, [System.Runtime.InteropServices.In]string ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
			}
		}
	} // Class TChainedWindowProcMgr
} // Unit ChainedWindowProcMgr
