/*
 * Wraps a native display-properties object for a 2D layout grid in a managed class that keeps the
 * object's pointer and forwards its methods to matching CyneNix functions. Methods that hand back
 * new wrapped objects or object ids check for a current memory transaction. If there is one, an
 * owning wrapper is registered with the transaction and the caller receives a non-owning wrapper
 * over the same pointer. If there is none, the caller receives the owning wrapper. Most calls
 * check for a pending native exception after the native function returns and rethrow it, and
 * Dispose deletes the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispPropsLayoutGrid2d : AECDbDispProps {
  /// <summary>
  /// Native pointer of this instance, passed to every instance call; Dispose resets it to a zero
  /// handle, so calls made afterwards hand the native side a null pointer.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base class receives the pointer converted by the upcast function, while this class keeps
  /// the unconverted cPtr for its own calls; cMemoryOwn decides whether Dispose deletes the native
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsLayoutGrid2d(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsLayoutGrid2d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero-pointer HandleRef, so callers can pass null straight to a native
  /// function without checking first.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsLayoutGrid2d obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking the instance stops two concurrent Dispose calls from both reaching the delete;
  /// clearing swigCMemOwn before deleting has the same effect for a repeated call on one thread.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Non-owning wrappers, such as those returned while a transaction is active, skip the
        // delete and only drop their pointer, leaving the native object to its owner.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsLayoutGrid2d(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base Dispose runs even when the pointer was already zero, so the base class can
      // release its own state on every call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Casts pObj on the native side and wraps the resulting pointer as this type. With a transaction
  /// active, two wrappers are built over one pointer: the transaction keeps the owning one, and the
  /// caller gets one that never deletes. Calling cast twice inside one transaction therefore adds
  /// two owning wrappers to it. Without a transaction, the returned wrapper owns the object and
  /// deletes it on Dispose.
  /// </summary>
  public static new AECDbDispPropsLayoutGrid2d cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsLayoutGrid2d retVal = null;
    if(mTr != null) {
      mTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid2d), ret, true) as AECDbDispPropsLayoutGrid2d);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid2d), ret, false) as AECDbDispPropsLayoutGrid2d;
    } else {
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid2d), ret, true) as AECDbDispPropsLayoutGrid2d;
    }
    // The check runs after the wrappers are built, so when the native call raised an error, any
    // wrapper already added to the transaction stays there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned object never
  /// deletes the shared native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsLayoutGrid2d_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the runtime class of this native instance, which can be a derived class rather than
  /// the one desc returns; it is wrapped without ownership, as in desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsLayoutGrid2d_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper picks the managed wrapper type, not this class; the wrapper does not own
  /// the result, and the result is not registered with any transaction.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsLayoutGrid2d_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and applies the same ownership split as cast: owned by the
  /// transaction when there is one, otherwise by the returned wrapper.
  /// </summary>
  public static new AECDbDispPropsLayoutGrid2d createObject() {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_createObject();
    AECDbDispPropsLayoutGrid2d retVal = null;
    if(mTr != null) {
      mTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid2d), ret, true) as AECDbDispPropsLayoutGrid2d);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid2d), ret, false) as AECDbDispPropsLayoutGrid2d;
    } else {
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid2d), ret, true) as AECDbDispPropsLayoutGrid2d;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the native ushort unchanged; no mapping to a managed enum takes place here.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no result; its only effect is the native call, followed by the usual pending-exception
  /// check.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsLayoutGrid2d_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to OdResult, so a code with no named enum member still comes
  /// back as that raw value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsLayoutGrid2d_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the given filer; a null filer reaches the native side as a
  /// zero pointer through getCPtr.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsLayoutGrid2d_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object ids are wrapped by calling the OdDbObjectId constructor directly, under the same
  /// transaction rule as the wrapped objects: the transaction gets the owning id, and the caller
  /// gets a non-owning copy.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Calls a separate native overload that takes no create flag, so the create-if-missing behaviour
  /// is whatever that overload does.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Looks the dictionary up starting from an object instead of a database, passing the create flag
  /// through.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Object-based lookup through the native overload that takes no create flag; ownership of the
  /// returned id follows the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Takes only a database and returns an object id, wrapped under the same transaction rule as the
  /// other id-returning methods.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// The name string is handed to the native function unchanged; this wrapper does no check for
  /// null or empty names.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Calls the native overload that takes no name, so which object it returns is decided on the
  /// native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Object-based lookup by name; ownership of the returned id follows the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Creates an object under the given name through the native side and returns its id, wrapped
  /// under the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Calls the native create overload that takes no name argument.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Creates an object from an existing object and a name; a null pObject becomes a zero pointer
  /// through getCPtr.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Calls the native overload that takes only the object, with no name argument.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retVal = null;
    if(mTr != null) {
      mTr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Applies properties from the given database to this instance through the native call; nothing
  /// is returned.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsLayoutGrid2d_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The node, cell, X-axis and Y-axis getters share one pattern. The untyped helper builds the
  /// wrapper, and `as AECDispCompEnt` turns any other type into null. In that case the transaction
  /// receives a null entry and the caller gets null.
  /// </summary>
  public AECDispCompEnt GetNodeComp() {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetNodeComp(swigCPtr);
    AECDispCompEnt retVal = null;
    if(mTr != null) {
      mTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Same ownership split as GetNodeComp, applied to the cell component.
  /// </summary>
  public AECDispCompEnt GetCellComp() {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetCellComp(swigCPtr);
    AECDispCompEnt retVal = null;
    if(mTr != null) {
      mTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Same pattern, applied to the X-axis component.
  /// </summary>
  public AECDispCompEnt GetXAxisComp() {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetXAxisComp(swigCPtr);
    AECDispCompEnt retVal = null;
    if(mTr != null) {
      mTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Same pattern, applied to the Y-axis component.
  /// </summary>
  public AECDispCompEnt GetYAxisComp() {
    Teigha.Core.MemoryTransaction mTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetYAxisComp(swigCPtr);
    AECDispCompEnt retVal = null;
    if(mTr != null) {
      mTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the radius exactly as the native side reports it; no conversion or caching happens
  /// here.
  /// </summary>
  public double GetNodeRadius() {
    double ret = CyneNix.AECDbDispPropsLayoutGrid2d_GetNodeRadius(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The radius goes to the native side as given; this method does no managed check on its range or
  /// sign.
  /// </summary>
  public void SetNodeRadius(double dRadius) {
    CyneNix.AECDbDispPropsLayoutGrid2d_SetNodeRadius(swigCPtr, dRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw IntPtr instead of a HandleRef, so nothing here keeps a wrapper alive during the
  /// call, and the caller must keep the native object valid.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsLayoutGrid2d_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType; declaring it virtual lets derived wrappers override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
