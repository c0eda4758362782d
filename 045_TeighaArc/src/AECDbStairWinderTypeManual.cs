/*
 * Exposes a native stair winder object of the "manual" kind to .NET code, and every member
 * forwards to a matching CyneNix entry point. Each call passes swigCPtr or a raw pointer, then
 * checks CyneNix.SWIGPendingException and rethrows any error the native side recorded, so failures
 * show up as managed exceptions after the call returns. Factory-style members (cast, createObject
 * and the static lookups that return OdDbObjectId) share one ownership rule. When a
 * MemoryTransaction is current, the transaction gets the owning wrapper and the caller gets a
 * non-owning one; otherwise the caller owns the result. Dispose releases the native object only if
 * this wrapper owns it.
 */
using global::System;
using global::System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {
  /// <summary>
  /// Holds its own handle typed for this class, while the base class holds the pointer after it has
  /// been upcast by the native side.
  /// </summary>
  public class AECDbStairWinderTypeManual : AECDbStairWinderType {
    /// <summary>
    /// Raw pointer to the native object as this exact type, used for every instance call; HandleRef
    /// keeps this wrapper reachable until each native call returns. Dispose resets it to
    /// IntPtr.Zero.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// The base constructor receives the upcast pointer and this class keeps the original;
    /// cMemoryOwn decides whether Dispose will delete the native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbStairWinderTypeManual(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStairWinderTypeManual_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper yields a HandleRef with IntPtr.Zero, so native calls receive a null pointer
    /// instead of the code throwing a NullReferenceException.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbStairWinderTypeManual obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on this instance so that two concurrent disposals cannot both delete the
    /// native object.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          // The ownership flag is cleared before the delete call, so a repeated Dispose finds it
          // false and skips the delete even if the handle were still set.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbStairWinderTypeManual(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so a non-owning
          // wrapper also stops pointing at memory it does not control.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // Base cleanup runs on every call, inside the lock, even when the handle was already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Asks the native side to cast pObj to this type and wraps whatever pointer comes back.
    /// </summary>
    public static new AECDbStairWinderTypeManual cast(OdRxObject pObj) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_cast(OdRxObject.getCPtr(pObj));
      AECDbStairWinderTypeManual ret = null;
      // With a transaction, two wrappers share the same pointer: the owning one goes to the
      // transaction, which frees the object when it ends, and the caller's non-owning copy never
      // deletes it. Disposing the returned object early therefore does not free the native memory.
      if(t != null) {
        t.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeManual), ptr, true));
        ret = (AECDbStairWinderTypeManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeManual), ptr, false);
      }
      else {
        // Without a transaction the caller's wrapper owns the object, and its Dispose deletes it.
        ret = (AECDbStairWinderTypeManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeManual), ptr, true);
      }
      // The pending-exception check comes after the wrapper is built, so a native failure still
      // throws here and the wrapper is simply dropped.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the class descriptor as a non-owning wrapper; it is not registered with any
    /// transaction, since nothing here frees it.
    /// </summary>
    public static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbStairWinderTypeManual_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as desc but resolved through this instance's pointer, so it reports the runtime class
    /// of the native object.
    /// </summary>
    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbStairWinderTypeManual_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the untyped odrxCreateObjectInternal, so the returned wrapper's managed type is decided
    /// from the native object, not fixed to a class here; it does not own the object.
    /// </summary>
    public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbStairWinderTypeManual_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native instance and applies the same transaction ownership split as cast.
    /// </summary>
    public static AECDbStairWinderTypeManual createObject() {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_createObject();
      AECDbStairWinderTypeManual ret = null;
      if(t != null) {
        t.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeManual), ptr, true));
        ret = (AECDbStairWinderTypeManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeManual), ptr, false);
      }
      else {
        ret = (AECDbStairWinderTypeManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeManual), ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native ushort unchanged.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbStairWinderTypeManual_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbStairWinderTypeManual_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status arrives as an int and is cast straight to OdResult without any range
    /// check.
    /// </summary>
    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbStairWinderTypeManual_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }

    /// <summary>
    /// Writes this object's fields to pFiler; no status is returned, so errors surface only through
    /// the pending-exception check.
    /// </summary>
    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbStairWinderTypeManual_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Finds the database-level dictionary and, depending on bCreateIfNotFound, may let the native
    /// side create it. The resulting OdDbObjectId follows the same ownership split, with the
    /// transaction holding the owning copy.
    /// </summary>
    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Calls a separate native overload rather than passing a default flag, so the behaviour when
    /// the dictionary is missing is set on the native side.
    /// </summary>
    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes an object instead of a database and looks up the dictionary through that object.
    /// </summary>
    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The flagless form of the object-based lookup, with the same ownership handling.
    /// </summary>
    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the id of the database's standard object of this kind, wrapped with the usual
    /// transaction split.
    /// </summary>
    public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Looks up an object by strName in pDatabase; the string is passed through to the native call
    /// unchanged.
    /// </summary>
    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The unnamed overload uses its own native entry point, so the choice of object is made there.
    /// </summary>
    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Looks up an object by name, starting from pObject rather than a database.
    /// </summary>
    public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates an object named strName in pDatabase and returns its id under the same ownership
    /// rule as the lookups.
    /// </summary>
    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates an object without a name, through a separate native overload.
    /// </summary>
    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a named object starting from pObject.
    /// </summary>
    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates an object starting from pObject, without a name.
    /// </summary>
    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
      Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ptr = CyneNix.AECDbStairWinderTypeManual_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId ret = null;
      if(t != null) {
        t.AddObject(new OdDbObjectId(ptr, true));
        ret = new OdDbObjectId(ptr, false);
      }
      else {
        ret = new OdDbObjectId(ptr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Works on a raw pointer instead of an instance, so the native class name can be read before
    /// any wrapper exists.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECDbStairWinderTypeManual_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides the inherited member with new and stays virtual, so subclasses can override it; it
    /// simply returns drawableType().
    /// </summary>
    public virtual new OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }
  }
}
