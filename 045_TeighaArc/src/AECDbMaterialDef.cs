/*
 * Wraps a native AEC material definition object and exposes its functions to .NET through CyneNix
 * calls. Each method passes swigCPtr, or another wrapper's handle, to a native function. It then
 * checks CyneNix.SWIGPendingException and rethrows any exception recorded during that call.
 * Methods that produce new native objects or object ids consult the current MemoryTransaction.
 * With a transaction open, an owning wrapper goes to the transaction and a non-owning one is
 * returned; without one, the returned wrapper owns the native object. Dispose deletes the native
 * object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbMaterialDef : AECDbDictRecord {
  /// <summary>
  /// Keeps the pointer exactly as received, while the base class holds the upcast pointer. Calls
  /// specific to this type must use this field, not the base handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Takes a raw native pointer and an ownership flag. The base constructor gets the pointer
  /// converted by AECDbMaterialDef_SWIGUpcast, so base-class native calls see the base view of the
  /// same object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbMaterialDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMaterialDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMaterialDef obj) {
    // A null wrapper maps to a zero handle, so native calls taking this value receive a null
    // pointer instead of throwing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so two concurrent Dispose calls cannot both reach the delete for the
  /// same pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete. A later or re-entrant Dispose on this
          // wrapper therefore cannot delete the same object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbMaterialDef(swigCPtr);
        }
        // Zeroing the handle makes any further Dispose skip this whole block, whether or not this
        // wrapper owned the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including when the handle was already zero, so the base class always
      // gets its own cleanup pass.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject wrapper to this type through the native cast. Passing null sends a
  /// zero handle, because OdRxObject.getCPtr is used.
  /// </summary>
  static public new AECDbMaterialDef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMaterialDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbMaterialDef ret = null;
    
      // With a transaction open, two wrappers share one native pointer. The transaction's copy is
      // built with true, so it owns the object. The caller's copy is built with false, so
      // disposing it leaves the native object alive.
      if (mt != null)
      {
          mt.AddObject((AECDbMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaterialDef), cPtr, true));
          ret = (AECDbMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaterialDef), cPtr, false);
      }
      else
      {
          // Without a transaction, the caller's wrapper owns the native object, and disposing it
          // deletes the object.
          ret = (AECDbMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaterialDef), cPtr, true);
      }
      // The pending-exception check runs after the wrapper is built. When a transaction is open
      // and the native call failed, the object has already been added to the transaction before
      // the throw.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  static public new Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped with false, so disposing this OdRxClass never deletes the
      // native descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMaterialDef_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    
      return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
      // Same as desc(), but asks the native side for the runtime class of this instance through
      // swigCPtr.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMaterialDef_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    
      return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Uses the non-universal factory with ownership false. The returned protocol object is never
      // deleted by its wrapper.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMaterialDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    
      return ret;
  }

  /// <summary>
  /// Allocates a new native instance, then applies the same transaction split as cast(): an owning
  /// wrapper goes to an open transaction, and a non-owning one goes to the caller.
  /// </summary>
  static public AECDbMaterialDef createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_createObject();
      AECDbMaterialDef ret = null;
      
    
      if (mt != null)
      {
          mt.AddObject((AECDbMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaterialDef), cPtr, true));
          ret = (AECDbMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaterialDef), cPtr, false);
      }
      else
      {
          ret = (AECDbMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaterialDef), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  public override ushort GetAECType() {
      // Returns the native type code unchanged. Any pending native exception replaces the result.
      ushort ret = CyneNix.AECDbMaterialDef_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    
      return ret;
  }

  public void referenceModule() {
    // Has no return value, so failures surface only through the pending-exception check that
    // follows.
    CyneNix.AECDbMaterialDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native integer result is cast straight to OdResult. A non-success value is returned to
    // the caller, not thrown; only pending exceptions throw.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbMaterialDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer's native handle. A null filer is passed as a
    // zero handle.
    CyneNix.AECDbMaterialDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the dictionary id for the database, passing bCreateIfNotFound through unchanged. The
  /// id wrapper follows the transaction ownership split. With a transaction open, the returned id
  /// was built with false for ownership.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Calls a separate native overload that takes no creation flag, so its behaviour when the
  /// dictionary is absent is decided natively.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Like GetAECDictionary, but resolves through a database object instead of a database handle.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Flagless counterpart of the method above, using its own native overload.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Looks up the standard object for the database. The result id follows the same transaction
  /// ownership rule as every other id-returning method here.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Looks the object up by strName, which is marshalled as a string to the native call.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Overload without a name; it calls a distinct native entry point rather than passing a default
  /// name from managed code.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Name lookup starting from a database object instead of a database.
  /// </summary>
  static public Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Creates a named object in the database and returns its id, wrapped by the transaction
  /// ownership rule.
  /// </summary>
  static public Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Unnamed creation through a separate native overload.
  /// </summary>
  static public Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Creates the object starting from an existing database object and strName.
  /// </summary>
  static public Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Unnamed form of the method above.
  /// </summary>
  static public Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbMaterialDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      
      
      if (mt != null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

      return ret;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can be called on a pointer before any managed
  /// object has been built for it.
  /// </summary>
  static protected string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbMaterialDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A virtual, non-override method that simply forwards to drawableType(). Overriding this method
  /// does not change what drawableType() itself returns.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
