/*
 * Wraps a native 2D section style record so managed code can create, cast, query and serialize it,
 * and can read its component and design-rule collections and two flags. Each instance holds the
 * native pointer in swigCPtr, and Dispose releases it only when the instance owns it.
 * Factory-style methods share one pattern: when a MemoryTransaction is current, one wrapper built
 * with the flag true goes to the transaction and the caller gets a second wrapper over the same
 * pointer built with the flag false. Every native call is followed by a check of the
 * pending-exception slot, which rethrows any native error as a managed exception.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sits on AECDbDictRecord, so the base wrapper sees the upcast pointer while this class keeps
    /// the pointer in its own type for its own native calls.
    /// </summary>
    public class AECDb2dSectionStyle : Teigha.Arc.AECDbDictRecord {
        /// <summary>
        /// Native pointer for this wrapper. Dispose resets it to IntPtr.Zero, and that zero handle
        /// is how a second Dispose call knows there is nothing left to free.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDb2dSectionStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDb2dSectionStyle_SWIGUpcast(cPtr), cMemoryOwn) {
            // The base constructor receives the upcast pointer and the ownership flag, while this
            // field keeps the original cPtr, so the two layers may hold different addresses for
            // the same native object.
            swigCPtr = new HandleRef(this, cPtr);
        }
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDb2dSectionStyle obj) {
            // A null wrapper maps to a zero handle rather than throwing, so callers can pass null
            // straight through to native entry points that take an optional object.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

    /// <summary>
    /// Runs under a lock on this instance, so two threads disposing the same wrapper cannot both
    /// reach the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object was already released or never bound, so only the base
        // cleanup runs.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            // The ownership flag is cleared before the native delete, so even if the delete fails
            // part way a later Dispose will not try to free the same pointer again.
            swigCMemOwn = false;
            // Native memory is freed only when this wrapper owns it. Non-owning wrappers, such as
            // the second copy handed out under a MemoryTransaction, just drop the pointer.
            CyneNix.delete_AECDb2dSectionStyle(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the memory, so any later call
          // through swigCPtr passes a null pointer to native code.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base dispose runs on every call, including repeat calls, and still inside the lock.
        base.Dispose(disposing);
      }
    }

  /// <summary>
  /// Provides conversion from OdRxObject to AECDb2dSectionStyle.
  /// If the OdRxObject cannot be converted then the result of IsNull for AECDb2dSectionStyle is true.
  /// </summary>
  new public static AECDb2dSectionStyle cast(Teigha.Core.OdRxObject pObj) {
    // The current transaction is read before the native cast, so the choice of which wrapper owns
    // the result follows the transaction active at call time.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj reaches native code as a zero pointer through OdRxObject.getCPtr.
    IntPtr ret = CyneNix.AECDb2dSectionStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDb2dSectionStyle obj = null;
    if (mt != null)
    {
      // With a transaction, two wrappers share the native pointer ret. The transaction keeps the
      // one built with true, and the caller receives the one built with false from the next line.
      mt.AddObject((AECDb2dSectionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSectionStyle), ret, true));
      obj = (AECDb2dSectionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSectionStyle), ret, false);
    }
    else 
    {
      // Without a transaction, the single wrapper returned to the caller is built with the flag
      // true.
      obj = (AECDb2dSectionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSectionStyle), ret, true);
    }
    // The wrappers are built before this check, so when native code signalled an error, a
    // transaction-held wrapper already exists when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Static counterpart of isA: it returns the class descriptor of the type itself rather than of
  /// an instance.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is built with the flag false and is not tied to any transaction.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDb2dSectionStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Uses this instance's swigCPtr, so it describes the runtime native class, which may differ
    // from what desc returns for a derived native object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDb2dSectionStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper picks the wrapper type from the returned pointer, and the flag false
    // leaves lifetime with native code.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDb2dSectionStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership pattern as cast, but the pointer comes from a new native object instead of a
  /// conversion.
  /// </summary>
  public static AECDb2dSectionStyle createObject() {
    // If a transaction is active here, the returned wrapper does not own the new object, so the
    // transaction's copy decides when it is freed.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDb2dSectionStyle_createObject();
    AECDb2dSectionStyle obj = null;
    if (mt != null)
    {
      mt.AddObject((AECDb2dSectionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSectionStyle), ret, true));
      obj = (AECDb2dSectionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSectionStyle), ret, false);
    }
    else 
    {
      obj = (AECDb2dSectionStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDb2dSectionStyle), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  ///  Returns the data type of this object.
  /// </summary>
  public override ushort GetAECType() {
    // The value comes straight from native code with no managed-side mapping.
    ushort ret = CyneNix.AECDb2dSectionStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>
  ///  Load AEC module to allow interaction with AEC doc.
  /// </para>
  /// </summary>
  public void referenceModule() {
    // Takes no arguments beyond this instance, and its only managed effect is the
    // pending-exception check.
    CyneNix.AECDb2dSectionStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>
  /// Insert/extract values to/from a DXF stream.
  /// </para>
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native OdResult value is cast to the managed enum unchanged, so failure is reported
    // through the return value unless native code also sets a pending exception.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDb2dSectionStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>
  /// Insert/extract values to/from a DXF stream.
  /// </para>
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer pointer is passed through getCPtr, so a null pFiler reaches native code as a zero
    // pointer.
    CyneNix.AECDb2dSectionStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// The new modifier hides the inherited static of the same signature, so calls made through
    /// this type reach the AECDb2dSectionStyle native entry point.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        // bCreateIfNotFound is forwarded unchanged, and whether a dictionary is created is decided
        // entirely by native code.
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
        Teigha.TD.OdDbObjectId obj = null;
        // Object ids follow the same two-wrapper pattern: the transaction holds one built with
        // true, and the caller gets one built with false.
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        // The id wrappers already exist when a pending native error is rethrown.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// This one-argument overload calls a separate native entry point and passes no create flag.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        // pDatabase is converted through OdDbDatabase.getCPtr, so a null database is passed on as
        // a zero pointer.
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// The Ext variants locate the dictionary from a database object instead of from a database,
    /// and otherwise follow the same ownership steps as GetAECDictionary.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        // bCreateIfNotFound is passed to native code as given.
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// Calls its own native entry point and passes no create flag.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// Takes only the database. The native call decides which record it returns, and the id is
    /// wrapped with the same transaction rules.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// strName is marshalled as a string to the native lookup, and the result is returned as an
    /// object id wrapper.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// The overload without a name calls a different native entry point instead of passing an empty
    /// name.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// Looks up by name starting from a database object rather than a database.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// Creation goes through native code with the given name, and only the resulting id comes back
    /// to managed code.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// Creation without a name uses a separate native entry point.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// Creates from a database object context with a name, following the same id-wrapping steps.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

    /// <summary>
    /// Unnamed creation from a database object, with its own native entry point.
    /// </summary>
    new public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr ret = CyneNix.AECDb2dSectionStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
        Teigha.TD.OdDbObjectId obj = null;
        if (mt != null)
        {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
        }
        else 
        {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
        }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return obj;
  }

  /// <summary>
  /// <para>
  /// Get the number of components
  /// </para>
  /// </summary>
  public uint GetComponentCount() {
    // Plain value read, with no wrapper and no transaction involvement.
    uint ret = CyneNix.AECDb2dSectionStyle_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>
  /// Get the component by index
  /// </para>
  /// </summary>
  public AECLineWorkComponent GetComponentByIndex(uint iIndex) {
    // The transaction is read first, so ownership of the returned component wrapper depends on
    // whether a transaction is active.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // No range check happens on the managed side, and iIndex goes straight to the native call.
    IntPtr ret = CyneNix.AECDb2dSectionStyle_GetComponentByIndex(swigCPtr, iIndex);
    AECLineWorkComponent obj = null;
    // With a transaction, the component is wrapped twice over the same pointer: the transaction
    // keeps the owning copy and the caller receives the non-owning one.
    if (mt != null)
    {
      mt.AddObject((AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECLineWorkComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // The check runs after wrapping, so an error raised for a bad index surfaces only after the
    // wrappers are built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>
  /// Get the array of component
  /// </para>
  /// </summary>
  public AECImpArray GetComponents() {
    // Returns the whole component collection as one AECImpArray wrapper, with ownership following
    // the same transaction rule.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDb2dSectionStyle_GetComponents(swigCPtr);
    AECImpArray obj = null;
    if (mt != null)
    {
      mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>
  /// Get the number of design rules
  /// </para>
  /// </summary>
  public uint GetDesignRuleCount() {
    // Plain count read from native code.
    uint ret = CyneNix.AECDb2dSectionStyle_GetDesignRuleCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>
  /// Get the design rule by index
  /// </para>
  /// </summary>
  public AECLineWorkRule GetDesignRuleByIndex(uint iIndex) {
    // Same flow as GetComponentByIndex but yields an AECLineWorkRule, and the index again goes
    // unchecked to native code.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDb2dSectionStyle_GetDesignRuleByIndex(swigCPtr, iIndex);
    AECLineWorkRule obj = null;
    if (mt != null)
    {
      mt.AddObject((AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECLineWorkRule)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>
  /// Get the array of design rules
  /// </para>
  /// </summary>
  public AECImpArray GetDesignRules() {
    // Returns the design rules as one AECImpArray wrapper, with the same two-wrapper ownership
    // when a transaction is active.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDb2dSectionStyle_GetDesignRules(swigCPtr);
    AECImpArray obj = null;
    if (mt != null)
    {
      mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else 
    {
      obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>
  /// Get whether to keep all hidden line work
  /// </para>
  /// </summary>
  public bool IsKeepAllHiddenLinework() {
    // Reads the native flag directly, and no value is cached on the managed side.
    bool ret = CyneNix.AECDb2dSectionStyle_IsKeepAllHiddenLinework(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>
  /// Set whether to keep all hidden line work
  /// </para>
  /// </summary>
  public void SetIsKeepAllHiddenLinework(bool bKeep) {
    // Writes straight to native code, so IsKeepAllHiddenLinework shows the new value on its next
    // call.
    CyneNix.AECDb2dSectionStyle_SetIsKeepAllHiddenLinework(swigCPtr, bKeep);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>
  /// Get whether to maintain traits from display set
  /// </para>
  /// </summary>
  public bool IsMaintainTraitsFromDisplaySet() {
    // Reads the native flag on each call.
    bool ret = CyneNix.AECDb2dSectionStyle_IsMaintainTraitsFromDisplaySet(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>
  /// Set whether to maintain traits from display set
  /// </para>
  /// </summary>
  public void SetIsMaintainTraitsFromDisplaySet(bool bMaintain) {
    // Writes the flag through to native code, and nothing is stored in the wrapper.
    CyneNix.AECDb2dSectionStyle_SetIsMaintainTraitsFromDisplaySet(swigCPtr, bMaintain);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Works on a raw pointer with no wrapper instance, so derived wrappers can ask native code for
    /// the class name behind any pointer.
    /// </summary>
    protected static string getRealClassName(System.IntPtr ptr)
    {
      string ret = CyneNix.AECDb2dSectionStyle_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// Virtual pass-through to the inherited drawableType, giving derived wrappers one overridable
  /// entry point for the drawable kind.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
  
}
}
