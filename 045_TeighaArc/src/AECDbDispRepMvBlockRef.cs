/*
 * Gives managed code a wrapper over a native display-representation object, which
 * AECDbDispRepMvBlockRefModel later in this document extends. Construction stores the native
 * pointer twice: the base receives the upcast form and this class keeps the original in swigCPtr.
 * The static members cast, createObject, desc and getRealClassName work without an instance. isA,
 * queryX, GetAECType and the DXF methods pass swigCPtr, which Dispose resets to zero. Each native
 * call is checked for a pending exception before its result is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECDbDispRepMvBlockRef : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMvBlockRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMvBlockRef_SWIGUpcast(cPtr), cMemoryOwn) {
    // Storing this with the pointer keeps the wrapper from being collected in the middle of a
    // native call that uses it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMvBlockRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only a wrapper that owns the pointer deletes the native object; a non-owning one just
        // drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMvBlockRef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs inside the same lock, after this level has released its pointer.
      base.Dispose(disposing);
    }
  }

  public new static AECDbDispRepMvBlockRef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMvBlockRef result;
    // With a transaction, the transaction holds the owning wrapper and the caller gets a
    // non-owning one over the same ret. Without one, the caller's wrapper owns ret and its Dispose
    // will delete it.
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRef), ret, true) as AECDbDispRepMvBlockRef);
      AECDbDispRepMvBlockRef autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRef), ret, false) as AECDbDispRepMvBlockRef;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRef), ret, true) as AECDbDispRepMvBlockRef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRef_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMvBlockRef_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMvBlockRef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast, but ret comes from a freshly created native object
  /// rather than from pObj.
  /// </summary>
  public new static AECDbDispRepMvBlockRef createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMvBlockRef_createObject();
    AECDbDispRepMvBlockRef result;
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRef), ret, true) as AECDbDispRepMvBlockRef);
      AECDbDispRepMvBlockRef autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRef), ret, false) as AECDbDispRepMvBlockRef;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMvBlockRef), ret, true) as AECDbDispRepMvBlockRef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// The type code is a ushort read straight from the native object, checked for a pending error
  /// before it is returned.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMvBlockRef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepMvBlockRef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reading fields yields a native status cast to OdResult, while dxfOutFields below has no result
  /// and reports failure only by throwing.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMvBlockRef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMvBlockRef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMvBlockRef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual pass-through to drawableType, which the subclass AECDbDispRepMvBlockRefModel hides
  /// with its own new virtual version.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
