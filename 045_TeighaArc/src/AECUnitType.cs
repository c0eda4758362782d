/*
 * Wraps a native unit-type object for managed callers: most methods pass this wrapper's handle to
 * a CyneNix function and then rethrow any exception the native side left pending, so native errors
 * surface right after each call. New wrappers come from createObject or cast, which choose who
 * owns the native object by checking for a current memory transaction. Wrappers returned by desc,
 * isA and queryX never take ownership. Set stores a built-in unit, with or without an exponent,
 * while GetFirstUnitType, GetFirstUnitScale and GetStatus read state back from the same native
 * object. Dispose deletes the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  /**
   * <group AEC_Module>
   */
  public class AECUnitType : AECImpObj {
    /// <summary>
    /// Raw pointer as seen through this derived type; the base class is built from the upcast
    /// pointer, so the two handles need not be equal.
    /// </summary>
    private HandleRef swigCPtr;
    private Object locker = new Object();

    /// <summary>
    /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it. The base
    /// receives the upcast pointer, while this class keeps the raw one for its own native calls.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECUnitType(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECUnitType_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, so native calls receive a null pointer instead of a managed
    /// NullReferenceException.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECUnitType obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The owner flag is cleared before the delete and the handle zeroed after it, so a second
    /// Dispose skips this level. base.Dispose still runs on every call so the base wrapper can
    /// release its own handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECUnitType(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /**
      <name>odrxCast</name>
    */
    /**
      <name>operator(T* value)</name>
    */
    public static AECUnitType cast(Teigha.Core.OdRxObject pObj) {
      // With an active transaction, an owning wrapper goes to the transaction and a second,
      // non-owning wrapper over the same pointer is returned, so ownership stays with the
      // transaction's copy. With no transaction, the caller gets the owning wrapper.
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retptr = CyneNix.AECUnitType_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECUnitType ret = null;
      if(tr != null) {
        tr.AddObject((AECUnitType)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECUnitType), retptr, true));
        ret = (AECUnitType)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECUnitType), retptr, false);
      }
      else
        ret = (AECUnitType)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECUnitType), retptr, true);
      // Native failures are recorded rather than thrown across the boundary; this rethrows them as
      // managed exceptions before the result reaches the caller.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>desc</name>
      <declaration>static OdRxClassPtr desc()</declaration>
    */
    public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped without ownership, so disposing the result never deletes
      // the native descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECUnitType_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>isA</name>
      <declaration>virtual OdRxClass* isA() const</declaration>
    */
    public virtual Teigha.Core.OdRxClass isA() {
      // Runtime class of this native object, wrapped non-owning like desc.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECUnitType_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>queryX</name>
      <declaration>virtual OdRxObjectPtr queryX(const OdString &protocolClass) const</declaration>
      <attributes>template <typename T> __forceinline SmartPtr< T> queryX() const</attributes>
    */
    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Unlike cast, the result is built without a requested managed type and without ownership.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECUnitType_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>createObject</name>
      <declaration>static AECUnitTypePtr createObject()</declaration>
    */
    public static AECUnitType createObject() {
      // Same ownership split as cast: under a transaction, the transaction holds the owning
      // wrapper and the caller gets a non-owning view of the same new object.
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retptr = CyneNix.AECUnitType_createObject();
      AECUnitType ret = null;
      if(tr != null) {
        tr.AddObject((AECUnitType)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECUnitType), retptr, true));
        ret = (AECUnitType)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECUnitType), retptr, false);
      }
      else
        ret = (AECUnitType)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECUnitType), retptr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetAECType</name>
      <declaration>OdUInt16 GetAECType() const</declaration>
    */
    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECUnitType_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>referenceModule</name>
      <declaration>void referenceModule()</declaration>
    */
    public void referenceModule() {
      CyneNix.AECUnitType_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>dxfInFields</name>
      <declaration>virtual OdResult dxfInFields(OdDbDxfFiler *pFiler)</declaration>
    */
    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native result code arrives as an int and is cast to the managed enum; nothing here
      // checks it, so callers must inspect it themselves.
      int ret = CyneNix.AECUnitType_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /**
      <name>dxfOutFields</name>
      <declaration>virtual void dxfOutFields(OdDbDxfFiler *pFiler) const</declaration>
    */
    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECUnitType_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>GetStatus</name>
      <declaration>UnitTypeAssignResult::Status GetStatus() const</declaration>
    */
    public Status GetStatus() {
      // The raw integer is cast straight to Status; a code outside 0–5 yields an unnamed enum
      // value rather than an exception.
      Status ret = (Status)CyneNix.AECUnitType_GetStatus(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>Set</name>
      <declaration>void Set(AECUnit::BuiltinUnits type, int exponent)</declaration>
      <attributes>{exponent=1}</attributes>
    */
    public void Set(AECUnit.BuiltinUnits type, int exponent) {
      // The native declaration gives exponent a default of 1; the one-argument Set below calls a
      // separate native overload for that case.
      CyneNix.AECUnitType_Set__SWIG_0(swigCPtr, (int)type, exponent);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>Set</name>
      <declaration>void Set(AECUnit::BuiltinUnits type)</declaration>
    */
    public void Set(AECUnit.BuiltinUnits type) {
      CyneNix.AECUnitType_Set__SWIG_1(swigCPtr, (int)type);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /**
      <name>GetFirstUnitType</name>
      <declaration>AECUnit::BuiltinUnits GetFirstUnitType() const</declaration>
    */
    public AECUnit.BuiltinUnits GetFirstUnitType() {
      // Both getters read back state stored by Set on the same native object.
      AECUnit.BuiltinUnits ret = (AECUnit.BuiltinUnits)CyneNix.AECUnitType_GetFirstUnitType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <name>GetFirstUnitScale</name>
      <declaration>int GetFirstUnitScale() const</declaration>
    */
    public int GetFirstUnitScale() {
      int ret = CyneNix.AECUnitType_GetFirstUnitScale(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// GetStatus casts native integers to this enum, so these numbers must stay in step with the
    /// native status codes.
    /// </summary>
    public enum Status {
      kOk = 0,
      kTypesNotCompatible = 1,
      kInvalidUnit = 2,
      kOverflow = 3,
      kUnderflow = 4,
      kCustomConversion = 5
    }

    /// <summary>
    /// Static and hiding the base version, it asks the native side for the class name behind a raw
    /// pointer, without needing a wrapper instance.
    /// </summary>
    protected static new string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECUnitType_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
