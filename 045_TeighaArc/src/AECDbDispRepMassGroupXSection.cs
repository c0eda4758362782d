/*
 * Exposes a native AECDbDispRepMassGroupXSection object to managed code. Unlike the sibling plan
 * classes, it derives directly from AECDbDispRepMassGroup. Each member calls the CyneNix function
 * for this class with swigCPtr and converts any error the native side left pending into a thrown
 * exception. Wrappers are made by createObject or cast, which consult the current
 * MemoryTransaction to decide whether the caller or the transaction holds the owning wrapper.
 * Dispose deletes the native object only when the wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassGroupXSection : AECDbDispRepMassGroup {
  private HandleRef swigCPtr;
  private object locker = new object();
  
  /// <summary>
  /// The base receives the upcast pointer, and this class stores the raw one. cMemoryOwn tells
  /// Dispose whether the native object is this wrapper's to delete.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassGroupXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassGroupXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassGroupXSection obj) {
    // Returns a zero handle for null, so a null argument reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock on the instance keeps concurrent Dispose calls from deleting twice. Ownership is
    // dropped before the delete and the handle is zeroed after it, so a repeat call skips the
    // native delete. The base Dispose is always called.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassGroupXSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepMassGroupXSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassGroupXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMassGroupXSection ret = null;
    // When a transaction is open, the transaction holds the owning wrapper and the caller receives
    // a non-owning view of the same pointer. With no transaction, the caller's wrapper owns the
    // pointer.
    if (mt != null) {
      mt.AddObject((AECDbDispRepMassGroupXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupXSection), cPtr, true));
      ret = (AECDbDispRepMassGroupXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupXSection), cPtr, false);
    } else {
      ret = (AECDbDispRepMassGroupXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupXSection), cPtr, true);
    }
    // Rethrows any error the native cast recorded, as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so disposing the result leaves the native descriptor alive.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassGroupXSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassGroupXSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped wrapper factory and does not take ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassGroupXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepMassGroupXSection createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassGroupXSection_createObject();
    AECDbDispRepMassGroupXSection ret = null;
    // Applies the same ownership rule as cast to the newly created object.
    if (mt != null) {
      mt.AddObject((AECDbDispRepMassGroupXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupXSection), cPtr, true));
      ret = (AECDbDispRepMassGroupXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupXSection), cPtr, false);
    } else {
      ret = (AECDbDispRepMassGroupXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupXSection), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassGroupXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Marked new, so it hides the base method rather than overriding it, and a base-typed reference
  /// calls the base version.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepMassGroupXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native return value is converted to OdResult with a direct cast.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispRepMassGroupXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassGroupXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer and needs no instance. The new modifier hides the base method of the same
  /// name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassGroupXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes through the value of drawableType. The method is virtual so subclasses can override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    				return drawableType();
    		}
}

}
