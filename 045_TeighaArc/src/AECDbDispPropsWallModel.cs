/*
 * Wraps a native wall model display-properties object for .NET, with each public member forwarding
 * to a matching entry point on CyneNix through the wrapper's stored native handle. After every
 * native call the wrapper checks CyneNix.SWIGPendingException and rethrows any error raised on the
 * native side, so a failure surfaces as a managed exception rather than a bad return value.
 * Factory and lookup methods share one ownership rule: when MemoryManager has a current
 * transaction, an owning wrapper is registered with it and the caller receives a non-owning one.
 * Otherwise the caller's wrapper owns the native object and deletes it on Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispPropsWallModel : AECDbDispPropsWall {
  /// <summary>
  /// Native pointer for this object as its own type; it is kept apart from the base class's copy,
  /// which the constructor receives already upcast.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWallModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWallModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsWallModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Disposal runs under a lock so that two threads cannot both see a live handle and delete the
    // same native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a repeated or re-entrant
          // Dispose cannot delete twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsWallModel(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so later calls see a
        // dead handle rather than one that may dangle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class runs its own cleanup afterwards, on the upcast pointer it was given.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object to this type through the native cast. With an active transaction the
  /// result is wrapped twice over the same pointer: an owning copy goes to the transaction and a
  /// non-owning copy is returned. Disposing the returned copy therefore leaves the native object
  /// alone.
  /// </summary>
  public static Teigha.Arc.AECDbDispPropsWallModel cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); Teigha.Arc.AECDbDispPropsWallModel obj = null; if(tr != null) { tr.AddObject((Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsWallModel),ret, true) as Teigha.Arc.AECDbDispPropsWallModel)); 
      // The copy built with ownership false is the one returned to the caller.
      obj = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsWallModel),ret, false) as Teigha.Arc.AECDbDispPropsWallModel); } else { 
      // With no transaction, the returned wrapper is the only one and it owns the native object.
      obj = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsWallModel),ret, true) as Teigha.Arc.AECDbDispPropsWallModel); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Returns the class descriptor for this type as a non-owning wrapper, so disposing it never
  /// deletes the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispPropsWallModel_desc(), false) as Teigha.Core.OdRxClass); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;  }

  /// <summary>
  /// Same as desc, but asks the native object for its runtime class through this instance's handle,
  /// which an override could report differently.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispPropsWallModel_isA(swigCPtr), false) as Teigha.Core.OdRxClass); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;  }

  /// <summary>
  /// Builds the result through the untyped helper, so the wrapper's type follows whatever object
  /// the native side returns for the protocol class.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWallModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;  }

  /// <summary>
  /// Creates a new native object and wraps it under the same transaction-dependent ownership split
  /// as cast.
  /// </summary>
  public static Teigha.Arc.AECDbDispPropsWallModel createObject() { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_createObject(); Teigha.Arc.AECDbDispPropsWallModel obj = null; if(tr != null) { tr.AddObject((Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsWallModel),ret, true) as Teigha.Arc.AECDbDispPropsWallModel)); 
      obj = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsWallModel),ret, false) as Teigha.Arc.AECDbDispPropsWallModel); } else { 
      obj = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsWallModel),ret, true) as Teigha.Arc.AECDbDispPropsWallModel); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort; no mapping happens on the managed side.
  /// </summary>
  public override ushort GetAECType() { ushort ret = CyneNix.AECDbDispPropsWallModel_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsWallModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result code is cast straight to OdResult, so any value it returns reaches the
  /// caller as is.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispPropsWallModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;  }

  /// <summary>
  /// Writes this object's fields to the DXF filer. No result code comes back, so failures show up
  /// only as a rethrown pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsWallModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned object id follows the transaction ownership split. bCreateIfNotFound is passed on
  /// unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Takes a separate native entry point from the overload with the flag, so whatever default
  /// applies is decided on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Same as GetAECDictionary, but starts from an existing database object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Overload without the creation flag; it uses its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Takes only a database and returns an object id wrapped under the usual transaction ownership
  /// rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// The name string is marshalled to native code as given; no check for null or empty happens on
  /// the managed side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Overload without a name; it calls a distinct native entry point rather than passing a default
  /// name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Looks up by name starting from an existing object rather than a database, with the same id
  /// ownership handling.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Creation counterpart of GetAECObject; the new object's id is wrapped like every other returned
  /// id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Unnamed overload; it goes through its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Creation variant anchored on an existing object, passing the name through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Unnamed variant of CreateAECObjectExt.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) { Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECDbDispPropsWallModel_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)); Teigha.TD.OdDbObjectId obj = null; if(tr != null) { tr.AddObject((new Teigha.TD.OdDbObjectId(ret, true))); obj =  new Teigha.TD.OdDbObjectId(ret, false); } else { 
      obj = new Teigha.TD.OdDbObjectId(ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return obj;  }

  /// <summary>
  /// Reads the opening endcap display flag directly from the native object; nothing is cached on
  /// the managed side.
  /// </summary>
  public bool IsDisplayOpeningEndcaps() { bool ret = CyneNix.AECDbDispPropsWallModel_IsDisplayOpeningEndcaps(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;  }

  /// <summary>
  /// Writes the flag through to the native object right away; a later IsDisplayOpeningEndcaps reads
  /// the new value from there.
  /// </summary>
  public void SetIsDisplayOpeningEndcaps(bool bDisplay) {
    CyneNix.AECDbDispPropsWallModel_SetIsDisplayOpeningEndcaps(swigCPtr, bDisplay);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer rather than an instance, so it can report the native class name before
  /// any wrapper exists for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECDbDispPropsWallModel_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;  }

  /// <summary>
  /// Exposes the inherited drawableType through a virtual method that derived classes can override.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
