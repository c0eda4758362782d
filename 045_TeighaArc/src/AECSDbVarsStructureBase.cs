/*
 * Exposes the native AECSDbVarsStructureBase object to managed code. Each wrapper holds the native
 * pointer in swigCPtr, forwards calls through CyneNix entry points and rethrows any pending native
 * error as a managed exception. Wrappers come from the constructor, given a raw pointer, or from
 * the static cast and createObject factories. Their ownership flag decides whether Dispose deletes
 * the native object. When a MemoryManager transaction is current, the factories and the static id
 * helpers give the owning wrapper to that transaction and return a non-owning one. The static
 * helpers pass a database or object, sometimes with a name or a create flag, to native code and
 * wrap the returned OdDbObjectId; the instance methods read and write DXF fields and a
 * connection-marker size.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSDbVarsStructureBase : AECDbVars {
  /// <summary>
  /// Pointer to the native object as this derived type. The base class keeps its own upcast pointer
  /// to the same object, and Dispose sets this one to zero once the object is released.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn says whether this wrapper deletes the native object on Dispose. The base receives
  /// the pointer converted by the upcast entry point, so both levels address one native object,
  /// each through its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSDbVarsStructureBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbVarsStructureBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives native calls the raw handle. A null wrapper becomes a zero pointer instead of throwing,
  /// so null arguments reach native code as zero.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbVarsStructureBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so two concurrent Dispose calls cannot both delete the
  /// native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. The flag is cleared before the delete so that a later
        // call never deletes twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbVarsStructureBase(swigCPtr);
        }
        // Zeroing the handle makes repeated Dispose calls skip the release block, although they
        // still reach base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Views pObj as this type through the native cast. With a current memory transaction, an owning
  /// wrapper is registered with the transaction, and the caller gets a second wrapper over the same
  /// pointer that does not own it, so disposing the returned object leaves the native one alone.
  /// With no transaction, the returned wrapper owns the native object.
  /// </summary>
  public new static AECSDbVarsStructureBase cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbVarsStructureBase obj = null;
    if(mt != null) {
      mt.AddObject((AECSDbVarsStructureBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbVarsStructureBase), ret, true));
      obj = (AECSDbVarsStructureBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbVarsStructureBase), ret, false);
    } else {
      obj = (AECSDbVarsStructureBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbVarsStructureBase), ret, true);
    }
    // Native errors are recorded as pending instead of crossing the boundary. This check rethrows
    // them as managed exceptions, and it runs after the wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Wraps the native class descriptor with ownership false, so disposing the result never deletes
  /// the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbVarsStructureBase_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this passes swigCPtr, so the class is read from this instance; the wrapper does
  /// not own it.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbVarsStructureBase_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped by the untyped helper as an OdRxObject that does not own the native
  /// object. A null protocolClass reaches native code as a zero pointer.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbVarsStructureBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: under a transaction, the transaction holds the owning wrapper
  /// and the caller gets a non-owning one over the same pointer.
  /// </summary>
  public static AECSDbVarsStructureBase createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_createObject();
    AECSDbVarsStructureBase obj = null;
    if(mt != null) {
      mt.AddObject((AECSDbVarsStructureBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbVarsStructureBase), ret, true));
      obj = (AECSDbVarsStructureBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbVarsStructureBase), ret, false);
    } else {
      obj = (AECSDbVarsStructureBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbVarsStructureBase), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbVarsStructureBase_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbVarsStructureBase_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult with no range check, so a code
  /// with no named member passes through as a bare enum value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbVarsStructureBase_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the same filer handle as dxfInFields; a null filer becomes a zero pointer via
  /// getCPtr.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbVarsStructureBase_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an OdDbObjectId wrapper. When a transaction is current, the transaction keeps an
  /// owning id and the caller gets one that does not own the native storage; otherwise the returned
  /// id owns it.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Calls a separate native entry point that takes no bCreateIfNotFound, so what happens without
  /// the flag is decided natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Takes a database object instead of a database, with the same create flag and the same
  /// transaction rule as GetAECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Flagless object-based overload with its own native entry point; the returned id is wrapped
  /// under the same transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Takes only the database; the returned id follows the same transaction rule as the other static
  /// helpers.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// strName is passed straight to native code, and the returned id is wrapped with the transaction
  /// rule used throughout.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Without strName, a different native entry point is called, so which object is returned is
  /// decided natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Object-based counterpart of the named GetAECObject. Only a named form of this method exists
  /// here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// The named and unnamed overloads go to separate native entry points, and each returns an id
  /// wrapped as above.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Object-based form of CreateAECObject. The named and unnamed overloads use separate native
  /// entry points and share the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbVarsStructureBase_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    } else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Reads a double stored on the native instance; SetConnectionMarkerSize writes the same value.
  /// </summary>
  public double GetConnectionMarkerSize() {
    double ret = CyneNix.AECSDbVarsStructureBase_GetConnectionMarkerSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dSize is passed unchanged; no range check happens on the managed side.
  /// </summary>
  public void SetConnectionMarkerSize(double dSize) {
    CyneNix.AECSDbVarsStructureBase_SetConnectionMarkerSize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the native class name for a raw pointer without building a wrapper. The new modifier
  /// hides the base version, so this type's entry point is used.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbVarsStructureBase_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType. Being virtual, it can be replaced in subclasses
  /// without changing drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
