/*
 * Wraps a native mask block definition so managed code can use it. Each method passes the stored
 * handle to a CyneNix entry point, then checks CyneNix.SWIGPendingException and rethrows any error
 * the native side recorded. Methods that return new native objects or object ids follow one
 * ownership rule. When a memory transaction is active, the transaction gets an owning wrapper and
 * the caller gets a non-owning one; otherwise the caller's wrapper owns the native object. Class
 * descriptors and queryX results are wrapped without ownership, and Dispose deletes the native
 * object at most once and only if this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbMaskBlockDef : AECDbDictRecord {
  /// <summary>
  /// Handle to this type's own native pointer, kept apart from the upcast pointer handed to the
  /// base class; Dispose sets it to zero, which is what stops a second delete.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbMaskBlockDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMaskBlockDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMaskBlockDef obj) {
    // A null wrapper maps to a zero handle, so a null argument reaches native code as a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
        lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so a repeated Dispose cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbMaskBlockDef(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so any later call through this
        // wrapper passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class then releases its own handle; this runs whether or not anything was deleted
      // above.
      base.Dispose(disposing);
    }
    

  }

  /// <summary>
  /// Returns the native object viewed as this class; a null pObj is sent as a zero handle by
  /// getCPtr, and whatever pointer comes back is wrapped by the rules below.
  /// </summary>
  public new static AECDbMaskBlockDef cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbMaskBlockDef ret = null;
      // Two wrappers are made over the same pointer: the owning one goes to the transaction, which
      // then controls the native lifetime, and the non-owning one is returned, so disposing the
      // returned wrapper deletes nothing.
      if (curTrans != null) {
          curTrans.AddObject((AECDbMaskBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockDef), ptr, true));
          ret = (AECDbMaskBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockDef), ptr, false);
      }
      else {
          // With no transaction, the returned wrapper owns the native object and deletes it on
          // Dispose.
          ret = (AECDbMaskBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockDef), ptr, true);
      }
      // The pending native error is checked only after wrapping, so on failure the transaction may
      // already hold an owning wrapper for the returned pointer.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so disposing the returned class descriptor never deletes it
    // natively; isA below does the same.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMaskBlockDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMaskBlockDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No target type is passed to the helper, so the managed type of the result is left to it;
    // ownership is false, so the caller does not release the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMaskBlockDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance under the same transaction rule as cast, so inside a transaction
  /// the object lives until the transaction releases it.
  /// </summary>
  public static AECDbMaskBlockDef createObject() {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_createObject();
      AECDbMaskBlockDef ret = null;
      if (curTrans != null) {
          curTrans.AddObject((AECDbMaskBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockDef), ptr, true));
          ret = (AECDbMaskBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockDef), ptr, false);
      }
      else {
          ret = (AECDbMaskBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMaskBlockDef), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbMaskBlockDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbMaskBlockDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native call returns a plain int that is converted to OdResult; values without a named
    // enum member still convert without error.
    int ret = CyneNix.AECDbMaskBlockDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the given filer; nothing is returned, so failures surface
  /// only through the pending-exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbMaskBlockDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetAECDictionary, GetAECDictionaryExt, GetAECObject and CreateAECObject all return object ids
  /// under the same rule. An owning id goes to the active transaction and a non-owning id is
  /// returned; with no transaction, the returned id owns itself.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // bCreateIfNotFound is passed straight through; the overload without it calls a separate
      // native entry point, so its behaviour is decided there.
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The Ext variants start from a database object rather than a database, passing that object's
  /// native handle.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Same transaction-based wrapping as the dictionary lookups; only the native entry point
      // differs.
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // strName is marshalled with the default string marshalling; the one-argument overload below
      // calls another native entry point that takes no name.
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Returns the id of the created object, not a wrapper of it; the id wrapper follows the
      // transaction rule.
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public AECGeProfile GetProfile() {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // GetProfile passes this object's handle, unlike the static lookups above, which take a
      // database or object.
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetProfile(swigCPtr);
      AECGeProfile ret = null;
      if (curTrans != null) {
          // The explicit cast throws InvalidCastException if the helper returns a wrapper of
          // another type; a null result passes through the cast.
          curTrans.AddObject((AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
          ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
      }
      else {
          ret = (AECGeProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public Teigha.TD.OdDbObjectId GetAdditionalGraphics() {
      Teigha.Core.MemoryTransaction curTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Returns an id rather than an object; pair with SetAdditionalGraphics to change it.
      System.IntPtr ptr = CyneNix.AECDbMaskBlockDef_GetAdditionalGraphics(swigCPtr);
      Teigha.TD.OdDbObjectId ret = null;
      if (curTrans != null) {
          curTrans.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
          ret = new Teigha.TD.OdDbObjectId(ptr, false);
      }
      else {
          ret = new Teigha.TD.OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public void SetAdditionalGraphics(Teigha.TD.OdDbObjectId idBlock) {
    // Only the id's native handle is passed, and this wrapper keeps no managed reference to
    // idBlock.
    CyneNix.AECDbMaskBlockDef_SetAdditionalGraphics(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared new, so it hides the base method rather than overriding it, and the version that runs
  /// depends on the class named in the call; ptr goes to native code as given.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbMaskBlockDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls drawableType through the OdGiDrawable type; being virtual, this method can be overridden
  /// by derived wrappers.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
