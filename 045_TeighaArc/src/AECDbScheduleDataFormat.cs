/*
 * Wraps a native schedule data format record so managed code can create it, cast to it, read and
 * write its settings, and format values with it. Every member forwards to a native entry point on
 * CyneNix, using the stored handle. It then checks CyneNix.SWIGPendingException and rethrows any
 * error the native call recorded. Factory and lookup methods share one ownership rule: with no
 * current transaction from MemoryManager, the returned wrapper owns the native object. Otherwise
 * an owning wrapper is registered with the transaction, and the caller gets a non-owning one over
 * the same pointer. Dispose releases the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECDbScheduleDataFormat : AECDbDictRecord {
    /// <summary>
    /// Handle to the native object as this type, unlike the upcast pointer handed to the base
    /// class. It becomes a zero handle after Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// cMemoryOwn decides whether this wrapper deletes the native object on Dispose. The base class
    /// receives the pointer converted by AECDbScheduleDataFormat_SWIGUpcast, while this class keeps
    /// the original cPtr. Calls made here and calls made in the base may therefore use different
    /// addresses for the same object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbScheduleDataFormat(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbScheduleDataFormat_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass this object into native calls. A null argument yields a zero handle
    /// rather than throwing, so the native side receives a null pointer.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbScheduleDataFormat obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance, so two threads cannot both pass the handle check and
    /// delete the same native object twice.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the native delete, so no later pass through
            // Dispose can reach the delete again for this wrapper.
            swigCMemOwn = false;
            CyneNix.delete_AECDbScheduleDataFormat(swigCPtr);
          }
          // Non-owning wrappers reach this reset too: they drop the pointer without deleting. A
          // second Dispose then skips straight to the base call.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base Dispose runs in every case and inside the same lock, so the base level can
        // release its own state even when this level had nothing to free.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Asks the native side to convert pObj to this type. The returned pointer is wrapped under the
    /// transaction rule whatever its value, and any recorded native error is raised only after
    /// wrapping.
    /// </summary>
    public static AECDbScheduleDataFormat cast(Teigha.Core.OdRxObject pObj) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      AECDbScheduleDataFormat ret = null;
      // No transaction is current, so the single wrapper is created owning (true), and its Dispose
      // deletes the native object.
      if (rxTransaction == null) {
        ret = (AECDbScheduleDataFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleDataFormat), cPtr, true);
      } else {
        // A transaction is open, so an owning wrapper goes to the transaction and the caller
        // receives a second wrapper over the same cPtr with ownership false. For example, if the
        // caller disposes ret, Dispose sees swigCMemOwn false and skips
        // delete_AECDbScheduleDataFormat. The native object is left to the wrapper the transaction
        // holds.
        rxTransaction.AddObject((AECDbScheduleDataFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleDataFormat), cPtr, true));
        ret = (AECDbScheduleDataFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleDataFormat), cPtr, false);
      }
      // The pending check runs after the wrappers are built. When a native error was recorded, the
      // exception is thrown from here, and in the transaction case the owning wrapper has already
      // been added by then.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Static class descriptor for this type. It is wrapped with ownership false and without the
    /// transaction rule the factory methods use.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbScheduleDataFormat_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike desc, this queries the native instance through swigCPtr rather than the type. Like
    /// desc, the result is wrapped non-owning.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbScheduleDataFormat_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses odrxCreateObjectInternal with no target wrapper type, unlike the Universal helper used
    /// elsewhere. The returned object is non-owning.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbScheduleDataFormat_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a fresh native instance and applies the same wrapping rule as cast. The wrapper owns
    /// the object outside a transaction. Inside one, the caller gets a non-owning wrapper and the
    /// transaction holds an owning copy.
    /// </summary>
    public static AECDbScheduleDataFormat createObject() {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_createObject();
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      AECDbScheduleDataFormat ret = null;
      if (rxTransaction == null) {
        ret = (AECDbScheduleDataFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleDataFormat), cPtr, true);
      } else {
        rxTransaction.AddObject((AECDbScheduleDataFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleDataFormat), cPtr, true));
        ret = (AECDbScheduleDataFormat)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleDataFormat), cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Type code read from the native instance as an unsigned 16-bit value and returned unchanged.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbScheduleDataFormat_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Native call with no result; a failure shows up only through the pending exception check.
    /// </summary>
    public void referenceModule() {
      CyneNix.AECDbScheduleDataFormat_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status arrives as an int and is cast to OdResult without a range check. An
    /// unknown code comes back as an unnamed enum value rather than being rejected.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbScheduleDataFormat_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// Writes through the filer's native pointer and returns nothing. Errors are visible only as a
    /// thrown pending exception.
    /// </summary>
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbScheduleDataFormat_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The paired GetAECDictionary overloads map to separate native entry points: __SWIG_0 takes
    /// bCreateIfNotFound and __SWIG_1 does not. The other paired overloads below follow the same
    /// pattern. Each builds its OdDbObjectId wrapper under the transaction rule, owning only when
    /// no transaction is current.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        // Two OdDbObjectId wrappers share cPtr here: the transaction gets the owning one, and the
        // caller gets the non-owning one.
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// What this overload does in place of the missing flag is decided on the native side.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Starts from an existing database object instead of a database; the wrapping and error steps
    /// match GetAECDictionary.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Looks up by database alone and returns an id wrapper under the same ownership rule as the
    /// lookups around it.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// strName is passed to the native call as given; this method checks neither null nor empty
    /// names.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This lookup has only one overload, so its native entry point carries no overload suffix.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creation counterpart of GetAECObject, split the same way into a named overload and an
    /// unnamed one.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates relative to an existing object rather than a database, again as a named overload and
    /// an unnamed one.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      global::System.IntPtr cPtr = CyneNix.AECDbScheduleDataFormat_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      var rxTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (rxTransaction == null) {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      } else {
        rxTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Prefix and suffix are plain string settings on the native object. Each setter passes its
    /// argument unchanged, and each getter returns whatever the native call returns.
    /// </summary>
    public string GetPrefix() {
      string ret = CyneNix.AECDbScheduleDataFormat_GetPrefix(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetPrefix(string strPrefix) {
      CyneNix.AECDbScheduleDataFormat_SetPrefix(swigCPtr, strPrefix);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string GetSuffix() {
      string ret = CyneNix.AECDbScheduleDataFormat_GetSuffix(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSuffix(string strSuffix) {
      CyneNix.AECDbScheduleDataFormat_SetSuffix(swigCPtr, strSuffix);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The int from native code is cast to ScheduleCase without validation, and SetCase sends the
    /// enum as its int. The pair therefore round-trips any value, whether or not it is a defined
    /// member.
    /// </summary>
    public ScheduleCase GetCase() {
      int ret = CyneNix.AECDbScheduleDataFormat_GetCase(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (ScheduleCase)ret;
    }

    public void SetCase(ScheduleCase eScheduleCase) {
      CyneNix.AECDbScheduleDataFormat_SetCase(swigCPtr, (int)eScheduleCase);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unit format reuses OdUnitsFormatter.LUnits rather than an enum of its own. It is cast both
    /// ways, like the other enum settings.
    /// </summary>
    public Teigha.Core.OdUnitsFormatter.LUnits GetUnitFormat() {
      int ret = CyneNix.AECDbScheduleDataFormat_GetUnitFormat(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdUnitsFormatter.LUnits)ret;
    }

    public void SetUnitFormat(Teigha.Core.OdUnitsFormatter.LUnits eAECLinearUnits) {
      CyneNix.AECDbScheduleDataFormat_SetUnitFormat(swigCPtr, (int)eAECLinearUnits);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Precision travels as a 16-bit short. SetPrecision applies no range check here, so any limits
    /// are enforced natively.
    /// </summary>
    public short GetPrecision() {
      short ret = CyneNix.AECDbScheduleDataFormat_GetPrecision(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetPrecision(short iPrecision) {
      CyneNix.AECDbScheduleDataFormat_SetPrecision(swigCPtr, iPrecision);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Decimal and whole-number separators share the ScheduleSeparator enum but are stored as two
    /// separate native settings.
    /// </summary>
    public ScheduleSeparator GetDecimalSeparator() {
      int ret = CyneNix.AECDbScheduleDataFormat_GetDecimalSeparator(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (ScheduleSeparator)ret;
    }

    public void SetDecimalSeparator(ScheduleSeparator eDecimalSeparator) {
      CyneNix.AECDbScheduleDataFormat_SetDecimalSeparator(swigCPtr, (int)eDecimalSeparator);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public ScheduleFractionFormat GetFractionFormat() {
      int ret = CyneNix.AECDbScheduleDataFormat_GetFractionFormat(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (ScheduleFractionFormat)ret;
    }

    public void SetFractionFormat(ScheduleFractionFormat eFractionFormat) {
      CyneNix.AECDbScheduleDataFormat_SetFractionFormat(swigCPtr, (int)eFractionFormat);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each suppress flag below is an independent boolean getter and setter pair. None changes
    /// another on the managed side.
    /// </summary>
    public bool IsSuppressLeadingZeros() {
      bool ret = CyneNix.AECDbScheduleDataFormat_IsSuppressLeadingZeros(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsSuppressLeadingZeros(bool bIsSuppressLeadingZeros) {
      CyneNix.AECDbScheduleDataFormat_SetIsSuppressLeadingZeros(swigCPtr, bIsSuppressLeadingZeros);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsSuppressTrailingZeros() {
      bool ret = CyneNix.AECDbScheduleDataFormat_IsSuppressTrailingZeros(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsSuppressTrailingZeros(bool bIsSuppressTrailingZeros) {
      CyneNix.AECDbScheduleDataFormat_SetIsSuppressTrailingZeros(swigCPtr, bIsSuppressTrailingZeros);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsSuppress0Feet() {
      bool ret = CyneNix.AECDbScheduleDataFormat_IsSuppress0Feet(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsSuppress0Feet(bool bIsSuppress0Feet) {
      CyneNix.AECDbScheduleDataFormat_SetIsSuppress0Feet(swigCPtr, bIsSuppress0Feet);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsSuppress0Inches() {
      bool ret = CyneNix.AECDbScheduleDataFormat_IsSuppress0Inches(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetIsSuppress0Inches(bool bIsSuppress0Inches) {
      CyneNix.AECDbScheduleDataFormat_SetIsSuppress0Inches(swigCPtr, bIsSuppress0Inches);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The round-off amount is a double passed straight through. The separate RoundOffType setting
    /// holds the rule for applying it.
    /// </summary>
    public double GetRoundOff() {
      double ret = CyneNix.AECDbScheduleDataFormat_GetRoundOff(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetRoundOff(double dRoundOff) {
      CyneNix.AECDbScheduleDataFormat_SetRoundOff(swigCPtr, dRoundOff);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Zero padding is a 16-bit short with no check here, so a negative or large value reaches
    /// native code unchanged.
    /// </summary>
    public short GetZeroPadding() {
      short ret = CyneNix.AECDbScheduleDataFormat_GetZeroPadding(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetZeroPadding(short iZeroPadding) {
      CyneNix.AECDbScheduleDataFormat_SetZeroPadding(swigCPtr, iZeroPadding);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Undefined, true, false and not-applicable texts are four independent string settings, each
    /// passed through unchanged.
    /// </summary>
    public string GetUndefinedSymbol() {
      string ret = CyneNix.AECDbScheduleDataFormat_GetUndefinedSymbol(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetUndefinedSymbol(string strUndefinedSymbol) {
      CyneNix.AECDbScheduleDataFormat_SetUndefinedSymbol(swigCPtr, strUndefinedSymbol);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string GetTrueText() {
      string ret = CyneNix.AECDbScheduleDataFormat_GetTrueText(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTrueText(string strTrueText) {
      CyneNix.AECDbScheduleDataFormat_SetTrueText(swigCPtr, strTrueText);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string GetFalseText() {
      string ret = CyneNix.AECDbScheduleDataFormat_GetFalseText(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFalseText(string strFalseText) {
      CyneNix.AECDbScheduleDataFormat_SetFalseText(swigCPtr, strFalseText);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public ScheduleSeparator GetWholeNumberSeparator() {
      int ret = CyneNix.AECDbScheduleDataFormat_GetWholeNumberSeparator(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (ScheduleSeparator)ret;
    }

    public void SetWholeNumberSeparator(ScheduleSeparator eWholeNumberSeparator) {
      CyneNix.AECDbScheduleDataFormat_SetWholeNumberSeparator(swigCPtr, (int)eWholeNumberSeparator);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public ScheduleRoundOffType GetRoundOffType() {
      int ret = CyneNix.AECDbScheduleDataFormat_GetRoundOffType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (ScheduleRoundOffType)ret;
    }

    public void SetRoundOffType(ScheduleRoundOffType eRoundOffType) {
      CyneNix.AECDbScheduleDataFormat_SetRoundOffType(swigCPtr, (int)eRoundOffType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Scale is a double stored natively; zero and negative values are not screened on this side.
    /// </summary>
    public double GetScale() {
      double ret = CyneNix.AECDbScheduleDataFormat_GetScale(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetScale(double dScale) {
      CyneNix.AECDbScheduleDataFormat_SetScale(swigCPtr, dScale);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public string GetNotApplicable() {
      string ret = CyneNix.AECDbScheduleDataFormat_GetNotApplicable(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetNotApplicable(string strNotApplicable) {
      CyneNix.AECDbScheduleDataFormat_SetNotApplicable(swigCPtr, strNotApplicable);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Hands the variant's native pointer to the native call and returns its string. No formatting
    /// happens on the managed side, so any effect of the settings above comes from the native
    /// object.
    /// </summary>
    public string Format(AECVariant vValue) {
      string ret = CyneNix.AECDbScheduleDataFormat_Format(swigCPtr, AECVariant.getCPtr(vValue));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Static and keyed on a raw pointer, so it can be called before any wrapper exists for that
    /// pointer.
    /// </summary>
    protected static string getRealClassName(System.IntPtr ptr) {
      string ret = CyneNix.AECDbScheduleDataFormat_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards to Format with no added logic, giving callers a second name for the same call.
    /// </summary>
    public string vb_Format(AECVariant vValue) {
      return this.Format(vValue);
    }

    /// <summary>
    /// Virtual forwarder to the inherited drawableType, so a subclass can replace this entry
    /// without changing drawableType itself.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return this.drawableType();
    }
  }
}
