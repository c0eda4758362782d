/*
 * Wraps a native display-properties object for window assembly sill plans, so managed code can
 * read and set its sill components, extensions, depths and cut-plane flag, read and write its DXF
 * fields, and look up or create related database objects. Every member forwards to a static entry
 * point on CyneNix with the stored handle, then rethrows any error the native side left pending.
 * Methods that return new native-backed objects share one ownership rule: with an active memory
 * transaction, an owning wrapper goes to the transaction and the caller gets a non-owning one;
 * otherwise the caller owns it. Dispose releases the native object at most once, and only when
 * this wrapper owns it.
 */
namespace Teigha.Arc
{
  using System;
  using System.Runtime.InteropServices;
  using System.ComponentModel;

  public class AECDbDispPropsWindowAssemblySillPlan : AECDbDispProps {
    /// <summary>
    /// Handle to the native object at this class's own level, used by every instance method here.
    /// The base class is given the upcast pointer instead. Dispose resets this to a zero handle.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose will delete it. The
    /// base constructor receives the pointer converted by the upcast call, while the unconverted
    /// pointer is kept in swigCPtr for this type's own native calls.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbDispPropsWindowAssemblySillPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWindowAssemblySillPlan_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives the raw handle for passing an instance to native calls. A null wrapper maps to a zero
    /// handle, so no NullReferenceException is thrown here and native code receives a null pointer
    /// instead.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbDispPropsWindowAssemblySillPlan obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on this instance, so two concurrent Dispose calls cannot both reach the
    /// native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes the native object. A non-owning wrapper, such as the
          // one returned to a caller inside a memory transaction, just drops its handle.
          if(swigCMemOwn) {
            // The ownership flag is cleared before the delete call, so a repeated Dispose cannot
            // free the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsWindowAssemblySillPlan(swigCPtr);
          }
          // A zero handle makes later Dispose calls skip the native branch. Member calls made
          // after this point pass a zero handle to native code.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Base cleanup runs whether or not this level still held a live handle.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Converts a generic object to this type through the native cast and wraps the resulting
    /// pointer. With a current memory transaction, an owning wrapper is registered with the
    /// transaction and a separate non-owning wrapper over the same pointer is returned, so the
    /// caller's Dispose never frees it. Without a transaction, the returned wrapper owns the
    /// pointer and its Dispose frees it. A null pObj is passed to native code as a zero handle.
    /// </summary>
    public static AECDbDispPropsWindowAssemblySillPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsWindowAssemblySillPlan ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowAssemblySillPlan), res, true) as AECDbDispPropsWindowAssemblySillPlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowAssemblySillPlan), res, false) as AECDbDispPropsWindowAssemblySillPlan;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowAssemblySillPlan), res, true) as AECDbDispPropsWindowAssemblySillPlan;
    }
    // Every method here checks this flag after its native call, turning an error recorded on the
    // native side into a managed exception. In this method the check comes after wrapping, so the
    // wrappers already exist when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native class descriptor for this type. The wrapper is created non-owning, so
  /// disposing it never deletes the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowAssemblySillPlan_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the runtime class of the wrapped native object. Like desc, the result is wrapped
  /// without ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowAssemblySillPlan_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object for an extension object for protocolClass and wraps the result without
  /// taking ownership. Unlike cast, no type is requested from odrxCreateObjectInternal.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWindowAssemblySillPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it with the same transaction-dependent ownership as
  /// cast: an owning wrapper registered and a non-owning one returned inside a transaction, a
  /// single owning wrapper otherwise.
  /// </summary>
  public static AECDbDispPropsWindowAssemblySillPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_createObject();
    AECDbDispPropsWindowAssemblySillPlan ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowAssemblySillPlan), res, true) as AECDbDispPropsWindowAssemblySillPlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowAssemblySillPlan), res, false) as AECDbDispPropsWindowAssemblySillPlan;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowAssemblySillPlan), res, true) as AECDbDispPropsWindowAssemblySillPlan;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code as an unsigned 16-bit value. No interpretation is applied on the
  /// managed side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native code with no arguments and no result, so only a pending native error can be
  /// observed here.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the DXF filer. The native integer result is cast directly to
  /// OdResult, so a failure reported as a result code comes back in the return value, while an
  /// error left pending natively is thrown.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispPropsWindowAssemblySillPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this object's fields to the filer. Nothing is returned, so problems surface only as a
  /// pending native error.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a dictionary id for the database, passing bCreateIfNotFound through unchanged. The
  /// result is a plain OdDbObjectId built over the returned pointer, with owning and non-owning
  /// copies split by the same transaction rule as cast.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without the create flag. It calls its own native entry point, so its behavior when
  /// nothing is found is decided there.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but keyed on a database object rather than a database. A null
  /// pObject reaches native code as a zero pointer through getCPtr.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flag-less overload of GetAECDictionaryExt, with a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an object id for the given database through native code. The id wrapper's ownership
  /// follows the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an object id by strName in the given database. The string is marshalled to native
  /// code as given, with no managed check for null or empty values.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that omits strName and uses a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-based lookup keyed on a database object instead of a database, with the same id ownership
  /// handling.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native create entry point with the database and strName and returns the resulting
  /// id. Inside a transaction the caller receives the non-owning id copy.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-less overload of CreateAECObject with its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation keyed on a database object, with strName passed through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name-less overload of CreateAECObjectExt.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(res, true));
      ret = new Teigha.TD.OdDbObjectId(res, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the display component for sill A. odrxCreateObjectInternal is called without a
  /// requested type, so the as conversion yields null when the built wrapper is not an
  /// AECDispCompEnt. Ownership follows the transaction rule used by cast.
  /// </summary>
  public AECDispCompEnt GetSillAComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillAComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, false) as AECDispCompEnt;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same retrieval, conversion and ownership handling as GetSillAComp, but for the sill B
  /// component.
  /// </summary>
  public AECDispCompEnt GetSillBComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillBComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, false) as AECDispCompEnt;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Component for the part of sill A above, handled like GetSillAComp.
  /// </summary>
  public AECDispCompEnt GetSillAAboveComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillAAboveComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, false) as AECDispCompEnt;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Component for the part of sill A below, handled like GetSillAComp.
  /// </summary>
  public AECDispCompEnt GetSillABelowComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillABelowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, false) as AECDispCompEnt;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Component for the part of sill B above, handled like GetSillAComp.
  /// </summary>
  public AECDispCompEnt GetSillBAboveComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillBAboveComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, false) as AECDispCompEnt;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Component for the part of sill B below, handled like GetSillAComp.
  /// </summary>
  public AECDispCompEnt GetSillBBelowComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillBBelowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, false) as AECDispCompEnt;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(res, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the native cut-plane flag. SetIsContainerCutPlaneUsed writes the same flag.
  /// </summary>
  public bool IsContainerCutPlaneUsed() {
    bool ret = CyneNix.AECDbDispPropsWindowAssemblySillPlan_IsContainerCutPlaneUsed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the flag directly; nothing is validated or cached on the managed side.
  /// </summary>
  public void SetIsContainerCutPlaneUsed(bool bUsed) {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_SetIsContainerCutPlaneUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The extension and depth getters and setters pass doubles straight through. With no managed
  /// range check, negative, zero or non-finite values reach native code unchanged.
  /// </summary>
  public double GetSillAExtension() {
    double ret = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillAExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with GetSillAExtension; a value read back after setting comes from native state, not a
  /// managed field.
  /// </summary>
  public void SetSillAExtension(double dExtension) {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_SetSillAExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sill B counterpart of GetSillAExtension.
  /// </summary>
  public double GetSillBExtension() {
    double ret = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillBExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sill B counterpart of SetSillAExtension.
  /// </summary>
  public void SetSillBExtension(double dExtension) {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_SetSillBExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Depth of sill A, read from native state.
  /// </summary>
  public double GetSillADepth() {
    double ret = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillADepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the sill A depth read by GetSillADepth.
  /// </summary>
  public void SetSillADepth(double dDepth) {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_SetSillADepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sill B counterpart of GetSillADepth.
  /// </summary>
  public double GetSillBDepth() {
    double ret = CyneNix.AECDbDispPropsWindowAssemblySillPlan_GetSillBDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sill B counterpart of SetSillADepth.
  /// </summary>
  public void SetSillBDepth(double dDepth) {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_SetSillBDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes pDb's handle to the native SetDbProperties for this object. A null database becomes a
  /// zero handle.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsWindowAssemblySillPlan_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version with new, because a static member cannot be overridden. It asks native
  /// code for the class name behind any raw pointer, so no instance is needed.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsWindowAssemblySillPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever drawableType reports and adds no logic of its own. Because it is virtual, a
  /// subclass may override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
  }

}

}
