/*
 * Wraps a native AEC display-properties member object for managed code. Each instance holds a
 * native pointer and passes its calls to CyneNix entry points, then rethrows any exception the
 * native side left pending. Methods that return objects or object ids check the current
 * MemoryTransaction. When a transaction is active, an owning wrapper is handed to it and the
 * caller gets a non-owning one; otherwise the caller's wrapper owns the native memory. Static
 * helpers look up or create AEC dictionaries and objects for a database or an object, and instance
 * methods read display components and custom blocks.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance pairs one managed wrapper with one native object. Whether disposing it deletes
/// that object depends on the ownership flag given at construction, which Dispose reads through the
/// inherited swigCMemOwn.
/// </summary>
public class AECSDbDispPropsMember : AECDbDispProps {
  /// <summary>
  /// Pointer to the native object for this derived type. Dispose resets it to a zero handle, and
  /// that zero is how a later Dispose sees the wrapper was already released. HandleRef keeps this
  /// wrapper reachable while an interop call using it is in progress.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Hidden from IntelliSense because it takes a raw pointer. The base receives CyneNix's upcast of
  /// cPtr while swigCPtr keeps cPtr itself, so both layers refer to the same native object through
  /// their own handles. cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSDbDispPropsMember(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispPropsMember_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass into CyneNix calls. A null wrapper maps to a zero handle instead of
  /// throwing a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispPropsMember obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this wrapper, so two threads disposing the same instance cannot both
  /// reach the delete call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
        // A zero handle means this wrapper was already disposed, so a repeated call skips straight
        // to the base Dispose.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
          // Ownership is cleared before the delete, so this branch can delete a given native
          // object at most once, even if Dispose is entered again.
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispPropsMember(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so non-owning
        // wrappers also stop pointing at it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs inside the same lock on every call, including repeated ones, after
      // this class has released its own handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to convert pObj to this type. odrxCreateObjectInternalUniversal then builds a
  /// wrapper of exactly this class around the returned pointer.
  /// </summary>
  public static AECSDbDispPropsMember cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispPropsMember ret = null;
    // With an active transaction, two wrappers share cPtr. The owning one is registered with the
    // transaction and the caller gets a non-owning one. For example, disposing the returned object
    // inside a transaction leaves the native object alive, because its swigCMemOwn is false; only
    // the transaction's copy can delete it.
    if (mTrans != null) {
      mTrans.AddObject((AECSDbDispPropsMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMember), cPtr, true));
      ret = (AECSDbDispPropsMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMember), cPtr, false);
    } else {
      ret = (AECSDbDispPropsMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMember), cPtr, true);
    }
    // Any exception the native call recorded is rethrown here, after the wrappers were built. A
    // failing conversion therefore reaches the caller as a managed exception and not as a result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both desc and isA wrap the class descriptor with ownership false. Disposing the returned
  /// OdRxClass never deletes the native descriptor, and neither is registered with a transaction.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMember_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this asks this instance's native object for its class through swigCPtr, so an
  /// object of a derived native type reports that type.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispPropsMember_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result type is not fixed here, so odrxCreateObjectInternal picks the wrapper class. The
  /// wrapper is non-owning and is not added to any transaction.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispPropsMember_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast. Under a transaction, the new native object belongs to
  /// the wrapper registered there; otherwise it belongs to the returned wrapper.
  /// </summary>
  public static AECSDbDispPropsMember createObject() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_createObject();
    AECSDbDispPropsMember ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECSDbDispPropsMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMember), cPtr, true));
      ret = (AECSDbDispPropsMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMember), cPtr, false);
    } else {
      ret = (AECSDbDispPropsMember)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispPropsMember), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispPropsMember_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispPropsMember_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call reports its status as an int, which is cast to OdResult without any range
  /// check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispPropsMember_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispPropsMember_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the AEC dictionary of pDatabase, and bCreateIfNotFound is passed through to native
  /// code. The returned OdDbObjectId follows the same transaction ownership split as cast: an
  /// owning copy goes to the transaction, or else the caller owns it.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload without the flag, so the native side decides what happens
  /// when the dictionary is absent.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetAECDictionary, but the lookup starts from pObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless counterpart of the overload above, mapped to its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an object id under the same transaction ownership rules as the dictionary lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshalled to native code as given. The one-argument overload below calls a
  /// different native entry and takes no name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based form of GetAECObject. It has no nameless overload, so strName is always passed.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation counterpart of GetAECObject. The returned id follows the same transaction split, so
  /// under a transaction the caller's id does not own the native id object.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation. The nameless overload below maps to a separate native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mTrans != null) {
      mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The component wrapper goes through the transaction split like the other getters. The explicit
  /// cast throws InvalidCastException if the created wrapper is of an unrelated type.
  /// </summary>
  public AECDispCompEnt GetDefectWarningComp() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetDefectWarningComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is not range-checked in managed code, so any bounds handling happens on the native
  /// side. The returned wrapper follows the same ownership rules as GetDefectWarningComp.
  /// </summary>
  public AECDispCompEnt GetComponentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetComponentByIndex(swigCPtr, iIndex);
    AECDispCompEnt ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the component count from the native object on each call; nothing is cached in this
  /// wrapper.
  /// </summary>
  public uint GetComponentCount() {
    uint ret = CyneNix.AECSDbDispPropsMember_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetCustomBlockCount() {
    uint ret = CyneNix.AECSDbDispPropsMember_GetCustomBlockCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetComponentByIndex, iIndex goes to native code unchecked. GetCustomBlockCount is read
  /// separately, so the managed side does not pair the two.
  /// </summary>
  public AECCustomMemberBlock GetCustomBlockByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetCustomBlockByIndex(swigCPtr, iIndex);
    AECCustomMemberBlock ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECCustomMemberBlock)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECCustomMemberBlock)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECCustomMemberBlock)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all custom blocks as one AECImpArray. Under a transaction the array wrapper the caller
  /// gets does not own the native array.
  /// </summary>
  public AECImpArray GetCustomBlocks() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSDbDispPropsMember_GetCustomBlocks(swigCPtr);
    AECImpArray ret = null;
    if (mTrans != null) {
      mTrans.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the native flag that SetIsDisableCusomBlocks writes. Both members keep their spelling,
  /// so callers must use these exact names.
  /// </summary>
  public bool IsDisableCusomBlocks() {
    bool ret = CyneNix.AECSDbDispPropsMember_IsDisableCusomBlocks(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDisableCusomBlocks(bool bDisable) {
    CyneNix.AECSDbDispPropsMember_SetIsDisableCusomBlocks(swigCPtr, bDisable);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base to apply pDb's properties through this type's own native entry, with the
  /// usual pending-exception check afterwards.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECSDbDispPropsMember_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and based on a raw pointer, so it needs no wrapper instance for ptr to ask native code
  /// for the class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispPropsMember_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

    /// <summary>
    /// Forwards to the inherited drawableType(). Being virtual, it lets derived wrappers change
    /// what this entry reports.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

}

}
