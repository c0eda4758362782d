/*
 * Wraps a native grid-assembly model display-properties object in a managed class and passes each
 * call to a CyneNix entry point along with the held native pointer. Methods that return a wrapped
 * native object all use one ownership pattern. When a Teigha memory transaction is current, an
 * owning wrapper is registered with that transaction and a second, non-owning wrapper is returned.
 * With no transaction, the returned wrapper owns the native object itself. After its native call,
 * each method except the constructor and Dispose rethrows any exception CyneNix has recorded as
 * pending before it returns. Dispose deletes the native object only while this wrapper still owns
 * it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A managed view of one native object. The base class keeps the upcast pointer, and this class
/// keeps the original pointer that its own CyneNix calls receive.
/// </summary>
public class AECDbDispPropsGridAssemblyModel : AECDbDispProps {
  /// <summary>
  /// Native pointer passed to every instance-level CyneNix call in this class. HandleRef ties it to
  /// this wrapper so the wrapper stays reachable for the duration of a native call. Dispose resets
  /// it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsGridAssemblyModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsGridAssemblyModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsGridAssemblyModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that two concurrent Dispose calls cannot both see a live, owned
  /// handle and delete the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a later Dispose, even one that
          // reaches the base class, does not free the same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsGridAssemblyModel(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip the native branch. It also means later
        // instance calls pass a null pointer to CyneNix.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not the handle was already zero, so base-class cleanup still happens on a
      // repeated or non-owning Dispose.
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// Converts a generic OdRxObject to this type through the native cast. The result is wrapped with
  /// odrxCreateObjectInternalUniversal using this type, so the managed wrapper is always of this
  /// class.
  /// </summary>
  public static AECDbDispPropsGridAssemblyModel cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsGridAssemblyModel obj = null;
    // With a transaction current, two wrappers share the same pointer. The one passed to AddObject
    // owns it (true), and the returned one does not (false). The transaction's wrapper is
    // therefore the only one that can release the native object, and disposing the returned
    // wrapper releases nothing.
    if(mt != null)
    {
      mt.AddObject(((AECDbDispPropsGridAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyModel), ret, true)));
      obj = (AECDbDispPropsGridAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyModel), ret, false);
    }
    else
    {
      // With no transaction, the caller's wrapper owns the native object, and its Dispose deletes
      // it.
      obj = (AECDbDispPropsGridAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyModel), ret, true);
    }
    // Checked only after wrapping, so on the transaction path the owning wrapper is already
    // registered when the exception propagates.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the class descriptor through a non-owning wrapper, so disposing the result never
  /// deletes the native descriptor. Needs no instance.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsGridAssemblyModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as desc, but the native call reads the runtime class of this particular object through
  /// swigCPtr.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsGridAssemblyModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native result without a target type, so the managed type of the returned OdRxObject
  /// depends on what odrxCreateObjectInternal resolves. The wrapper is non-owning.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsGridAssemblyModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it using the same transaction-dependent ownership as
  /// cast.
  /// </summary>
  public static AECDbDispPropsGridAssemblyModel createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_createObject();
    AECDbDispPropsGridAssemblyModel obj = null;
    if(mt != null)
    {
      mt.AddObject(((AECDbDispPropsGridAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyModel), ret, true)));
      obj = (AECDbDispPropsGridAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyModel), ret, false);
    }
    else
    {
      obj = (AECDbDispPropsGridAssemblyModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsGridAssemblyModel), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the native AEC type code unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes a single native call with no result. Only the pending-exception check follows it.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsGridAssemblyModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is converted to OdResult without validation. A value
  /// with no matching enum member is still returned as that number.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsGridAssemblyModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the given filer. There is no status, so failures surface
  /// only as a pending native exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsGridAssemblyModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads whose names end in SWIG_0 pass the flag explicitly. The single-argument overload
  /// below calls a separate entry point, which supplies its own default natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
    {
      // The OdDbObjectId result follows the same two-wrapper ownership rule: the transaction keeps
      // the owning copy and the caller receives a non-owning one.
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
  /// Equivalent to the overload above, except that bCreateIfNotFound is chosen on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// The Ext variants start from a database object rather than from the database itself, and
  /// otherwise return an id in the same way.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// Static lookup on a database. Like the other id-returning methods, the caller owns the returned
  /// id only when no transaction is current.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// strName is handed to the native call unchanged. Any null or empty-string handling happens on
  /// the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// The overload without a name calls a separate entry point, which chooses the object without a
  /// name from the caller.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// Looks up by name starting from an object, and has no overload without a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// Create counterpart to GetAECObject, with the same parameter forms and ownership handling.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// Object-based create, paired with an overload without a name below.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId obj = null;
    if(mt != null)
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
  /// Component getters wrap through odrxCreateObjectInternal and then cast. If the wrapper it
  /// builds is not an AECDispCompEnt, the cast throws InvalidCastException before the
  /// pending-exception check runs.
  /// </summary>
  public AECDispCompEnt GetCellMarkerComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetCellMarkerComp(swigCPtr);
    AECDispCompEnt obj = null;
    if(mt != null)
    {
      mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true)));
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Same pattern as GetCellMarkerComp, but reading a different component of this object.
  /// </summary>
  public AECDispCompEnt GetDefaultInfillComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetDefaultInfillComp(swigCPtr);
    AECDispCompEnt obj = null;
    if(mt != null)
    {
      mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true)));
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public AECDispCompEnt GetDefaultFrameComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetDefaultFrameComp(swigCPtr);
    AECDispCompEnt obj = null;
    if(mt != null)
    {
      mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true)));
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public AECDispCompEnt GetDefaultMullionComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetDefaultMullionComp(swigCPtr);
    AECDispCompEnt obj = null;
    if(mt != null)
    {
      mt.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true)));
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
      obj = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the native value unchanged. No unit conversion or range check happens here.
  /// </summary>
  public double GetCellMarkerSize() {
    double ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetCellMarkerSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dSize is passed through unchecked. Any validation of zero or negative sizes happens natively,
  /// if at all.
  /// </summary>
  public void SetCellMarkerSize(double dSize) {
    CyneNix.AECDbDispPropsGridAssemblyModel_SetCellMarkerSize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count of custom blocks. Valid indexes for GetCustomBlockByIndex run from zero to
  /// this count minus one.
  /// </summary>
  public uint GetCustomBlockCount() {
    uint ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetCustomBlockCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not checked against GetCustomBlockCount here. For example, with a count of 3,
  /// index 3 goes straight to the native call.
  /// </summary>
  public AECDispCompGaCustom GetCustomBlockByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetCustomBlockByIndex(swigCPtr, iIndex);
    AECDispCompGaCustom obj = null;
    if(mt != null)
    {
      mt.AddObject(((AECDispCompGaCustom)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true)));
      obj = (AECDispCompGaCustom)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
      obj = (AECDispCompGaCustom)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the whole custom block collection as one AECImpArray, using the same
  /// transaction-dependent ownership as the other getters.
  /// </summary>
  public AECImpArray GetCustomBlocks() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsGridAssemblyModel_GetCustomBlocks(swigCPtr);
    AECImpArray obj = null;
    if(mt != null)
    {
      mt.AddObject(((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true)));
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
  /// Reads a native flag directly. Paired with the setter below.
  /// </summary>
  public bool IsMitresAtFrameCornersShown() {
    bool ret = CyneNix.AECDbDispPropsGridAssemblyModel_IsMitresAtFrameCornersShown(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the flag that IsMitresAtFrameCornersShown reads.
  /// </summary>
  public void SetIsMitresAtFrameCornersShown(bool bShow) {
    CyneNix.AECDbDispPropsGridAssemblyModel_SetIsMitresAtFrameCornersShown(swigCPtr, bShow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Applies settings from the given database to this object. pDb passes through getCPtr, so null
  /// becomes a zero pointer.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsGridAssemblyModel_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared new so that it hides the base-class method of the same name, and calls the entry
  /// point for this class. It is static and works on a raw pointer, so no wrapper is needed.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsGridAssemblyModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A virtual entry point that returns whatever drawableType reports. Subclasses can override this
  /// method without changing drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();

  }

}

}
