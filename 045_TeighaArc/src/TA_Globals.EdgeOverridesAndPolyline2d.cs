/*
 * Three native objects are exposed here as managed classes: two edge override types derived from
 * AECImpObj and a 2D polyline derived from AECGeCompCurve2d. Every member forwards to a matching
 * CyneNix function using the wrapper's stored HandleRef. After each call it checks
 * CyneNix.SWIGPendingException and rethrows any error the native side recorded. The cast and
 * createObject factories look at the current MemoryTransaction to decide which managed wrapper
 * owns the native object. Dispose deletes the native object only when this wrapper holds that
 * ownership.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed handle to a native edge override. It exposes an edge path, an edge definition index and
/// DXF field input/output on top of AECImpObj.
/// </summary>
public class AECGeNgEdgeOverride : AECImpObj {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base class receives a separately
  /// upcast pointer. It is reset to zero once disposed, which is what makes later Dispose calls
  /// skip the native delete.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor gets the pointer converted by AECGeNgEdgeOverride_SWIGUpcast, while this
  /// class keeps the unconverted cPtr. cMemoryOwn decides whether this wrapper may delete the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNgEdgeOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNgEdgeOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a native call given a null AECGeNgEdgeOverride
  /// receives a null pointer rather than throwing in managed code.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNgEdgeOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks the instance so two threads disposing the same wrapper cannot both reach the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a re-entrant or repeated Dispose
          // cannot free the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECGeNgEdgeOverride(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object. A non-owning wrapper
        // therefore also stops referring to the native object after disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every path, including when the handle was already zero, so the base
      // class sees every Dispose call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic OdRxObject to this type through the native cast. Ownership of the result
  /// depends on whether a MemoryTransaction is active.
  /// </summary>
  public static AECGeNgEdgeOverride cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgEdgeOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeNgEdgeOverride obj = null;
    // With an active transaction, two wrappers are made over the same native pointer. The owning
    // one is added to the transaction, and the non-owning one is returned, so disposing the
    // returned object never frees memory the transaction still tracks.
    if(mt != null) {
      mt.AddObject((AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeOverride), ret, true));
      obj = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeOverride), ret, false);
    }
    else {
      // With no transaction, the returned wrapper is the owner and is responsible for the native
      // delete when disposed.
      obj = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeOverride), ret, true);
    }
    // This check runs after the wrappers exist, so when an exception is pending, the owning
    // wrapper has already been added to the transaction before the throw.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return obj;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
  /// never deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgEdgeOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Like desc, this returns a non-owning OdRxClass wrapper, but it asks the native object for its
  /// own class rather than the static one.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgEdgeOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Uses the untyped odrxCreateObjectInternal helper, so the result is typed only as OdRxObject.
  /// It is non-owning, like the other descriptor lookups.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNgEdgeOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast. With a transaction, the caller gets a non-owning
  /// wrapper while the transaction holds the owner; without one, the caller owns the new native
  /// object.
  /// </summary>
  public static AECGeNgEdgeOverride createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgEdgeOverride_createObject();
    AECGeNgEdgeOverride obj = null;
    if(mt != null) {
      mt.AddObject((AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeOverride), ret, true));
      obj = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeOverride), ret, false);
    }
    else {
      obj = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeOverride), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return obj;
  }

  /// <summary>
  /// Returns whatever type code the native object reports, with no managed-side mapping.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeNgEdgeOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNgEdgeOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// The native OdResult integer is cast directly to the managed enum, so any value it returns
  /// passes through unchecked.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNgEdgeOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Writes through the filer passed in; nothing is returned, so errors surface only as a pending
  /// exception.
  /// </summary>
  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNgEdgeOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// Returns nothing, so anything the native call produces can reach the caller only through the
  /// vector passed in. The caller must supply a live StdVectorOdUInt16.
  /// </summary>
  public void GetEdgePath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgEdgeOverride_GetEdgePath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// Passes the vector's native handle, not a managed copy. A null vector becomes a zero handle
  /// through getCPtr.
  /// </summary>
  public void SetEdgePath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgEdgeOverride_SetEdgePath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  public short GetEdgeDefinitionIndex() {
    short ret = CyneNix.AECGeNgEdgeOverride_GetEdgeDefinitionIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// The argument keeps its name iFrameIndex although it sets the edge definition index; the value
  /// is passed unchanged as a short.
  /// </summary>
  public void SetEdgeDefinitionIndex(short iFrameIndex) {
    CyneNix.AECGeNgEdgeOverride_SetEdgeDefinitionIndex(swigCPtr, iFrameIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can ask for the native class name before any
  /// managed wrapper exists.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr)
  {
    string ret = CyneNix.AECGeNgEdgeOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed handle to a native edge profile override. It shares the edge path and DXF members of the
/// edge override but carries a profile definition object id instead of an edge definition index.
/// </summary>
public class AECGeNgEdgeProfileOverride : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNgEdgeProfileOverride(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNgEdgeProfileOverride_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNgEdgeProfileOverride obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same disposal rules as the edge override. It deletes through delete_AECGeNgEdgeProfileOverride
  /// only while it owns the native object, and it always zeroes the handle and calls the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNgEdgeProfileOverride(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Ownership follows the transaction rule. The returned wrapper is non-owning when a
  /// MemoryTransaction is active and owning otherwise.
  /// </summary>
  public static AECGeNgEdgeProfileOverride cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgEdgeProfileOverride_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeNgEdgeProfileOverride obj = null;
    if(mt != null) {
      mt.AddObject((AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeProfileOverride), ret, true));
      obj = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeProfileOverride), ret, false);
    }
    else {
      obj = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeProfileOverride), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgEdgeProfileOverride_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNgEdgeProfileOverride_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNgEdgeProfileOverride_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Creates a new native profile override and applies the same ownership split as cast, adding the
  /// owning wrapper to the transaction when there is one.
  /// </summary>
  public static AECGeNgEdgeProfileOverride createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgEdgeProfileOverride_createObject();
    AECGeNgEdgeProfileOverride obj = null;
    if(mt != null) {
      mt.AddObject((AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeProfileOverride), ret, true));
      obj = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeProfileOverride), ret, false);
    }
    else {
      obj = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNgEdgeProfileOverride), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return obj;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGeNgEdgeProfileOverride_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNgEdgeProfileOverride_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNgEdgeProfileOverride_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNgEdgeProfileOverride_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// As in the edge override, results can only come back through the caller's vector, since the
  /// method returns nothing.
  /// </summary>
  public void GetEdgePath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgEdgeProfileOverride_GetEdgePath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  public void SetEdgePath(Teigha.Core.StdVectorOdUInt16 aPath) {
    CyneNix.AECGeNgEdgeProfileOverride_SetEdgePath(swigCPtr, Teigha.Core.StdVectorOdUInt16.getCPtr(aPath));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// The returned object id is a native allocation, so it gets the same transaction-dependent
  /// ownership as the factories.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetProfileDefinition() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGeNgEdgeProfileOverride_GetProfileDefinition(swigCPtr);
    Teigha.TD.OdDbObjectId obj = null;
    // Two OdDbObjectId wrappers share one pointer here. The transaction keeps the owner, and the
    // caller receives the non-owning copy.
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret,true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return obj;
  }

  /// <summary>
  /// Sends the id's native handle through getCPtr, so a null id becomes a zero pointer.
  /// </summary>
  public void SetProfileDefinition(Teigha.TD.OdDbObjectId hpidProfileDef) {
    CyneNix.AECGeNgEdgeProfileOverride_SetProfileDefinition(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(hpidProfileDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  protected static string getRealClassName(System.IntPtr ptr)
  {
    string ret = CyneNix.AECGeNgEdgeProfileOverride_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }
}

}
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed handle to a native 2D polyline built on AECGeCompCurve2d. Its isA, queryX, GetAECType
/// and DXF members override the base versions, so calls through an AECGeCompCurve2d reference reach
/// the polyline's native functions.
/// </summary>
public class AECGePolyline2d : AECGeCompCurve2d {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The pointer passes through AECGePolyline2d_SWIGUpcast before reaching AECGeCompCurve2d, so
  /// each level of the hierarchy holds the pointer form it expects.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGePolyline2d(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGePolyline2d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGePolyline2d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Disposes this level first and then hands off to AECGeCompCurve2d, which handles its own upcast
  /// pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGePolyline2d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Same transaction-dependent ownership as the other cast methods, through AECGePolyline2d_cast.
  /// </summary>
  public static AECGePolyline2d cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGePolyline2d_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGePolyline2d obj = null;
    if(mt != null) {
      mt.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), ret, true));
      obj = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), ret, false);
    }
    else {
      obj = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGePolyline2d_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Because this overrides the base, isA on any AECGeCompCurve2d reference to a polyline asks the
  /// polyline's native function for its class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGePolyline2d_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGePolyline2d_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Creates a new native polyline; the caller owns it only when no MemoryTransaction is active.
  /// </summary>
  public static AECGePolyline2d createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGePolyline2d_createObject();
    AECGePolyline2d obj = null;
    if(mt != null) {
      mt.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), ret, true));
      obj = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), ret, false);
    }
    else {
      obj = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGePolyline2d), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGePolyline2d_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  /// <summary>
  /// Declared without override, unlike the neighbouring members, so it is not dispatched virtually
  /// through the base type.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECGePolyline2d_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// Overrides the base so DXF reads on a polyline go through AECGePolyline2d_dxfInFields; the
  /// OdResult is cast unchecked.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGePolyline2d_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGePolyline2d_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
  }

  /// <summary>
  /// Static and pointer-based like the other getRealClassName methods, so it needs no constructed
  /// wrapper.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr)
  {
    string ret = CyneNix.AECGePolyline2d_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();      
    return ret;
  }
}

}
