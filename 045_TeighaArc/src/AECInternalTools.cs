/*
 * Exposes a set of static helpers that pass AEC and database objects to native functions on
 * CyneNix and wrap the pointers or values those functions return. Each helper turns its managed
 * arguments into native handles with getCPtr, makes one native call, and then checks
 * CyneNix.SWIGPendingException so that a native error comes back to the caller as a thrown
 * exception. Helpers that return a native object read the memory manager's current transaction
 * before the call. If a transaction exists, the object is registered with it; if not, the caller
 * owns it. An instance of the class only holds and frees its own native handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// An instance owns nothing but its native handle, because every helper below is static and none of
/// them reads swigCPtr.
/// </summary>
public class AECInternalTools : IDisposable {
  /// <summary>
  /// Native pointer for this instance. Dispose resets it to IntPtr.Zero, and that zero value is
  /// what makes a later Dispose do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper must delete the native object on Dispose. It is cleared before the
  /// delete call so the delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock that serialises the ownership check and the native delete in Dispose, since
  /// the finalizer and an explicit Dispose can run on different threads.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose will delete it, so pass
  /// true only when this wrapper is the sole owner.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECInternalTools(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle rather than throwing, so null arguments reach the native
  /// side as null pointers.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECInternalTools obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path, so an undisposed owning instance still frees its
  /// native object during garbage collection.
  /// </summary>
  ~AECInternalTools() {
    Dispose();
  }

  /// <summary>
  /// Disposal is idempotent. The first call deletes the native object if owned and zeroes the
  /// handle, and later calls find IntPtr.Zero and skip straight to SuppressFinalize.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock, because another thread may have deleted the object and
          // cleared ownership between the outer checks and taking the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        CyneNix.delete_AECInternalTools(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the object, so a non-owning wrapper
      // also stops referring to it.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The three overloads take a database, an object, or an object plus a dictionary name, and each
  /// forwards to its own native entry point. The string comes straight from the native call.
  /// </summary>
  public static string GetNextDPName(Teigha.TD.OdDbDatabase pDatabase) {
    string ret = CyneNix.AECInternalTools_GetNextDPName__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    // Native errors are not thrown across the boundary; they are recorded as pending and rethrown
    // here after the call returns.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetNextDPName(Teigha.TD.OdDbObject pObject) {
    string ret = CyneNix.AECInternalTools_GetNextDPName__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetNextDPName(Teigha.TD.OdDbObject pObject, string strDictionaryName) {
    string ret = CyneNix.AECInternalTools_GetNextDPName__SWIG_2(Teigha.TD.OdDbObject.getCPtr(pObject), strDictionaryName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetObjectTypeName(Teigha.Core.OdRxClass pClass) {
    string ret = CyneNix.AECInternalTools_GetObjectTypeName(Teigha.Core.OdRxClass.getCPtr(pClass));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string GetDictRecordName(Teigha.TD.OdDbObjectId idDictRecord) {
    string ret = CyneNix.AECInternalTools_GetDictRecordName(Teigha.TD.OdDbObjectId.getCPtr(idDictRecord));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three GetImpl overloads differ only in the argument type and the native entry point. With
  /// a transaction open, two wrappers are made for one pointer: an owning one handed to the
  /// transaction and a non-owning one returned to the caller.
  /// </summary>
  public static AECImpObj GetImpl(AECDbObject pAECObj) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECInternalTools_GetImpl__SWIG_0(AECDbObject.getCPtr(pAECObj));
    AECImpObj ret = null;
    if (__mgdTr != null)
    { 
    // The transaction keeps the owning wrapper, so the native object is released with the
    // transaction. Disposing the returned wrapper does not delete it.
    __mgdTr.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    // Without a transaction the caller receives the only wrapper and it owns the pointer, so the
    // caller is responsible for disposing it.
    ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // This check runs after the wrapping above, so when a native error is pending, the wrappers
    // are already created before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpObj GetImpl(AECDbEntity pAECEnt) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECInternalTools_GetImpl__SWIG_1(AECDbEntity.getCPtr(pAECEnt));
    AECImpObj ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpObj GetImpl(Teigha.TD.OdDbObject pDbObj) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECInternalTools_GetImpl__SWIG_2(Teigha.TD.OdDbObject.getCPtr(pDbObj));
    AECImpObj ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction-or-caller ownership rule as GetImpl, but maps an AECImpObj back
  /// to a database object.
  /// </summary>
  public static Teigha.TD.OdDbObject GetDbOwner(AECImpObj pSubobject) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECInternalTools_GetDbOwner(AECImpObj.getCPtr(pSubobject));
    Teigha.TD.OdDbObject ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetDrawCache, GetGripManager and NewGripManager each make one native call for the entity and
  /// wrap the result under the same ownership rule.
  /// </summary>
  public static AECDrawCache GetDrawCache(AECDbEntity pAECEnt) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECInternalTools_GetDrawCache(AECDbEntity.getCPtr(pAECEnt));
    AECDrawCache ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECDrawCache)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECDrawCache)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECDrawCache)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripManager GetGripManager(AECDbEntity pAECEnt) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECInternalTools_GetGripManager(AECDbEntity.getCPtr(pAECEnt));
    AECGripManager ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECGripManager)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECGripManager)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECGripManager)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripManager NewGripManager(AECDbEntity pAECEnt) {
    var __mgdTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECInternalTools_NewGripManager(AECDbEntity.getCPtr(pAECEnt));
    AECGripManager ret = null;
    if (__mgdTr != null)
    { 
    __mgdTr.AddObject((AECGripManager)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)); 
    ret = (AECGripManager)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else
    {
    ret = (AECGripManager)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the only feedback from the native call is a pending exception.
  /// </summary>
  public static void DropGripManager(AECDbEntity pAECEnt) {
    CyneNix.AECInternalTools_DropGripManager(AECDbEntity.getCPtr(pAECEnt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The grip state is a single byte passed through unchanged. SetGripState writes the value that
  /// this method reads.
  /// </summary>
  public static byte GetGripState(AECDbEntity pAECEnt) {
    byte ret = CyneNix.AECInternalTools_GetGripState(AECDbEntity.getCPtr(pAECEnt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void SetGripState(AECDbEntity pAECEnt, byte iState) {
    CyneNix.AECInternalTools_SetGripState(AECDbEntity.getCPtr(pAECEnt), iState);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The destination comes first and the source second in all three copy helpers, and both are
  /// passed through as native handles.
  /// </summary>
  public static void CopyDispCompEnt(AECDispCompEnt pTo, AECDispCompEnt pFrom) {
    CyneNix.AECInternalTools_CopyDispCompEnt(AECDispCompEnt.getCPtr(pTo), AECDispCompEnt.getCPtr(pFrom));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void CopyDispCompHatch(AECDispCompHatch pTo, AECDispCompHatch pFrom) {
    CyneNix.AECInternalTools_CopyDispCompHatch(AECDispCompHatch.getCPtr(pTo), AECDispCompHatch.getCPtr(pFrom));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void CopyDispCompArray(AECImpArray pTo, AECImpArray pFrom) {
    CyneNix.AECInternalTools_CopyDispCompArray(AECImpArray.getCPtr(pTo), AECImpArray.getCPtr(pFrom));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native instance and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public AECInternalTools() : this(CyneNix.new_AECInternalTools(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
