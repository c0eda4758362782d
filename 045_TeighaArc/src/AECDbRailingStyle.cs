/*
 * Wraps a native railing-style record in a managed class whose methods mostly forward to a CyneNix
 * entry point, passing the handle held in swigCPtr, and then rethrow any exception the native side
 * left in CyneNix.SWIGPendingException. Members that return a new native object or object id share
 * one ownership rule. When MemoryManager has a current transaction, an owning wrapper is
 * registered with that transaction and the caller gets a non-owning wrapper over the same pointer;
 * otherwise the caller's wrapper owns it. Most of the class is getter and setter pairs for rail
 * presence flags, heights, offsets, counts and extension lengths, plus accessors for the rail,
 * post and baluster parts. Dispose frees the native object only when this wrapper owns it, then
 * zeroes the handle so later calls pass IntPtr.Zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// Managed view of a railing style kept as a dictionary record. The base class receives the pointer
/// after CyneNix upcasts it, while this class keeps the raw pointer, so each level calls native
/// code with the pointer typed for it.
/// </summary>
public class AECDbRailingStyle : AECDbDictRecord {
  /// <summary>
  /// Wraps an existing native pointer without allocating anything; cMemoryOwn decides whether
  /// Dispose here will delete the native object. Passing true for a pointer that some other owner
  /// also frees would lead to a double delete, so the factory methods below choose the flag from
  /// the transaction state.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbRailingStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbRailingStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null-safe handle accessor: a null wrapper yields a HandleRef over IntPtr.Zero, so a caller can
  /// pass a missing AECDbRailingStyle through as a null native pointer instead of getting
  /// NullReferenceException from reading the field.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbRailingStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Raw native pointer for this level of the hierarchy. HandleRef keeps this wrapper reachable for
  /// the length of each native call that receives it, so the garbage collector cannot finalize the
  /// wrapper mid-call. It becomes IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Releases this level's native object, then always defers to the base. The disposing flag is not
  /// checked here, so the native delete runs the same way whether the call comes from explicit
  /// disposal or from a finalization path.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls on the same wrapper, so two threads cannot both
    // see a non-zero handle and both delete it.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. Wrappers made with cMemoryOwn false, such as the copy
        // returned to a caller while a transaction holds the owning copy, just drop their handle.
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose on this wrapper cannot
          // reach the delete a second time even if the handle were somehow still set.
          swigCMemOwn = false;
          CyneNix.delete_AECDbRailingStyle(swigCPtr);
        }
        // Zeroing the handle happens for owned and non-owned objects alike. After this, a later
        // Dispose skips the whole block, and any forwarding method sends IntPtr.Zero to native
        // code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including repeats and calls on wrappers that own nothing, so the base
      // class always gets its own chance to release its state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic OdRxObject to this type by asking native code for a cast pointer, then
  /// wrapping it with the typed helper. A null pObj reaches native code as IntPtr.Zero through
  /// OdRxObject.getCPtr.
  /// </summary>
  public new static AECDbRailingStyle cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read once up front, so the ownership choice below is fixed even if
    // another transaction starts during the native call.
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbRailingStyle ret = null;
    // Ownership split traced with a pointer P: with a transaction, the transaction's wrapper owns
    // P and the returned wrapper does not, so disposing the returned one leaves P alive. Without a
    // transaction, the single returned wrapper owns P and its Dispose deletes it.
    if (transaction != null)
    {
      transaction.AddObject((AECDbRailingStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailingStyle), refPtr, true));
      ret = (AECDbRailingStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailingStyle), refPtr, false);
    }
    else
      ret = (AECDbRailingStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailingStyle), refPtr, true);

    // The pending check runs after the wrappers are built, so an exception raised by the native
    // cast surfaces here, and ret is never returned in that case.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static class descriptor for this type. It is wrapped with ownership false, so disposing the
  /// returned OdRxClass never deletes the native descriptor.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRailingStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Asks the native object itself for its class, instead of returning the static descriptor from
  /// desc. It is wrapped without ownership, as in desc, so the caller must not expect Dispose to
  /// free anything.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRailingStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the extension object registered for protocolClass on this object's class. The untyped
  /// helper picks the wrapper type, and the result is non-owning, so the caller's Dispose on it
  /// frees nothing native.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbRailingStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a fresh native railing style. Without a transaction the returned wrapper owns it,
  /// and its Dispose deletes the object. With a transaction, the transaction's wrapper holds
  /// ownership and the caller's copy is a plain view, as traced in cast.
  /// </summary>
  public static AECDbRailingStyle createObject() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_createObject();
    AECDbRailingStyle ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECDbRailingStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailingStyle), refPtr, true));
      ret = (AECDbRailingStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailingStyle), refPtr, false);
    }
    else
      ret = (AECDbRailingStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRailingStyle), refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base so that a reference typed as the base still reports this class's code. The
  /// value is a ushort, so it always lies in 0 to 65535.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbRailingStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes and returns nothing, so the only way a failure can show is the pending native exception
  /// rethrown just after the call.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbRailingStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this record's fields from pFiler. The native int is cast straight to OdResult, and C#
  /// accepts values with no named member, so check for specific results rather than assuming the
  /// value is one of the listed ones.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbRailingStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writing mirrors dxfInFields but returns no status. A native failure shows only as the pending
  /// exception thrown on the next line.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbRailingStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Finds the dictionary that holds these records in pDatabase, and passes bCreateIfNotFound
  /// through to native code. The id is wrapped with the OdDbObjectId constructor directly,
  /// following the same transaction ownership split as cast.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without the flag calls its own native entry point, so whether it creates a
  /// missing dictionary is decided there, not by a default value in this wrapper.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same dictionary lookup, keyed by an existing object instead of a database. A null pObject
  /// reaches native code as a null pointer via OdDbObject.getCPtr.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless form of the object-keyed lookup. Like the database form, it uses a separate native
  /// entry point rather than forwarding to the overload above.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id native code chooses as the standard record for pDatabase. The returned id
  /// wrapper follows the transaction rule, so with a transaction open the caller's copy is
  /// non-owning.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a record by strName in pDatabase. The string is marshalled to native code on each
  /// call, and how a missing name is reported, for example through a null id or a pending
  /// exception, is left to the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The nameless overload calls a separate native entry point, so which record it resolves to is
  /// chosen there.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Name lookup keyed by an object rather than a database. It has a single native entry point,
  /// with no nameless overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a record named strName in pDatabase and returns its id. The id wrapper, not the
  /// record, is what the transaction or caller ends up owning here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The nameless creation overload calls its own native entry point, so any default name comes
  /// from there.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation keyed by an existing object instead of a database. Ownership of the returned id
  /// follows the same transaction split.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless, object-keyed creation. This is the last of the id-returning factories that share the
  /// wrapping pattern.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null)
    {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(refPtr, true));
      ret = new Teigha.TD.OdDbObjectId(refPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Presence flags come in Is and Set pairs, and each crosses into native code once. Nothing is
  /// cached here, so reading ten flags means ten native calls, and a value set elsewhere is seen
  /// right away.
  /// </summary>
  public bool IsGuardrailPresent() {
    bool ret = CyneNix.AECDbRailingStyle_IsGuardrailPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag is passed straight through with no dependency check, so turning a rail off here does
  /// not touch its heights or offsets on the managed side.
  /// </summary>
  public void SetIsGuardrailPresent(bool bPresent) {
    CyneNix.AECDbRailingStyle_SetIsGuardrailPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsHandrailPresent() {
    bool ret = CyneNix.AECDbRailingStyle_IsHandrailPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsHandrailPresent(bool bPresent) {
    CyneNix.AECDbRailingStyle_SetIsHandrailPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBottomrailPresent() {
    bool ret = CyneNix.AECDbRailingStyle_IsBottomrailPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBottomrailPresent(bool bPresent) {
    CyneNix.AECDbRailingStyle_SetIsBottomrailPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Fixed posts and dynamic posts have separate flags. Both can be read or set independently here,
  /// with no rule on the managed side tying one to the other.
  /// </summary>
  public bool IsFixedPostsPresent() {
    bool ret = CyneNix.AECDbRailingStyle_IsFixedPostsPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFixedPostsPresent(bool bPresent) {
    CyneNix.AECDbRailingStyle_SetIsFixedPostsPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDynamicPostsPresent() {
    bool ret = CyneNix.AECDbRailingStyle_IsDynamicPostsPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDynamicPostsPresent(bool bPresent) {
    CyneNix.AECDbRailingStyle_SetIsDynamicPostsPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBalustersPresent() {
    bool ret = CyneNix.AECDbRailingStyle_IsBalustersPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBalustersPresent(bool bPresent) {
    CyneNix.AECDbRailingStyle_SetIsBalustersPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The corner-post flag is stored apart from IsFixedPostsPresent. This wrapper does not make one
  /// depend on the other.
  /// </summary>
  public bool IsFixedPostsAtCornersPresent() {
    bool ret = CyneNix.AECDbRailingStyle_IsFixedPostsAtCornersPresent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsFixedPostsAtCornersPresent(bool bPresent) {
    CyneNix.AECDbRailingStyle_SetIsFixedPostsAtCornersPresent(swigCPtr, bPresent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The Allow-vary flags below follow the same pass-through pattern. Each setter sends only its
  /// own bool.
  /// </summary>
  public bool IsAllowVaryRailLocations() {
    bool ret = CyneNix.AECDbRailingStyle_IsAllowVaryRailLocations(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAllowVaryRailLocations(bool bAllow) {
    CyneNix.AECDbRailingStyle_SetIsAllowVaryRailLocations(swigCPtr, bAllow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAllowVaryPostLocations() {
    bool ret = CyneNix.AECDbRailingStyle_IsAllowVaryPostLocations(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAllowVaryPostLocations(bool bAllow) {
    CyneNix.AECDbRailingStyle_SetIsAllowVaryPostLocations(swigCPtr, bAllow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAllowVaryExtensions() {
    bool ret = CyneNix.AECDbRailingStyle_IsAllowVaryExtensions(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAllowVaryExtensions(bool bAllow) {
    CyneNix.AECDbRailingStyle_SetIsAllowVaryExtensions(swigCPtr, bAllow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The stair tread length override flag is a single bool; any length it might override is not
  /// exposed by this class.
  /// </summary>
  public bool IsOverrideStairTreadLength() {
    bool ret = CyneNix.AECDbRailingStyle_IsOverrideStairTreadLength(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideStairTreadLength(bool bOverride) {
    CyneNix.AECDbRailingStyle_SetIsOverrideStairTreadLength(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Heights and offsets are plain doubles. No sign, range or NaN check is made before they are
  /// sent, so a value such as -1.0 reaches native code unchanged.
  /// </summary>
  public double GetGuardrailHorizontalHeight() {
    double ret = CyneNix.AECDbRailingStyle_GetGuardrailHorizontalHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailHorizontalHeight(double dHeight) {
    CyneNix.AECDbRailingStyle_SetGuardrailHorizontalHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailSlopingHeight() {
    double ret = CyneNix.AECDbRailingStyle_GetGuardrailSlopingHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailSlopingHeight(double dHeight) {
    CyneNix.AECDbRailingStyle_SetGuardrailSlopingHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailOffsetFromPost() {
    double ret = CyneNix.AECDbRailingStyle_GetGuardrailOffsetFromPost(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailOffsetFromPost(double dOffset) {
    CyneNix.AECDbRailingStyle_SetGuardrailOffsetFromPost(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to RailingOffsetSide without validation, so a value with no named
  /// member comes back as a numeric enum rather than raising an error here.
  /// </summary>
  public RailingOffsetSide GetGuardrailOffsetSide() {
    var ret = (RailingOffsetSide)CyneNix.AECDbRailingStyle_GetGuardrailOffsetSide(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Casting with (int) sends the enum's underlying value, so any integer cast to RailingOffsetSide
  /// by a caller reaches native code unchecked.
  /// </summary>
  public void SetGuardrailOffsetSide(RailingOffsetSide eSide) {
    CyneNix.AECDbRailingStyle_SetGuardrailOffsetSide(swigCPtr, (int)eSide);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The handrail group repeats the guardrail layout: horizontal height, sloping height, offset
  /// from post and offset side, each as its own native getter and setter.
  /// </summary>
  public double GetHandrailHorizontalHeight() {
    double ret = CyneNix.AECDbRailingStyle_GetHandrailHorizontalHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailHorizontalHeight(double dHeight) {
    CyneNix.AECDbRailingStyle_SetHandrailHorizontalHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailSlopingHeight() {
    double ret = CyneNix.AECDbRailingStyle_GetHandrailSlopingHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailSlopingHeight(double dHeight) {
    CyneNix.AECDbRailingStyle_SetHandrailSlopingHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailOffsetFromPost() {
    double ret = CyneNix.AECDbRailingStyle_GetHandrailOffsetFromPost(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailOffsetFromPost(double dOffset) {
    CyneNix.AECDbRailingStyle_SetHandrailOffsetFromPost(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingOffsetSide GetHandrailOffsetSide() {
    var ret = (RailingOffsetSide)CyneNix.AECDbRailingStyle_GetHandrailOffsetSide(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailOffsetSide(RailingOffsetSide eSide) {
    CyneNix.AECDbRailingStyle_SetHandrailOffsetSide(swigCPtr, (int)eSide);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bottom rail uses the same four settings as the other rails, plus spacing and count, which
  /// only this rail has in this class.
  /// </summary>
  public double GetBottomrailHorizontalHeight() {
    double ret = CyneNix.AECDbRailingStyle_GetBottomrailHorizontalHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailHorizontalHeight(double dHeight) {
    CyneNix.AECDbRailingStyle_SetBottomrailHorizontalHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBottomrailSlopingHeight() {
    double ret = CyneNix.AECDbRailingStyle_GetBottomrailSlopingHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailSlopingHeight(double dHeight) {
    CyneNix.AECDbRailingStyle_SetBottomrailSlopingHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBottomrailOffsetFromPost() {
    double ret = CyneNix.AECDbRailingStyle_GetBottomrailOffsetFromPost(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailOffsetFromPost(double dOffset) {
    CyneNix.AECDbRailingStyle_SetBottomrailOffsetFromPost(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingOffsetSide GetBottomrailOffsetSide() {
    var ret = (RailingOffsetSide)CyneNix.AECDbRailingStyle_GetBottomrailOffsetSide(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailOffsetSide(RailingOffsetSide eSide) {
    CyneNix.AECDbRailingStyle_SetBottomrailOffsetSide(swigCPtr, (int)eSide);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Spacing is a double passed through unchecked, like the heights, and it is independent of
  /// GetBottomrailCount on the managed side.
  /// </summary>
  public double GetBottomrailSpacing() {
    double ret = CyneNix.AECDbRailingStyle_GetBottomrailSpacing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBottomrailSpacing(double dSpacing) {
    CyneNix.AECDbRailingStyle_SetBottomrailSpacing(swigCPtr, dSpacing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The count is a ushort, so readers always get a value from 0 to 65535.
  /// </summary>
  public ushort GetBottomrailCount() {
    ushort ret = CyneNix.AECDbRailingStyle_GetBottomrailCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because iCount is a ushort, an explicit caller cast such as (ushort)70000 in the default
  /// unchecked context wraps to 70000 − 65536 = 4464 before this call.
  /// </summary>
  public void SetBottomrailCount(ushort iCount) {
    CyneNix.AECDbRailingStyle_SetBottomrailCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maximum spacing values for dynamic posts and balusters are doubles passed through unchecked; a
  /// zero or negative value is not rejected here.
  /// </summary>
  public double GetDynamicPostsMaxDistance() {
    double ret = CyneNix.AECDbRailingStyle_GetDynamicPostsMaxDistance(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDynamicPostsMaxDistance(double dDistance) {
    CyneNix.AECDbRailingStyle_SetDynamicPostsMaxDistance(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBalustersMaxDistance() {
    double ret = CyneNix.AECDbRailingStyle_GetBalustersMaxDistance(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBalustersMaxDistance(double dDistance) {
    CyneNix.AECDbRailingStyle_SetBalustersMaxDistance(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Balusters per tread is a ushort like the bottom rail count, so the same range from 0 to 65535
  /// and the same wrap on explicit casts apply.
  /// </summary>
  public ushort GetBalustersPerTread() {
    ushort ret = CyneNix.AECDbRailingStyle_GetBalustersPerTread(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBalustersPerTread(ushort iBaluster) {
    CyneNix.AECDbRailingStyle_SetBalustersPerTread(swigCPtr, iBaluster);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the handrail's part object. The untyped helper builds the wrapper and the result is
  /// then cast to AECRailing, so a wrapper of another type throws InvalidCastException, while a
  /// null result passes the cast as null. Ownership follows the transaction split.
  /// </summary>
  public AECRailing GetHandrail() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetHandrail(swigCPtr);
    AECRailing ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetHandrail but for the guardrail. Each call makes new wrappers, so two calls give two
  /// distinct managed objects over whatever pointer native code returns.
  /// </summary>
  public AECRailing GetGuardrail() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetGuardrail(swigCPtr);
    AECRailing ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bottom rail part, wrapped the same way. The returned AECRailing is separate from the bottom
  /// rail flag, height and count accessors above.
  /// </summary>
  public AECRailing GetBottomrail() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetBottomrail(swigCPtr);
    AECRailing ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECRailing)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The baluster part is cast to AECBaluster instead of AECRailing, with the same
  /// InvalidCastException and null behaviour as the rail accessors.
  /// </summary>
  public AECBaluster GetBaluster() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetBaluster(swigCPtr);
    AECBaluster ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECBaluster)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECBaluster)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECBaluster)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Posts come back as AECRailingPost. There are four distinct accessors, for the general fixed
  /// post, first, last and dynamic, each with its own native entry point and fresh wrappers on
  /// every call.
  /// </summary>
  public AECRailingPost GetFixedPost() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetFixedPost(swigCPtr);
    AECRailingPost ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same wrapping and ownership pattern as GetFixedPost, but reads the first fixed post
  /// through a separate native call.
  /// </summary>
  public AECRailingPost GetFirstFixedPost() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetFirstFixedPost(swigCPtr);
    AECRailingPost ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Last fixed post, following the same pattern as GetFirstFixedPost.
  /// </summary>
  public AECRailingPost GetLastFixedPost() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetLastFixedPost(swigCPtr);
    AECRailingPost ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The dynamic post part is separate from the fixed post parts and from the dynamic post flag and
  /// distance settings.
  /// </summary>
  public AECRailingPost GetDynamicPost() {
    var transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var refPtr = CyneNix.AECDbRailingStyle_GetDynamicPost(swigCPtr);
    AECRailingPost ret = null;
    if (transaction != null)
    {
      transaction.AddObject((AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true));
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, false);
    }
    else
      ret = (AECRailingPost)Teigha.Core.Helpers.odrxCreateObjectInternal(refPtr, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Extension lengths are doubles split by rail (guardrail or handrail), scope (Entire or Flight)
  /// and end (Top or Bottom), which gives eight getter and setter pairs with no unchecked
  /// cross-coupling on the managed side.
  /// </summary>
  public double GetGuardrailEntireTopExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetGuardrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailEntireTopExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetGuardrailEntireTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailEntireBottomExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetGuardrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailEntireBottomExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetGuardrailEntireBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailFlightTopExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetGuardrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailFlightTopExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetGuardrailFlightTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGuardrailFlightBottomExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetGuardrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGuardrailFlightBottomExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetGuardrailFlightBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The handrail extensions mirror the four guardrail ones; changing one of these does not update
  /// the guardrail values on the managed side.
  /// </summary>
  public double GetHandrailEntireTopExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetHandrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailEntireTopExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetHandrailEntireTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailEntireBottomExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetHandrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailEntireBottomExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetHandrailEntireBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailFlightTopExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetHandrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailFlightTopExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetHandrailFlightTopExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHandrailFlightBottomExtension() {
    double ret = CyneNix.AECDbRailingStyle_GetHandrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHandrailFlightBottomExtension(double dExtension) {
    CyneNix.AECDbRailingStyle_SetHandrailFlightBottomExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each AddTo flag pairs with the extension of the same rail, scope and end above. The wrapper
  /// stores each flag through its own native call, so the flag and its length can be set in either
  /// order.
  /// </summary>
  public bool IsAddToGuardrailEntireTopExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToGuardrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailEntireTopExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToGuardrailEntireTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToGuardrailEntireBottomExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToGuardrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailEntireBottomExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToGuardrailEntireBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToGuardrailFlightTopExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToGuardrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailFlightTopExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToGuardrailFlightTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToGuardrailFlightBottomExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToGuardrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToGuardrailFlightBottomExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToGuardrailFlightBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These are the handrail counterparts of the four guardrail AddTo flags, with the same
  /// one-call-per-flag pattern.
  /// </summary>
  public bool IsAddToHandrailEntireTopExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToHandrailEntireTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailEntireTopExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToHandrailEntireTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToHandrailEntireBottomExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToHandrailEntireBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailEntireBottomExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToHandrailEntireBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToHandrailFlightTopExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToHandrailFlightTopExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailFlightTopExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToHandrailFlightTopExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddToHandrailFlightBottomExtension() {
    bool ret = CyneNix.AECDbRailingStyle_IsAddToHandrailFlightBottomExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddToHandrailFlightBottomExtension(bool bAdd) {
    CyneNix.AECDbRailingStyle_SetIsAddToHandrailFlightBottomExtension(swigCPtr, bAdd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The landing-extension flags for floors and flights are independent bools, each read and
  /// written through its own native entry point.
  /// </summary>
  public bool IsUseStairLandingExtensionsAtFloors() {
    bool ret = CyneNix.AECDbRailingStyle_IsUseStairLandingExtensionsAtFloors(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseStairLandingExtensionsAtFloors(bool bUse) {
    CyneNix.AECDbRailingStyle_SetIsUseStairLandingExtensionsAtFloors(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUseStairLandingExtensionsAtFlights() {
    bool ret = CyneNix.AECDbRailingStyle_IsUseStairLandingExtensionsAtFlights(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseStairLandingExtensionsAtFlights(bool bUse) {
    CyneNix.AECDbRailingStyle_SetIsUseStairLandingExtensionsAtFlights(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw IntPtr rather than a wrapper, so it can name the native class of a pointer that
  /// has no managed object yet. Being protected and static, it is callable from derived types
  /// without an instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbRailingStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to the inherited drawableType, which gives subclasses a separate override
  /// point that returns the same value unless they change it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
