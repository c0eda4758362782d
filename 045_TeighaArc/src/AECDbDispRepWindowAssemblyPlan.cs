/*
 * Two managed wrappers, one deriving from the other, each keep their own native pointer and call
 * CyneNix functions prefixed with their own class name, throwing any pending native exception
 * after each call. AECDbDispRepWindowAssemblyPlan100 overrides the virtual members, so calls
 * through a base-typed reference still reach its native functions. It hides the static cast, desc,
 * createObject and getRealClassName and the instance referenceModule with new, so those resolve by
 * the declared type instead. Construction passes an upcast pointer down the chain, and disposal
 * runs from the most derived class upward, sharing one ownership flag.
 */
namespace Teigha.Arc {
/// <summary>
/// Its overrides (isA, queryX, GetAECType, dxfInFields, dxfOutFields) and the virtual
/// vb_drawableType are overridden again in AECDbDispRepWindowAssemblyPlan100, while its static
/// members and referenceModule are hidden there with new.
/// </summary>
public class AECDbDispRepWindowAssemblyPlan : AECDbDispRepWindowAssembly {
  /// <summary>
  /// Private, so AECDbDispRepWindowAssemblyPlan100 keeps a separate field of the same name; on a
  /// Plan100 instance this one holds the upcast pointer, not the one the subclass stores.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// When called from AECDbDispRepWindowAssemblyPlan100, cPtr is already the result of
  /// AECDbDispRepWindowAssemblyPlan100_SWIGUpcast, and AECDbDispRepWindowAssemblyPlan_SWIGUpcast
  /// converts it once more before it reaches AECDbDispRepWindowAssembly.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowAssemblyPlan(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowAssemblyPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the zero handle for null, otherwise this level's handle, which for a Plan100 instance
  /// is the upcast pointer.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepWindowAssemblyPlan obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When reached through the subclass's base.Dispose, the same thread already holds this lock; C#
  /// locks are re-entrant, so it does not block.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != System.IntPtr.Zero) {
          if(swigCMemOwn) {
            // swigCMemOwn is declared in neither this class nor the subclass, so both touch the
            // same inherited field. Once AECDbDispRepWindowAssemblyPlan100 has deleted the native
            // object and cleared the flag, this test fails and only the handle below is reset.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispRepWindowAssemblyPlan(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
  }

  /// <summary>
  /// The native cast gives cPtr. With a current transaction, the wrapper passed to mt.AddObject
  /// gets ownership true and the returned one gets false, so deleting the native object is left to
  /// the transaction. Without one, the returned wrapper alone gets true.
  /// </summary>
  public static AECDbDispRepWindowAssemblyPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECDbDispRepWindowAssemblyPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowAssemblyPlan retValue = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssemblyPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan), cPtr, true));
      retValue = (AECDbDispRepWindowAssemblyPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan), cPtr, false);
    } else {
      retValue = (AECDbDispRepWindowAssemblyPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan), cPtr, true);
    }
    // Wrappers are built before this check, so one can already sit in the transaction when the
    // exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Static, so the subclass's desc hides it rather than overriding it; the result is wrapped with
  /// ownership false.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Overridden again in the subclass, so this body does not run for a Plan100 instance, whatever
  /// the reference type.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// protocolClass goes across as its raw handle, and a null protocolClass becomes the zero handle
  /// through getCPtr.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject retValue = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowAssemblyPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Applies the same ownership rule as cast, to a pointer fresh from the native factory.
  /// </summary>
  public static AECDbDispRepWindowAssemblyPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECDbDispRepWindowAssemblyPlan_createObject();
    AECDbDispRepWindowAssemblyPlan retValue = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssemblyPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan), cPtr, true));
      retValue = (AECDbDispRepWindowAssemblyPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan), cPtr, false);
    } else {
      retValue = (AECDbDispRepWindowAssemblyPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override ushort GetAECType() {
    ushort retValue = CyneNix.AECDbDispRepWindowAssemblyPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Not virtual, and hidden by new in the subclass, so which native function runs depends on the
  /// declared type of the reference, not on the object.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRepWindowAssemblyPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int result is cast to OdResult only after the pending check, so a pending exception takes
  /// precedence over any result code.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int retValue = CyneNix.AECDbDispRepWindowAssemblyPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retValue;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowAssemblyPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it needs no instance; the subclass hides it with its own version.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string retValue = CyneNix.AECDbDispRepWindowAssemblyPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Virtual here and overridden in the subclass with the same body, so both forward to
  /// drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}
/// <summary>
/// Each member mirrors the same-named member of its base but calls the native function prefixed
/// with AECDbDispRepWindowAssemblyPlan100.
/// </summary>
public class AECDbDispRepWindowAssemblyPlan100 : AECDbDispRepWindowAssemblyPlan {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// cPtr is upcast before it goes to the base, which upcasts it again; this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowAssemblyPlan100(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowAssemblyPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// The parameter type makes this an overload beside the base's getCPtr, so the argument's static
  /// type picks which level's handle comes back.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepWindowAssemblyPlan100 obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This level runs first: it deletes through its own native function and clears the shared
  /// ownership flag, then base.Dispose resets the base-level handle without deleting again.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != System.IntPtr.Zero) {
          if(swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispRepWindowAssemblyPlan100(swigCPtr);
          }
          // Reset even when not owned, so a second Dispose goes straight to base.Dispose.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
  }

  /// <summary>
  /// Hides the base cast; called as AECDbDispRepWindowAssemblyPlan.cast, the base version runs and
  /// returns a base-typed wrapper.
  /// </summary>
  public static new AECDbDispRepWindowAssemblyPlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECDbDispRepWindowAssemblyPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowAssemblyPlan100 retValue = null;
    // Both wrappers point at the same cPtr: the transaction's is created with true, the returned
    // one with false.
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssemblyPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan100), cPtr, true));
      retValue = (AECDbDispRepWindowAssemblyPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan100), cPtr, false);
    } else {
      retValue = (AECDbDispRepWindowAssemblyPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Hides the base desc, so the descriptor returned depends on which class name the call is
  /// written with.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyPlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepWindowAssemblyPlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject retValue = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowAssemblyPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// With no transaction, the returned wrapper is the only one and is created with ownership true,
  /// so its Dispose is what deletes the native object.
  /// </summary>
  public static new AECDbDispRepWindowAssemblyPlan100 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECDbDispRepWindowAssemblyPlan100_createObject();
    AECDbDispRepWindowAssemblyPlan100 retValue = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepWindowAssemblyPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan100), cPtr, true));
      retValue = (AECDbDispRepWindowAssemblyPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan100), cPtr, false);
    } else {
      retValue = (AECDbDispRepWindowAssemblyPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowAssemblyPlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override ushort GetAECType() {
    ushort retValue = CyneNix.AECDbDispRepWindowAssemblyPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Because this hides rather than overrides, a Plan100 object held as
  /// AECDbDispRepWindowAssemblyPlan calls AECDbDispRepWindowAssemblyPlan_referenceModule instead of
  /// this.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepWindowAssemblyPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base, so a DXF read on a Plan100 instance always goes through this native
  /// function, whatever the reference type.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int retValue = CyneNix.AECDbDispRepWindowAssemblyPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retValue;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowAssemblyPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version; the class whose name is used in the call decides which native function
  /// is asked.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string retValue = CyneNix.AECDbDispRepWindowAssemblyPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  /// <summary>
  /// Overrides the base's virtual method, so unlike referenceModule it runs for any reference type;
  /// the body matches the base's.
  /// </summary>
  public override Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}
}
