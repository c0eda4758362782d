/*
 * Exposes a native polygon-model display-properties object to managed code. Each method forwards
 * to a CyneNix entry point, passing the wrapped handle or the handles of its arguments. Native
 * objects that come back are wrapped according to whether a MemoryTransaction is current. With
 * one, an owning wrapper goes to the transaction and the caller gets a non-owning one; without
 * one, the caller gets the owning wrapper. After every native call, an exception that CyneNix
 * recorded as pending is rethrown before the result is returned. Dispose deletes the native object
 * at most once, then zeroes the handle and delegates to the base.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDbDispPropsPolygonModel : AECDbDispProps {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsPolygonModel(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsPolygonModel_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable for the duration of each platform-invoke call that
    // receives swigCPtr, so the garbage collector cannot finalize it while native code is using
    // the pointer.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsPolygonModel obj) {
     if (obj != null) return obj.swigCPtr;
     else return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }


  /// <summary>
  /// Holds the pointer as this derived type sees it. It is reset to zero by Dispose, after which
  /// instance methods pass a null pointer to native code.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Locks on the instance so two threads disposing at once cannot both reach the delete.
  /// swigCMemOwn is cleared before the delete, so a repeated Dispose skips it. The handle is zeroed
  /// even for non-owning wrappers, and base.Dispose runs inside the same lock so the base releases
  /// its own handle too.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsPolygonModel(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type on the native side, then wraps the returned pointer with
  /// this type passed explicitly rather than looked up.
  /// </summary>
  public static AECDbDispPropsPolygonModel cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_cast(OdRxObject.getCPtr(pObj));
      AECDbDispPropsPolygonModel retObj = null;
      // Under a transaction the same native pointer gets two wrappers. The one registered with mt
      // owns the object and frees it when the transaction ends. The returned one does not own it,
      // so disposing it early leaves the native object alive until then.
      if(mt != null) {
          mt.AddObject((AECDbDispPropsPolygonModel) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonModel), ret, true) );
          retObj = (AECDbDispPropsPolygonModel) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonModel), ret, false);
      }
      else {
          retObj = (AECDbDispPropsPolygonModel) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonModel), ret, true);
      }
      // The check runs after the wrappers are built. If it throws, an owning wrapper may already
      // sit in the transaction, and the transaction will still release it.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Returns the class descriptor without needing an instance. It is wrapped with ownership false,
  /// so disposing the result never deletes the native descriptor.
  /// </summary>
  public static OdRxClass desc() {
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_desc();
      OdRxClass retObj = null;
      retObj = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), ret, false);

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Same wrapping as desc, but through the instance handle, so the answer reflects this object's
  /// runtime class.
  /// </summary>
  public override OdRxClass isA() {
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_isA(swigCPtr);
      OdRxClass retObj = null;
      retObj = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), ret, false);

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Uses the untyped helper, so the wrapper's managed type is chosen from the native result rather
  /// than fixed here. It is non-owning whether or not a transaction is current.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass));
      OdRxObject retObj = null;
      retObj = Helpers.odrxCreateObjectInternal(ret, false);

      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Creates a new native instance and applies the same transaction-based ownership split as cast.
  /// Outside a transaction the caller must dispose the result to free it.
  /// </summary>
  public static AECDbDispPropsPolygonModel createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_createObject();
      AECDbDispPropsPolygonModel retObj = null;
      if(mt != null) {
          mt.AddObject((AECDbDispPropsPolygonModel) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonModel), ret, true) );
          retObj = (AECDbDispPropsPolygonModel) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonModel), ret, false);
      }
      else {
          retObj = (AECDbDispPropsPolygonModel) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsPolygonModel), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Returns the native value as is, with no wrapper and so no ownership handling.
  /// </summary>
  public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispPropsPolygonModel_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
}

  public void referenceModule() {
    CyneNix.AECDbDispPropsPolygonModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult, so a value with no named member still
  /// comes back as that number.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispPropsPolygonModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
}

  /// <summary>
  /// Writes this object's fields through the filer's native handle; nothing is returned, so
  /// failures surface only through the pending-exception check.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsPolygonModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object ids are built directly with new OdDbObjectId rather than through the helpers, but
  /// follow the same ownership split. bCreateIfNotFound is passed through unchanged.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Calls a separate native overload without the create flag, so the default behaviour is whatever
  /// that native overload applies.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Same as GetAECDictionary, but keyed by an existing database object instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Each lookup and create helper from here on takes a database or an object, plus an optional
  /// name. It returns an OdDbObjectId wrapped under the same transaction rule.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// strName is marshalled to native code as given; the overload without it calls a separate native
  /// entry point.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// CreateAECObject and CreateAECObjectExt mirror the Get variants, including the pairing of a
  /// named overload with an unnamed one that maps to its own native function.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId retObj = null;
      if(mt != null) {
          mt.AddObject(new OdDbObjectId(ret, true) );
          retObj = new OdDbObjectId(ret, false);
      }
      else {
          retObj = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Forwards the database handle to native code with this instance's handle; a null pDb becomes a
  /// null pointer through getCPtr.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsPolygonModel_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each component getter below wraps the native result through the untyped helper and then casts
  /// it. If the native object maps to an incompatible managed type, the cast throws
  /// InvalidCastException before the pending-exception check runs.
  /// </summary>
  public AECDispCompEnt GetInteriorEdgeComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetInteriorEdgeComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(mt != null) {
          // Both wrappers are created and cast separately; the owning one lives as long as the
          // transaction.
          mt.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true) );
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public AECDispCompEnt GetExteriorEdgeComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetExteriorEdgeComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(mt != null) {
          mt.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true) );
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public AECDispCompEnt GetInteriorFillComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetInteriorFillComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(mt != null) {
          mt.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true) );
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public AECDispCompEnt GetEdgeFillComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetEdgeFillComp(swigCPtr);
      AECDispCompEnt retObj = null;
      if(mt != null) {
          mt.AddObject((AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true) );
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
          retObj = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// The hatch getters follow the same pattern as the edge and fill getters, but cast to
  /// AECDispCompHatch.
  /// </summary>
  public AECDispCompHatch GetInteriorHatchComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetInteriorHatchComp(swigCPtr);
      AECDispCompHatch retObj = null;
      if(mt != null) {
          mt.AddObject((AECDispCompHatch) Helpers.odrxCreateObjectInternal(ret, true) );
          retObj = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
          retObj = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  public AECDispCompHatch GetEdgeHatchComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsPolygonModel_GetEdgeHatchComp(swigCPtr);
      AECDispCompHatch retObj = null;
      if(mt != null) {
          mt.AddObject((AECDispCompHatch) Helpers.odrxCreateObjectInternal(ret, true) );
          retObj = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
          retObj = (AECDispCompHatch) Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
}

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it can report the native class name of a
  /// pointer that has not been wrapped yet.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr)
 {
      string ret = CyneNix.AECDbDispPropsPolygonModel_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
}

  /// <summary>
  /// Returns whatever drawableType() gives, through a virtual method that subclasses may override.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
