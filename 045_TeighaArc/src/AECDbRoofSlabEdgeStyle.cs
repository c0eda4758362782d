/*
 * Wraps a native roof-slab edge style for .NET code. Instance methods forward the held handle to
 * CyneNix entry points and rethrow any native error found in CyneNix.SWIGPendingException. Dispose
 * frees the native object only while this wrapper owns it. Most of the class is static lookup and
 * creation helpers: they take a database or an object, pass its native pointer and an optional
 * name, and return an OdDbObjectId. cast, createObject and each id-returning helper choose
 * ownership the same way. With a MemoryTransaction open, an owning copy goes to the transaction
 * and a non-owning copy is returned; otherwise the returned wrapper owns the native result.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbRoofSlabEdgeStyle : AECDbSlabEdgeStyle {
  /// <summary>
  /// Keeps the pointer as received, separate from the upcast pointer the base class holds; every
  /// instance call to CyneNix in this class passes this one.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the upcast pointer together with cMemoryOwn, which sets the inherited
  /// swigCMemOwn flag that Dispose consults.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbRoofSlabEdgeStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbRoofSlabEdgeStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// For a null argument this returns a zero handle rather than throwing, so native code receives a
  /// null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbRoofSlabEdgeStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The instance lock keeps concurrent Dispose calls from both reaching the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so a second Dispose finds nothing to free; a
          // wrapper that never owned the object only forgets its handle.
          swigCMemOwn = false;
          CyneNix.delete_AECDbRoofSlabEdgeStyle(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, which makes later Dispose
        // calls skip this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs on every call, including repeated ones, inside the same lock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Native code performs the conversion from OdRxObject. When a transaction is open, two wrappers
  /// share the pointer: the owning one is added to the transaction, and the non-owning one is
  /// returned. Disposing the returned one therefore leaves the native object in place.
  /// </summary>
  public static new AECDbRoofSlabEdgeStyle cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbRoofSlabEdgeStyle tmp_res = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlabEdgeStyle), ptr, true) as AECDbRoofSlabEdgeStyle);
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlabEdgeStyle), ptr, false) as AECDbRoofSlabEdgeStyle;
    } else {
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlabEdgeStyle), ptr, true) as AECDbRoofSlabEdgeStyle;
    }
    // The wrappers already exist when this check throws, so an owning copy may be in the
    // transaction even though the caller gets an exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped as non-owning, so disposing it never deletes the native class
    // description.
    Teigha.Core.OdRxClass tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoofSlabEdgeStyle_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoofSlabEdgeStyle_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is created without a target .NET type and never owns the native object.
    Teigha.Core.OdRxObject tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbRoofSlabEdgeStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Uses the same transaction ownership rule as cast, applied to a newly created native edge
  /// style.
  /// </summary>
  public static AECDbRoofSlabEdgeStyle createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_createObject();
    AECDbRoofSlabEdgeStyle tmp_res = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlabEdgeStyle), ptr, true) as AECDbRoofSlabEdgeStyle);
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlabEdgeStyle), ptr, false) as AECDbRoofSlabEdgeStyle;
    } else {
      tmp_res = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRoofSlabEdgeStyle), ptr, true) as AECDbRoofSlabEdgeStyle;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public override ushort GetAECType() {
    ushort tmp_res = CyneNix.AECDbRoofSlabEdgeStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  public void referenceModule() {
    CyneNix.AECDbRoofSlabEdgeStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int tmp_res = CyneNix.AECDbRoofSlabEdgeStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status comes back as an int and is cast to OdResult without range checking.
    return (Teigha.Core.OdResult)tmp_res;
  }

  /// <summary>
  /// Passes the filer's handle through; a null filer becomes a zero pointer via getCPtr.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbRoofSlabEdgeStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed straight through. This overload and the one without it call
  /// separate native entry points, so the shorter overload leaves that choice to native code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      // The OdDbObjectId is built directly with new rather than through
      // odrxCreateObjectInternalUniversal. The owning copy still goes to the transaction, and the
      // returned copy does not own the id.
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Same as the overload above, but with no creation flag supplied from .NET.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Starts from an existing database object instead of a database; like GetAECDictionary, the flag
  /// is forwarded unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Object-based counterpart of the one-argument GetAECDictionary, calling its own native entry
  /// point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Takes only the database. The returned id follows the same ownership rule as the other helpers,
  /// so with a transaction open, disposing it does not release the native id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// strName is handed to native code as a .NET string, with no check here for null or empty
  /// values.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Has no name argument and calls a different native entry point than the named overload above.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Takes an object and a required name; unlike GetAECObject, it has no overload without a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Creation by name in the given database; the new id is owned by the transaction when one is
  /// open, otherwise by the returned wrapper.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Unnamed creation through a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Creation starting from an existing object, with the name forwarded as given.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Object-based creation with no name argument.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbRoofSlabEdgeStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId tmp_res = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
      tmp_res = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }


  /// <summary>
  /// Hides the base method of the same name and works from a raw pointer, so it can run without a
  /// wrapper instance.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string tmp_res = CyneNix.AECDbRoofSlabEdgeStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_res;
  }

  /// <summary>
  /// Virtual, and calls drawableType without base, so a subclass override of either method is used.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
