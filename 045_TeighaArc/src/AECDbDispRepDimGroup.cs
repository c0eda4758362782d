/*
 * Wraps a native display-representation object in a managed class and forwards each query,
 * creation, cast and DXF read or write to a CyneNix entry point, passing the stored native
 * pointer. After every forwarded call, a pending native exception is thrown as a managed exception
 * before any result is returned. Ownership depends on the swigCMemOwn flag: a wrapper that owns
 * its native object deletes it on Dispose, and a non-owning wrapper only drops its pointer. cast
 * and createObject set ownership according to whether a memory transaction is current.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepDimGroup : AECDbDispRep {
  /// <summary>
  /// Pointer to this class's view of the native object. HandleRef keeps this wrapper reachable
  /// while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDimGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDimGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDimGroup obj) {
    // A null wrapper becomes a zero handle, so the native side receives a null pointer and no
    // managed exception is thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The flag is cleared before the native delete, so a second Dispose sees false and does not
    // delete again. base.Dispose runs on every call, repeats included, so each ancestor clears its
    // own pointer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDimGroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepDimGroup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDimGroup ret = null;
    
    // With a current transaction, two wrappers share cPtr. The owning one goes to the transaction
    // and the returned one does not own the pointer, so the native object is released with the
    // transaction, not by the caller's Dispose.
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroup), cPtr, true));
      ret = (AECDbDispRepDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroup), cPtr, false);
    }
    else
    {
      // With no transaction, the returned wrapper owns cPtr and deletes it when disposed.
      ret = (AECDbDispRepDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroup), cPtr, true);
    }
    // Any pending native exception is thrown only after the wrappers exist, so in the transaction
    // case the owning wrapper is already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is built without ownership, so disposing it leaves the native
    // descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDimGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike desc and isA, this call uses odrxCreateObjectInternal without a type argument, and
    // the result does not own its native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDimGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepDimGroup createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDimGroup_createObject();
    AECDbDispRepDimGroup ret = null;
    
    if(mt != null)
    {
      mt.AddObject((AECDbDispRepDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroup), cPtr, true));
      ret = (AECDbDispRepDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroup), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDimGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDimGroup), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDimGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDimGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native call returns a plain int, which is cast to OdResult.
    int ret = CyneNix.AECDbDispRepDimGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDimGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Because this method is static and takes a raw pointer, it can be called before any wrapper
  /// exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDimGroup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new virtual, this starts a fresh virtual slot that hides any inherited
  /// vb_drawableType. The call goes through the OdGiDrawable cast, so drawableType is dispatched as
  /// declared on that type.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}
}
