/*
 * Wraps a native display-properties object that holds exterior and interior fill types and fill
 * colours for polygons. Every member forwards to a CyneNix entry point, passing the stored handle,
 * or for the static members the handles of their arguments. Members that return a native object
 * pointer first read the current memory transaction, then decide whether the returned wrapper or a
 * second wrapper kept by the transaction owns that pointer. After each native call the code checks
 * CyneNix.SWIGPendingException and rethrows whatever is pending, so native errors reach the caller
 * as managed exceptions once the call has returned.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Derives from AECDbDispProps. The base class receives the upcast pointer and the ownership flag,
/// while this class keeps its own handle for the calls that need this exact type.
/// </summary>
public class AECDbDispPropsPolygonTrueColour : AECDbDispProps {
  /// <summary>
  /// Handle to the native object as this type. HandleRef keeps this wrapper reachable until a
  /// native call that uses it has finished. Dispose sets it to a zero handle, and any later call
  /// passes that zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsPolygonTrueColour(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsPolygonTrueColour_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base constructor has already stored the upcast pointer and the cMemoryOwn flag; this
    // line keeps the pointer as it was passed in.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsPolygonTrueColour obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native code
    // without a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that two Dispose calls can't both see a non-zero handle and delete
  /// the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a repeated Dispose finds it false
          // and never deletes again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsPolygonTrueColour(swigCPtr);
        }
        // The handle is zeroed even when this wrapper never owned the object, so the wrapper stops
        // referring to it. base.Dispose runs in every case, including when the handle was already
        // zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code for this type's view of pObj and wraps the resulting pointer. A null pObj is
  /// passed as a zero handle through OdRxObject.getCPtr.
  /// </summary>
  public static AECDbDispPropsPolygonTrueColour cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsPolygonTrueColour ret = null;
    if (null != mTrans) {
      // With a transaction open, two wrappers share cPtr. The owning one goes to the transaction
      // and the returned one does not own the object. For example, disposing the returned wrapper
      // finds swigCMemOwn false and deletes nothing, so the object's lifetime follows the
      // transaction's wrapper.
      mTrans.AddObject((AECDbDispPropsPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonTrueColour), cPtr, true));
      ret = (AECDbDispPropsPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonTrueColour), cPtr, false);
    } else {
      // With no transaction open, the returned wrapper owns the object, and the native delete
      // happens when that wrapper is disposed.
      ret = (AECDbDispPropsPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonTrueColour), cPtr, true);
    }
    // The pending-exception check runs only after wrapping. If it throws, the wrappers already
    // exist, and in the transaction case one has already been added to the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static class descriptor. The OdRxClass wrapper is built with ownership false and no
  /// transaction step, so the caller never owns the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsPolygonTrueColour_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the runtime class of this instance, read through its own handle rather than the static
  /// descriptor, again as a non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsPolygonTrueColour_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocol class goes through OdRxClass.getCPtr, so null becomes a zero handle. The result
  /// is wrapped with odrxCreateObjectInternal, with no explicit type and no ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsPolygonTrueColour_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it with the same transaction-dependent ownership split
  /// as cast.
  /// </summary>
  public static AECDbDispPropsPolygonTrueColour createObject() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_createObject();
    AECDbDispPropsPolygonTrueColour ret = null;
    if (null != mTrans) {
      mTrans.AddObject((AECDbDispPropsPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonTrueColour), cPtr, true));
      ret = (AECDbDispPropsPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonTrueColour), cPtr, false);
    } else {
      ret = (AECDbDispPropsPolygonTrueColour)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonTrueColour), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The ushort comes straight from native code, with no conversion.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing. The only managed-side work is the pending-exception check.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsPolygonTrueColour_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns a plain int, which is cast to OdResult without checking that it is a
  /// defined enum value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsPolygonTrueColour_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer's handle. Failures show up only as a pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsPolygonTrueColour_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through unchanged. The returned OdDbObjectId follows the same
  /// ownership split: an owning copy goes to the transaction when one is open, otherwise the
  /// returned id owns the pointer.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload calls its own native entry point rather than calling the two-argument version
  /// with a fixed flag.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by an object instead of a database, with the same flag and the same ownership
  /// handling as GetAECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single-argument form with its own native entry point. Ownership is handled as above.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a database. The id wrapper follows the same transaction-dependent ownership.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshalled to native code as a string. Nothing here checks for null or empty names.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-less overload with a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based lookup by name. This name has no overload without a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Database-based creation by name. The returned id is wrapped the same way as the lookup
  /// results.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation without a name goes through a distinct native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation by name, with the same ownership handling.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation without a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsPolygonTrueColour_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (null != mTrans) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to OdGiFillType with no range check.
  /// </summary>
  public Teigha.Core.OdGiFillType GetExteriorFillType() {
    Teigha.Core.OdGiFillType ret = (Teigha.Core.OdGiFillType)CyneNix.AECDbDispPropsPolygonTrueColour_GetExteriorFillType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum goes to native code as its int value, so values outside the enum still pass through
  /// unchanged.
  /// </summary>
  public void SetExteriorFillType(Teigha.Core.OdGiFillType fillType) {
    CyneNix.AECDbDispPropsPolygonTrueColour_SetExteriorFillType(swigCPtr, (int)fillType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The colour wrapper is built with ownership false, so this wrapper does not take ownership of
  /// the native colour it refers to.
  /// </summary>
  public Teigha.TD.OdCmColor GetExteriorFillColor() {
    Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECDbDispPropsPolygonTrueColour_GetExteriorFillColor(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The colour is passed as a handle from OdCmColor.getCPtr, not as a value copied on the managed
  /// side.
  /// </summary>
  public void SetExteriorFillColor(Teigha.TD.OdCmColor cColor) {
    CyneNix.AECDbDispPropsPolygonTrueColour_SetExteriorFillColor(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cColor));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Interior counterpart of GetExteriorFillType, with the same unchecked int-to-enum cast.
  /// </summary>
  public Teigha.Core.OdGiFillType GetInteriorFillType() {
    Teigha.Core.OdGiFillType ret = (Teigha.Core.OdGiFillType)CyneNix.AECDbDispPropsPolygonTrueColour_GetInteriorFillType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Interior counterpart of SetExteriorFillType. The enum is sent as its int value.
  /// </summary>
  public void SetInteriorFillType(Teigha.Core.OdGiFillType fillType) {
    CyneNix.AECDbDispPropsPolygonTrueColour_SetInteriorFillType(swigCPtr, (int)fillType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Interior colour, returned as a non-owning wrapper like the exterior one.
  /// </summary>
  public Teigha.TD.OdCmColor GetInteriorFillColor() {
    Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECDbDispPropsPolygonTrueColour_GetInteriorFillColor(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Interior counterpart of SetExteriorFillColor. It uses the same handle passing.
  /// </summary>
  public void SetInteriorFillColor(Teigha.TD.OdCmColor cColor) {
    CyneNix.AECDbDispPropsPolygonTrueColour_SetInteriorFillColor(swigCPtr, Teigha.TD.OdCmColor.getCPtr(cColor));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, and takes a raw pointer instead of a wrapper, so the name can be read before any
  /// wrapper of the right type exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsPolygonTrueColour_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual pass-through to drawableType, so a subclass can override this entry point.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
