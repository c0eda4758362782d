/*
 * Wraps the native AECDbAnchorWinAssemblyToWall, a subclass of AECDbAnchorOpeningBaseToWall, for
 * managed callers. Besides the usual members, the static AttachAnchor passes a window-assembly id
 * and a wall id to native code and returns the resulting object id. Every result-producing factory
 * here, including AttachAnchor, follows one ownership rule: under a current MemoryTransaction the
 * transaction keeps the owning wrapper and the caller gets a non-owning one. Otherwise the caller
 * owns the result. Each method checks for a pending native exception and rethrows it after the
 * native call.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/**
    Namespace: Teigha.Arc

    <group ARC_DBENTITIES_CLASSES>
*/
public class AECDbAnchorWinAssemblyToWall : AECDbAnchorOpeningBaseToWall {
  /// <summary>
  /// Set once in the constructor and cleared in Dispose. Methods forward this handle to CyneNix.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether disposing this wrapper deletes the native object. The base stores
  /// it and Dispose reads it back as swigCMemOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorWinAssemblyToWall(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorWinAssemblyToWall_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorWinAssemblyToWall obj) {
    // Static, so callers can pass a null wrapper and get a zero handle instead of an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Deletion happens only if the handle is non-zero and this wrapper still owns the object.
      // Clearing the flag first means a second Dispose skips the delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorWinAssemblyToWall(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs even when this level's handle was already zero, so a parent whose
      // handle is still set is released.
      base.Dispose(disposing);
    }
  }


  public static AECDbAnchorWinAssemblyToWall cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj becomes a zero handle through getCPtr, and that null pointer is what the native
    // cast receives.
    IntPtr ret = CyneNix.AECDbAnchorWinAssemblyToWall_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbAnchorWinAssemblyToWall obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(obj = (AECDbAnchorWinAssemblyToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorWinAssemblyToWall), ret, true));
      obj = (AECDbAnchorWinAssemblyToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorWinAssemblyToWall), ret, false);
    } else {
      obj = (AECDbAnchorWinAssemblyToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorWinAssemblyToWall), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Wrapped without ownership, so disposing the result never deletes the native class
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorWinAssemblyToWall_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorWinAssemblyToWall_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The protocol class goes in as its native handle, and the result is wrapped as not owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorWinAssemblyToWall_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Builds a new native object, then applies the same transaction-dependent ownership as cast.
  /// </summary>
  public static AECDbAnchorWinAssemblyToWall createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnchorWinAssemblyToWall_createObject();
    AECDbAnchorWinAssemblyToWall obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(obj = (AECDbAnchorWinAssemblyToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorWinAssemblyToWall), ret, true));
      obj = (AECDbAnchorWinAssemblyToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorWinAssemblyToWall), ret, false);
    } else {
      obj = (AECDbAnchorWinAssemblyToWall)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorWinAssemblyToWall), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }


  public override ushort GetAECType() {
    // Returns the native value unchanged, without any conversion.
    ushort ret = CyneNix.AECDbAnchorWinAssemblyToWall_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public void referenceModule() {
    CyneNix.AECDbAnchorWinAssemblyToWall_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorWinAssemblyToWall_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }


  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorWinAssemblyToWall_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// Returns the object id that native code gives for the two ids. Both ids are passed as native
  /// handles, so a null id arrives as a null pointer.
  /// </summary>
  public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idWinAssembly, Teigha.TD.OdDbObjectId idWall) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbAnchorWinAssemblyToWall_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idWinAssembly), Teigha.TD.OdDbObjectId.getCPtr(idWall));
    Teigha.TD.OdDbObjectId obj = null;
    if (memoryTransaction != null) {
      // Unlike the class wrappers, the id is wrapped with the OdDbObjectId constructor directly.
      // The copy held by the transaction owns the native id.
      memoryTransaction.AddObject(obj = new Teigha.TD.OdDbObjectId(ret, true));
      // The caller's copy does not own the id, so disposing it leaves the id to the transaction.
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    // The check comes after the id wrapper is built, so the wrapper already exists when a native
    // error is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }


  /// <summary>
  /// Takes a raw pointer rather than a wrapper and returns the native class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorWinAssemblyToWall_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
