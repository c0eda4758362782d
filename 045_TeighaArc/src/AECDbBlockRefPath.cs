/*
 * Wraps a native path object that holds reference object ids, readable by count and index, along
 * with a transform and source and target block ids. New paths come from the static CreatePath
 * overloads, which return the created object's id rather than a wrapper. Each member forwards to a
 * matching CyneNix call and rethrows any native error left pending. Returned OdDbObjectId values
 * follow one rule: with a current memory transaction, the transaction owns one wrapper and the
 * caller gets a non-owning one; otherwise the caller's wrapper owns the id.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbBlockRefPath : AECDbObject {
  /// <summary>
  /// Handle at this class's level. The base holds the upcast pointer to the same native object, and
  /// Dispose zeroes this one.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The pointer is upcast before the
  /// base sees it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbBlockRefPath(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbBlockRefPath_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null path gives a zero handle, which is what IsEqualPath sends to the native side when
  /// passed null.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbBlockRefPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before delete_AECDbBlockRefPath, so a second Dispose skips the
  /// delete. The handle is zeroed even when not owned, and base.Dispose always runs, all under a
  /// lock on the instance.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbBlockRefPath(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a transaction is current it keeps the owning wrapper and the caller receives a non-owning
  /// one over the same pointer; otherwise the caller's wrapper owns it.
  /// </summary>
  new public static AECDbBlockRefPath cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRefPath_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbBlockRefPath ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject((AECDbBlockRefPath)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPath), cPtr, true));
      ret = (AECDbBlockRefPath)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPath), cPtr, false);
    } else {
      ret = (AECDbBlockRefPath)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPath), cPtr, true);
    }
    // Rethrows a native error only after the wrappers exist, so the transaction may already hold
    // one when this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Descriptor wrapper is created without ownership.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBlockRefPath_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbBlockRefPath_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped odrxCreateObjectInternal, so the result is a plain, non-owned OdRxObject.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbBlockRefPath_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native path under the same transaction ownership rule as cast.
  /// </summary>
  new public static AECDbBlockRefPath createObject() {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRefPath_createObject();
    AECDbBlockRefPath ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject((AECDbBlockRefPath)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPath), cPtr, true));
      ret = (AECDbBlockRefPath)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPath), cPtr, false);
    } else {
      ret = (AECDbBlockRefPath)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPath), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbBlockRefPath_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base member with new, so base-typed calls do not reach it.
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECDbBlockRefPath_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Failures come back as the OdResult, not an exception, unless the native side left one pending.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbBlockRefPath_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbBlockRefPath_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a path natively from a vector of reference ids and returns only the created object's
  /// id. The id wrapper follows the transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreatePath(Teigha.TD.StdVectorOdDbObjectId vecReferenceIds) {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRefPath_CreatePath__SWIG_0(Teigha.TD.StdVectorOdDbObjectId.getCPtr(vecReferenceIds));
    Teigha.TD.OdDbObjectId ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-reference form, using its own native entry point rather than a one-element vector.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreatePath(Teigha.TD.OdDbObjectId rReferenceId) {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRefPath_CreatePath__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(rReferenceId));
    Teigha.TD.OdDbObjectId ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqualPath(AECDbBlockRefPath pPath) {
    bool ret = CyneNix.AECDbBlockRefPath_IsEqualPath(swigCPtr, AECDbBlockRefPath.getCPtr(pPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bSkipNotLoadedXREFs is passed through. The parameterless overload below calls a separate
  /// native entry point, so its handling of not-loaded references is decided natively.
  /// </summary>
  public bool IsValidPath(bool bSkipNotLoadedXREFs) {
    bool ret = CyneNix.AECDbBlockRefPath_IsValidPath__SWIG_0(swigCPtr, bSkipNotLoadedXREFs);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsValidPath() {
    bool ret = CyneNix.AECDbBlockRefPath_IsValidPath__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as uint, the same type GetReferenceId takes for its index.
  /// </summary>
  public uint GetPathSize() {
    uint ret = CyneNix.AECDbBlockRefPath_GetPathSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a fresh OdDbObjectId wrapper, owned by the transaction or by the caller as in
  /// CreatePath.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetReferenceId(uint iIndex) {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRefPath_GetReferenceId(swigCPtr, iIndex);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the caller's matrix; check the OdResult before relying on the matrix contents.
  /// </summary>
  public Teigha.Core.OdResult GetTransform(Teigha.Core.OdGeMatrix3d mTransform) {
    int ret = CyneNix.AECDbBlockRefPath_GetTransform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// GetSourceBlock and GetTargetBlock return id wrappers under the same transaction rule.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetSourceBlock() {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRefPath_GetSourceBlock(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetTargetBlock() {
    Teigha.Core.MemoryTransaction mtsxx00001 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbBlockRefPath_GetTargetBlock(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (mtsxx00001 != null) {
      mtsxx00001.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and pointer-based, so the class name can be read from a raw pointer without first
  /// building a wrapper.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbBlockRefPath_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual and declared with new, so it replaces the base member only for calls made through this
  /// type or its subclasses.
  /// </summary>
  new public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
