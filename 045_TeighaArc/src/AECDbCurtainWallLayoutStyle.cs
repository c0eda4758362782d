/*
 * Wraps a native curtain wall layout style object for .NET. Each member forwards to a matching
 * CyneNix entry point through the held native handle, then rethrows any exception the native side
 * recorded during the call. Calls that return objects or ids follow one ownership rule. When a
 * MemoryTransaction is current, an owning wrapper is registered with it and the caller receives a
 * non-owning wrapper over the same pointer; otherwise the caller's wrapper owns the pointer. The
 * static lookup and creation helpers return database object ids, not style wrappers, and Dispose
 * releases the native object at most once before handing off to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECDbCurtainWallLayoutStyle : AECDbGridAssemblyStyle {
  /// <summary>
  /// Handle to the native object typed as this class; the base keeps its own upcast handle. Dispose
  /// zeroes it, after which any native call made through this wrapper receives a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class stores the
  /// original pointer. cMemoryOwn decides whether Dispose deletes the native object. Wrapping the
  /// pointer in a HandleRef keeps this wrapper alive for the length of each native call that uses
  /// it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbCurtainWallLayoutStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCurtainWallLayoutStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Static so that it accepts null: a null wrapper maps to a zero handle instead of throwing a
  /// NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbCurtainWallLayoutStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance makes concurrent Dispose calls run one at a time.
    lock(this)
    {
      // Once the handle has been zeroed this block is skipped, so a repeated Dispose only reaches
      // base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        if(swigCMemOwn)
        {
          // The inherited ownership flag is cleared before the delete, so this native object is
          // deleted only by the first Dispose that finds the flag set.
          swigCMemOwn = false;
          CyneNix.delete_AECDbCurtainWallLayoutStyle(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the native object, so a
        // non-owning wrapper is also marked as disposed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This call runs inside the lock and after the derived handle is gone, so base cleanup never
      // sees a live derived handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to convert any runtime object to this type and wraps the result with the
  /// transaction rule. For example, with a transaction current two wrappers share smartPtr, and
  /// only the one added to mt has its ownership flag set.
  /// </summary>
  public static AECDbCurtainWallLayoutStyle cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbCurtainWallLayoutStyle retVal;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayoutStyle), smartPtr, true) as AECDbCurtainWallLayoutStyle);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayoutStyle), smartPtr, false) as AECDbCurtainWallLayoutStyle;
    }else
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayoutStyle), smartPtr, true) as AECDbCurtainWallLayoutStyle;
    // The check comes after wrapping, so if the native call failed, the wrappers, including any
    // added to the transaction, already exist when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns this type's class descriptor without needing an instance. The wrapper is created with
  /// ownership false, so disposing it never deletes the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbCurtainWallLayoutStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as desc but asked of this instance through swigCPtr; the returned wrapper is also
  /// non-owning.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbCurtainWallLayoutStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped odrxCreateObjectInternal, so the wrapper type comes from the returned object
  /// rather than from this method; the wrapper does not own it.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCurtainWallLayoutStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance with no arguments and applies the same transaction ownership
  /// rule as cast.
  /// </summary>
  public static AECDbCurtainWallLayoutStyle createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_createObject();
    AECDbCurtainWallLayoutStyle retVal;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayoutStyle), smartPtr, true) as AECDbCurtainWallLayoutStyle);
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayoutStyle), smartPtr, false) as AECDbCurtainWallLayoutStyle;
    }else
      retVal = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallLayoutStyle), smartPtr, true) as AECDbCurtainWallLayoutStyle;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbCurtainWallLayoutStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbCurtainWallLayoutStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult; the value is not checked here.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbCurtainWallLayoutStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Has no status result, so a native failure shows up only through the pending exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbCurtainWallLayoutStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads come in pairs. One passes bCreateIfNotFound; the other calls a separate native
  /// entry point without that flag, so its handling of a missing dictionary is decided natively.
  /// Returned ids use the same transaction ownership rule as returned objects.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// The Ext variants start from an existing database object instead of a database, and are
  /// otherwise wrapped the same way.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// strName is passed through unchanged. The overload without a name uses its own native entry
  /// point rather than a default value chosen here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the id of the created object, not a wrapper around it, with the id's ownership
  /// following the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtr = CyneNix.AECDbCurtainWallLayoutStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retVal;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(smartPtr, true));
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, false);
    }else
      retVal = new Teigha.TD.OdDbObjectId(smartPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// The native bool is returned unchanged and dHeight is filled through the out argument. The roof
  /// line and floor line offset getters below have the same shape.
  /// </summary>
  public bool GetDefaultBaseHeight(out double dHeight) {
    bool ret = CyneNix.AECDbCurtainWallLayoutStyle_GetDefaultBaseHeight(swigCPtr, out dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetDefaultRoofLineOffset(out double dOffset) {
    bool ret = CyneNix.AECDbCurtainWallLayoutStyle_GetDefaultRoofLineOffset(swigCPtr, out dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetDefaultFloorLineOffset(out double dOffset) {
    bool ret = CyneNix.AECDbCurtainWallLayoutStyle_GetDefaultFloorLineOffset(swigCPtr, out dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works from a raw pointer rather than a wrapper, so no instance of this class is needed to ask
  /// for the native class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbCurtainWallLayoutStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Dispatches through this, so an override of drawableType in a derived class is the one that
  /// runs.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}

}
