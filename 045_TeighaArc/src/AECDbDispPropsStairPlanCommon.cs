/*
 * Wraps a native stair plan display-properties object for .NET callers: each method forwards to a
 * CyneNix entry point with the stored native handle and then rethrows any native exception left
 * pending. The constructor hands the base class an upcast pointer and keeps the original one for
 * this class's own calls. The factory methods and the object-id lookups share one ownership
 * pattern. When a MemoryTransaction is current, a wrapper built with ownership true goes to the
 * transaction and a wrapper built with false is returned; otherwise the returned wrapper is built
 * with true. Dispose deletes the native object only when this wrapper owns it, then chains to the
 * base.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stair plan common display properties
/// </summary>
public class AECDbDispPropsStairPlanCommon : Teigha.Arc.AECDbDispPropsStairPlan {
  /// <summary>
  /// The base class receives the pointer produced by the upcast entry point, while this class
  /// stores the pointer exactly as passed, so each of its own entry points gets the pointer form it
  /// was called with; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsStairPlanCommon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsStairPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
    // Assigned after the base constructor has run, so the base keeps its own upcast handle and
    // this field keeps the unconverted one.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass null: a null wrapper becomes a HandleRef with IntPtr.Zero, which is handed
  /// to native code, instead of a NullReferenceException being thrown here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsStairPlanCommon obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so concurrent Dispose calls are serialized and the native
  /// delete can happen at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object; non-owning wrappers just drop their
        // handle.
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a repeated Dispose cannot
          // reach the delete path again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsStairPlanCommon(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so later calls on a
        // disposed wrapper pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always called, even on a second Dispose, so the base class can release its own handle on
      // its own terms.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a general OdRxObject to this type through the native cast entry point and wraps the
  /// result using the transaction ownership pattern.
  /// </summary>
  public new static AECDbDispPropsStairPlanCommon cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	// A null pObj is passed on as a zero pointer by OdRxObject.getCPtr.
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsStairPlanCommon ret = null;
    // Two wrappers over the same pointer are built: the transaction receives the one created with
    // ownership true, and the caller gets the one created with false, so disposing the returned
    // object does not delete the native object.
    if(tr != null) {
        tr.AddObject((AECDbDispPropsStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanCommon), cPtr, true));
        ret = (AECDbDispPropsStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanCommon), cPtr, false);
    } else 
        ret = (AECDbDispPropsStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanCommon), cPtr, true);
    // The pending-exception check comes after the wrappers are built, so on a native failure the
    // transaction has already received its wrapper when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Returns the class descriptor for this type. It is static and needs no instance, and the
  /// wrapper is created without ownership.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
  	Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairPlanCommon_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Returns the descriptor of the native instance's runtime class, read through this wrapper's
  /// stored handle, as a non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
  	Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairPlanCommon_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Asks the native object for a protocol extension of the given class and wraps whatever pointer
  /// comes back without taking ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsStairPlanCommon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it using the same transaction ownership pattern as
  /// cast.
  /// </summary>
  public static new AECDbDispPropsStairPlanCommon createObject() {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_createObject();
    AECDbDispPropsStairPlanCommon ret = null;
    if(tr != null) {
        tr.AddObject((AECDbDispPropsStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanCommon), cPtr, true));
        ret = (AECDbDispPropsStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanCommon), cPtr, false);
    } else 
        ret = (AECDbDispPropsStairPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlanCommon), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Returns the type code reported by the native object as a 16-bit unsigned value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsStairPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native call with the stored handle; nothing is returned.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsStairPlanCommon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the DXF filer; the native int status is cast straight to
  /// OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsStairPlanCommon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the DXF filer; any failure surfaces only as a pending native
  /// exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsStairPlanCommon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up a dictionary id in the given database, passing bCreateIfNotFound through unchanged;
  /// the id wrapper follows the transaction ownership pattern.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Overload without the create flag; it calls a separate native entry point rather than supplying
  /// a default in C#.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but keyed by a database object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Object-keyed overload without the create flag, backed by its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Returns the id of a standard object for the database, wrapped with the transaction ownership
  /// pattern.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Finds an object by name in the database; strName is passed to native code as is.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Overload without a name, backed by a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Finds an object by name starting from a database object rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Creates an object with the given name in the database and returns its id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Creates an object without supplying a name, through its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Creates a named object starting from a database object rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Object-keyed create overload without a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  	IntPtr cPtr = CyneNix.AECDbDispPropsStairPlanCommon_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
        tr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else 
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can report a native object's class name
  /// before any wrapper exists; it is static and protected.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsStairPlanCommon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  	return ret;
  }

  /// <summary>
  /// Calls the base drawableType directly, so an override of this virtual method can still reach
  /// the inherited behaviour.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return base.drawableType();
  }

  /// <summary>
  /// Holds the native pointer in the form given to the constructor; it is separate from the base
  /// class's handle, and Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker=new object();
}

} // end of namespace Teigha.Arc
