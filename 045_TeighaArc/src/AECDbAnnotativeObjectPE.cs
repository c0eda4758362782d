/*
 * Wraps the native AECDbAnnotativeObjectPE, which derives from Teigha.TD.OdDbAnnotativeObjectPE,
 * for managed code. Instances come from cast or createObject, which hand ownership to a current
 * MemoryTransaction when there is one. Dispose deletes the native object only while this wrapper
 * owns it, then passes control to the base Dispose. The other methods query type information
 * through CyneNix and rethrow pending native exceptions.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/**
    Namespace: Teigha.Arc

    <group ARC_DBENTITIES_CLASSES>
*/
public class AECDbAnnotativeObjectPE : Teigha.TD.OdDbAnnotativeObjectPE {
  /// <summary>
  /// Native pointer typed for this class. The base class holds the upcast form of the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer is upcast by SWIGUpcast for the base class, which also stores the ownership flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnnotativeObjectPE(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnnotativeObjectPE_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnnotativeObjectPE obj) {
    // A null argument gives a zero handle so native calls get a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The lock keeps two Dispose calls from both passing this check and deleting the native
      // object twice.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnnotativeObjectPE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every Dispose call so the base releases its own handle too.
      base.Dispose(disposing);
    }
  }


  public static AECDbAnnotativeObjectPE cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnnotativeObjectPE_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnnotativeObjectPE obj = null;
    if (memoryTransaction != null) {
      // The transaction's copy owns the native object, and the non-owning copy built next is what
      // the caller receives.
      memoryTransaction.AddObject(obj = (AECDbAnnotativeObjectPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnnotativeObjectPE), ret, true));
      obj = (AECDbAnnotativeObjectPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnnotativeObjectPE), ret, false);
    } else {
      obj = (AECDbAnnotativeObjectPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnnotativeObjectPE), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Wrapped with false, so the descriptor is never deleted through this wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnnotativeObjectPE_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnnotativeObjectPE_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnnotativeObjectPE_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Without a current transaction the returned wrapper owns the new native object and must be
  /// disposed to free it.
  /// </summary>
  public static AECDbAnnotativeObjectPE createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnnotativeObjectPE_createObject();
    AECDbAnnotativeObjectPE obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(obj = (AECDbAnnotativeObjectPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnnotativeObjectPE), ret, true));
      obj = (AECDbAnnotativeObjectPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnnotativeObjectPE), ret, false);
    } else {
      obj = (AECDbAnnotativeObjectPE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnnotativeObjectPE), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }


  /// <summary>
  /// Static and given a raw pointer, so it can run without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnnotativeObjectPE_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
