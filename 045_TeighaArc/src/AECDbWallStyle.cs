/*
 * Exposes a native wall-style record to .NET through a thin wrapper: each public member passes the
 * wrapped pointer to a matching CyneNix entry point, converts the result, and then rethrows any
 * exception the native side left pending. Returned native objects are wrapped in one of two ways.
 * When a memory transaction is current, one wrapper that owns the native object is handed to the
 * transaction and a second, non-owning wrapper is returned. Otherwise the returned wrapper owns
 * the native object itself. Dispose frees the native object only while this wrapper still holds
 * both a pointer and the ownership flag.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds its own pointer to the native wall style, while the base class receives an upcast pointer
/// to the same object, so calls declared here and inherited calls each use the pointer their own
/// entry points expect.
/// </summary>
public class AECDbWallStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer passed to every AECDbWallStyle_* call; it is set to a zero handle once Dispose has
  /// run, and getCPtr hands it out unchanged.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Hidden from editor completion because callers should get instances from createObject, cast or
  /// the lookup methods rather than from a raw pointer; cMemoryOwn decides whether Dispose later
  /// deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbWallStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbWallStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
  /// this method throwing a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbWallStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads disposing the same wrapper cannot both reach
  /// the native delete; the base Dispose always runs afterwards, even when this level has nothing
  /// left to free.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    lock(this)
    {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn)
        {
          // The ownership flag is cleared before the native delete, so a second Dispose on an
          // instance that still holds a pointer cannot delete the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbWallStyle(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the whole native branch; with
        // cMemoryOwn false the pointer is simply dropped without a delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic runtime object to this type on the native side and wraps the returned
  /// pointer. The universal creator is given the target type explicitly, and the result goes
  /// through an as cast, so a creator result of another type comes back as null rather than
  /// throwing.
  /// </summary>
  public static new AECDbWallStyle cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbWallStyle ret;
    // With a transaction, the same native pointer gets two wrappers: the owning one is registered
    // for later clean-up and the non-owning one is returned. As a result, disposing the returned
    // object never deletes native memory.
    if (txn != null)
    {
      //the txn will handle clean-up
      txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallStyle), cPtr, true) as AECDbWallStyle);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallStyle), cPtr, false) as AECDbWallStyle;
    }
    else
    {
      //the object will handle clean-up
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallStyle), cPtr, true) as AECDbWallStyle;
    }

    // The pending-exception check comes after the wrappers are built, so when the native call
    // reports an error, any owning wrapper already handed to the transaction stays registered
    // before the exception propagates.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native class descriptor without ownership (false), so disposing the returned
  /// OdRxClass leaves the native descriptor in place.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWallStyle_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same non-owning wrapping as desc, but it asks the native instance through swigCPtr for its
  /// runtime class rather than using the static descriptor.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWallStyle_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocol class is passed as its raw pointer (a zero handle when it is null), and the
  /// result is wrapped by the non-universal creator without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbWallStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and applies the same transaction rule as cast: with a current
  /// transaction the caller gets a non-owning wrapper, and without one the caller owns the object
  /// and must dispose it.
  /// </summary>
  public new static AECDbWallStyle createObject() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_createObject();
    AECDbWallStyle ret;
    if (txn != null)
    {
      //the txn will handle clean-up
      txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallStyle), cPtr, true) as AECDbWallStyle);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallStyle), cPtr, false) as AECDbWallStyle;
    }
    else
    {
      //the object will handle clean-up
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallStyle), cPtr, true) as AECDbWallStyle;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort; nothing on this side maps it to a named
  /// value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbWallStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the native reference call on swigCPtr; it hides the base member with new rather
  /// than overriding it.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbWallStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result comes back as an int and is cast straight to OdResult, so a value with no
  /// named member still passes through as a numeric enum value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbWallStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the given filer; a null filer reaches the native side as a
  /// zero handle via getCPtr.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbWallStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an object id by value: the native call yields a pointer to an id, which is wrapped as
  /// owning, or given to the transaction with a non-owning copy returned. bCreateIfNotFound goes
  /// through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Calls a separate native overload with no create flag, so whatever it does when nothing is
  /// found is decided natively rather than by a default argument here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Starts from an existing database object instead of a database; the id result is wrapped with
  /// the same transaction rule as GetAECDictionary.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Overload without the create flag; it maps to its own native entry point, just as the database
  /// overload does.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Hides the base static member with new; it takes only the database and wraps the returned id
  /// using the same two-wrapper pattern.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Looks up by strName in the given database; the string is passed unchanged, and an empty or
  /// null name is handled only on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Nameless overload that calls its own native entry point; it wraps the result exactly as the
  /// named version does.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Object-based lookup by name, with a single native entry point and no nameless overload in this
  /// class.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Despite the Create prefix, it returns only an id; the new native object itself is never
  /// wrapped here, and only the id wrapper follows the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Nameless creation overload with its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Creation relative to an existing object rather than a database; the returned id follows the
  /// same ownership split.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Nameless overload of CreateAECObjectExt that calls its own native entry point.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// The width value and its Used flag are set through separate native calls, so setting one here
  /// leaves SetWallWidthUsed as a separate call.
  /// </summary>
  public void SetWallWidth(double dWallWidth) {
    CyneNix.AECDbWallStyle_SetWallWidth(swigCPtr, dWallWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetWallWidthUsed(bool bWallWidthUsed) {
    CyneNix.AECDbWallStyle_SetWallWidthUsed(swigCPtr, bWallWidthUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool result and the height both come from the native call: the bool is returned and the
  /// height arrives through the out parameter, so the caller should check the result before using
  /// the value.
  /// </summary>
  public bool GetBaseHeight(out double dBaseHeight) {
    bool ret = CyneNix.AECDbWallStyle_GetBaseHeight(swigCPtr, out dBaseHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaseHeight(double dBaseHeight) {
    CyneNix.AECDbWallStyle_SetBaseHeight(swigCPtr, dBaseHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetBaseHeightUsed(bool bBaseHeightUsed) {
    CyneNix.AECDbWallStyle_SetBaseHeightUsed(swigCPtr, bBaseHeightUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The justification arrives through an out parameter typed as WallJustification, while
  /// SetJustification sends an int.
  /// </summary>
  public bool GetJustification(out WallJustification eJustification) {
    bool ret = CyneNix.AECDbWallStyle_GetJustification(swigCPtr, out eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int before crossing to the native side, so any WallJustification value,
  /// named or not, is sent as its numeric value.
  /// </summary>
  public void SetJustification(WallJustification eJustification) {
    CyneNix.AECDbWallStyle_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetJustificationUsed(bool bJustificationUsed) {
    CyneNix.AECDbWallStyle_SetJustificationUsed(swigCPtr, bJustificationUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the getter pattern of GetBaseHeight: the bool return and the out flag are two separate
  /// results from one native call.
  /// </summary>
  public bool UseAutomaticCleanups(out bool bAutomaticCleanups) {
    bool ret = CyneNix.AECDbWallStyle_UseAutomaticCleanups(swigCPtr, out bAutomaticCleanups);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the cleanup value only; its Used flag has its own setter just below.
  /// </summary>
  public void SetAutomaticCleanups(bool bCleaupAutomatically) {
    CyneNix.AECDbWallStyle_SetAutomaticCleanups(swigCPtr, bCleaupAutomatically);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetAutomaticCleanupsUsed(bool bCleaupAutomaticallyUsed) {
    CyneNix.AECDbWallStyle_SetAutomaticCleanupsUsed(swigCPtr, bCleaupAutomaticallyUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same bool-plus-out pattern as the other getters; the radius value is whatever the native call
  /// writes.
  /// </summary>
  public bool GetCleanupRadius(out double dCleanupRadius) {
    bool ret = CyneNix.AECDbWallStyle_GetCleanupRadius(swigCPtr, out dCleanupRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCleanupRadius(double dCleanupRadius) {
    CyneNix.AECDbWallStyle_SetCleanupRadius(swigCPtr, dCleanupRadius);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetCleanupRadiusUsed(bool bCleaupRadiusUsed) {
    CyneNix.AECDbWallStyle_SetCleanupRadiusUsed(swigCPtr, bCleaupRadiusUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other getters, the id is passed in rather than through out, as its native pointer
  /// via getCPtr, and only the bool result comes back to the caller.
  /// </summary>
  public bool GetCleanupGroupDef(Teigha.TD.OdDbObjectId idCleanupGroupDef) {
    bool ret = CyneNix.AECDbWallStyle_GetCleanupGroupDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCleanupGroupDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the id's native pointer; a null id becomes a zero handle through getCPtr.
  /// </summary>
  public void SetCleanupGroupDef(Teigha.TD.OdDbObjectId idCleanupGroupDef) {
    CyneNix.AECDbWallStyle_SetCleanupGroupDef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idCleanupGroupDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetCleanupGroupDefUsed(bool bCleaupGroupDefUsed) {
    CyneNix.AECDbWallStyle_SetCleanupGroupDefUsed(swigCPtr, bCleaupGroupDefUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same bool-plus-out pattern; the floor-line and roof-line offsets below each have a getter, a
  /// value setter and a Used setter.
  /// </summary>
  public bool GetFloorLineOffset(out double dFloorLineOffset) {
    bool ret = CyneNix.AECDbWallStyle_GetFloorLineOffset(swigCPtr, out dFloorLineOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFloorLineOffset(double dFloorLineOffset) {
    CyneNix.AECDbWallStyle_SetFloorLineOffset(swigCPtr, dFloorLineOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetFloorLineOffsetUsed(bool bFloorLineOffsetUsed) {
    CyneNix.AECDbWallStyle_SetFloorLineOffsetUsed(swigCPtr, bFloorLineOffsetUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Mirrors GetFloorLineOffset for the roof line, through its own native entry point.
  /// </summary>
  public bool GetRoofLineOffset(out double dRoofLineOffset) {
    bool ret = CyneNix.AECDbWallStyle_GetRoofLineOffset(swigCPtr, out dRoofLineOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRoofLineOffset(double dRoofLineOffset) {
    CyneNix.AECDbWallStyle_SetRoofLineOffset(swigCPtr, dRoofLineOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRoofLineOffsetUsed(bool bRoofLineOffsetUsed) {
    CyneNix.AECDbWallStyle_SetRoofLineOffsetUsed(swigCPtr, bRoofLineOffsetUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each endcap getter returns an owning id wrapper, or a transaction-managed pair when a
  /// transaction is current; only the native entry point differs among the five endcap variants.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetEndcapStyle() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetEndcapStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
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
  /// Passes the id's native pointer; a null id reaches the native setter as a zero handle.
  /// </summary>
  public void SetEndcapStyle(Teigha.TD.OdDbObjectId idEndcapStyle) {
    CyneNix.AECDbWallStyle_SetEndcapStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcapStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Door variant of GetEndcapStyle, with identical wrapping.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetDoorEndcapStyle() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetDoorEndcapStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDoorEndcapStyle(Teigha.TD.OdDbObjectId idEndcapStyle) {
    CyneNix.AECDbWallStyle_SetDoorEndcapStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcapStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Window-assembly variant of GetEndcapStyle, with identical wrapping.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetWindowAssemblyEndcapStyle() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetWindowAssemblyEndcapStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWindowAssemblyEndcapStyle(Teigha.TD.OdDbObjectId idEndcapStyle) {
    CyneNix.AECDbWallStyle_SetWindowAssemblyEndcapStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcapStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Opening variant of GetEndcapStyle, with identical wrapping.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetOpeningEndcapStyle() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetOpeningEndcapStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOpeningEndcapStyle(Teigha.TD.OdDbObjectId idEndcapStyle) {
    CyneNix.AECDbWallStyle_SetOpeningEndcapStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcapStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Window variant of GetEndcapStyle, with identical wrapping.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetWindowEndcapStyle() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetWindowEndcapStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWindowEndcapStyle(Teigha.TD.OdDbObjectId idEndcapStyle) {
    CyneNix.AECDbWallStyle_SetWindowEndcapStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEndcapStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the endcap getters, this one skips the transaction and wraps the id as non-owning
  /// (false), so disposing the returned id never frees the native id memory.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetShrinkwrapMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbWallStyle_GetShrinkwrapMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetShrinkwrapMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbWallStyle_SetShrinkwrapMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the count as an unsigned int, so a loop over GetComponentByIndex can run from 0 to one
  /// less than this value.
  /// </summary>
  public uint GetComponentCount() {
    uint ret = CyneNix.AECDbWallStyle_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to the native side unchanged; no range check is done here. The object is made
  /// by the non-universal creator and then cast with as, so an object of another type becomes null
  /// instead of throwing.
  /// </summary>
  public AECWallStyleComp GetComponentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetComponentByIndex(swigCPtr, iIndex);
    AECWallStyleComp ret;
    if (txn != null)
    {
      txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallStyleComp);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECWallStyleComp;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallStyleComp;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and as cast as GetComponentByIndex, but the lookup uses the name string passed
  /// through unchanged.
  /// </summary>
  public AECWallStyleComp GetComponentByName(string strComponentName) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetComponentByName(swigCPtr, strComponentName);
    AECWallStyleComp ret;
    if (txn != null)
    {
      txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallStyleComp);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECWallStyleComp;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECWallStyleComp;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the whole component collection as an AECImpArray, under the same transaction ownership
  /// rule as the single-component getters.
  /// </summary>
  public AECImpArray GetComponents() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWallStyle_GetComponents(swigCPtr);
    AECImpArray ret;
    if (txn != null)
    {
      txn.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpArray;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the left-side flag directly as the return value, without the Used pairing that the style
  /// settings above carry.
  /// </summary>
  public bool IsLeftSideExterior() {
    bool ret = CyneNix.AECDbWallStyle_IsLeftSideExterior(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets only the left-side flag; the right side has its own getter and setter, so both flags can
  /// be set independently on this side.
  /// </summary>
  public void SetIsLeftSideExterior(bool bExterior) {
    CyneNix.AECDbWallStyle_SetIsLeftSideExterior(swigCPtr, bExterior);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Counterpart of IsLeftSideExterior through a separate native entry point.
  /// </summary>
  public bool IsRightSideExterior() {
    bool ret = CyneNix.AECDbWallStyle_IsRightSideExterior(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRightSideExterior(bool bExterior) {
    CyneNix.AECDbWallStyle_SetIsRightSideExterior(swigCPtr, bExterior);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The interval is always wrapped as owning (true) and never passed to a transaction, so the
  /// caller's wrapper alone is responsible for freeing it.
  /// </summary>
  public Teigha.Core.OdGeInterval GetRealWidth(double dBaseWidth) {
    Teigha.Core.OdGeInterval ret = new Teigha.Core.OdGeInterval(CyneNix.AECDbWallStyle_GetRealWidth(swigCPtr, dBaseWidth), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on a raw pointer rather than an instance, so it can name a native object's class before
  /// a wrapper exists for it.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbWallStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType on this instance; the new keyword hides any inherited vb_drawableType
  /// instead of overriding it.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
