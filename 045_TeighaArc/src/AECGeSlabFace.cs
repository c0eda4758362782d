/*
 * Wraps a native slab face in a managed class derived from AECImpObj. Each member except getCPtr
 * calls a static CyneNix function through the held pointer and then rethrows any pending native
 * error. A face is built from a 2D outline, either an OdGeSegmentChain2d or a FacetModeler
 * Profile2D, in one of two ways: in one step through the static Create overloads, or by
 * createObject followed by an Init overload. GetGeProfile hands back the face's profile. The
 * returned objects, like those from cast and createObject, are owned by the current memory
 * transaction when one is open, and otherwise by the caller. The id and update flag live only on
 * the native side.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

public class AECGeSlabFace : AECImpObj {
  /// <summary>
  /// Pointer to the native face at this class's level. The base class was given the upcast address.
  /// Reset to zero once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  
  private object locker = new object();
  
  /// <summary>
  /// The cMemoryOwn flag decides whether Dispose deletes the native face. AECGeSlabFace_SWIGUpcast
  /// converts the pointer to the form the base class expects.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeSlabFace(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeSlabFace_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeSlabFace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops concurrent Dispose calls from deleting the face twice. Resetting the handle
  /// makes a repeated Dispose skip the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before calling delete means that, even if the delete raises an
          // error, a second Dispose does not attempt it again.
          swigCMemOwn = false;
          CyneNix.delete_AECGeSlabFace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Inside a transaction this builds two wrappers over one pointer. The transaction holds the
  /// owning one, and the caller gets a non-owning one that must not outlive the transaction.
  /// Outside a transaction, the single returned wrapper owns the object.
  /// </summary>
  public static AECGeSlabFace cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabFace_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeSlabFace ret;
    if (odrxMemoryTransaction__ != null) {
      odrxMemoryTransaction__.AddObject((AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true));
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, false);
    }
    else {
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for the native class descriptor, so disposing it leaves the
  /// descriptor intact.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeSlabFace_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeSlabFace_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper type is picked by the helper from the native object, and the result does not own
  /// it.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeSlabFace_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native face with the same ownership rule as cast. It is typically followed by
  /// one of the Init overloads.
  /// </summary>
  public static AECGeSlabFace createObject() {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabFace_createObject();
    AECGeSlabFace ret;
    if (odrxMemoryTransaction__ != null) {
      odrxMemoryTransaction__.AddObject((AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true));
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, false);
    }
    else {
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeSlabFace_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  new public void referenceModule() {
    CyneNix.AECGeSlabFace_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status integer is converted to OdResult unchecked.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeSlabFace_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeSlabFace_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The helper decides the concrete wrapper type. If that object is not an AECGeProfile, the cast
  /// throws InvalidCastException.
  /// </summary>
  public AECGeProfile GetGeProfile() {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabFace_GetGeProfile(swigCPtr);
    AECGeProfile ret;
    if (odrxMemoryTransaction__ != null) {
      // The owning copy goes to the transaction and a non-owning copy goes to the caller, so the
      // profile is freed once, when the transaction ends.
      odrxMemoryTransaction__.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a face directly from a segment chain. Ownership follows the transaction rule, as in
  /// createObject.
  /// </summary>
  public static AECGeSlabFace Create(Teigha.Core.OdGeSegmentChain2d rPolyline) {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabFace_Create__SWIG_0(Teigha.Core.OdGeSegmentChain2d.getCPtr(rPolyline));
    AECGeSlabFace ret;
    if (odrxMemoryTransaction__ != null) {
      odrxMemoryTransaction__.AddObject((AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true));
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, false);
    }
    else {
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the segment-chain overload, but the outline comes from a Profile2D contour. The native
  /// entry point differs, and ownership handling is the same.
  /// </summary>
  public static AECGeSlabFace Create(Teigha.FacetModeler.Profile2D rContour) {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabFace_Create__SWIG_1(Teigha.FacetModeler.Profile2D.getCPtr(rContour));
    AECGeSlabFace ret;
    if (odrxMemoryTransaction__ != null) {
      odrxMemoryTransaction__.AddObject((AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true));
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, false);
    }
    else {
      ret = (AECGeSlabFace)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabFace), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Initialises an existing face from a segment chain. Unlike Create, no new wrapper is made, and
  /// a null argument reaches native code as a zero pointer.
  /// </summary>
  public void Init(Teigha.Core.OdGeSegmentChain2d rBase) {
    CyneNix.AECGeSlabFace_Init__SWIG_0(swigCPtr, Teigha.Core.OdGeSegmentChain2d.getCPtr(rBase));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Profile2D variant of Init, forwarded to a separate native overload.
  /// </summary>
  public void Init(Teigha.FacetModeler.Profile2D rBase) {
    CyneNix.AECGeSlabFace_Init__SWIG_1(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rBase));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id is a 16-bit unsigned value held natively. SetId passes it through with no check for
  /// duplicates among faces.
  /// </summary>
  public ushort GetId() {
    ushort ret = CyneNix.AECGeSlabFace_GetId(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetId(ushort nId) {
    CyneNix.AECGeSlabFace_SetId(swigCPtr, nId);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Stores the native update flag that IsUpdateNeeded reports. Nothing in this wrapper sets or
  /// clears it automatically.
  /// </summary>
  public void SetUpdateFlag(bool bUpdateIsNeeded) {
    CyneNix.AECGeSlabFace_SetUpdateFlag(swigCPtr, bUpdateIsNeeded);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUpdateNeeded() {
    bool ret = CyneNix.AECGeSlabFace_IsUpdateNeeded(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup on a raw pointer, used before any wrapper exists. It hides the base version.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeSlabFace_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
