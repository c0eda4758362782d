/*
 * Wraps a native door display-properties object so .NET code can reach it. Each method hands the
 * native pointer held in swigCPtr, plus any arguments, to a matching CyneNix entry point and turns
 * the result into a managed wrapper or value. After every native call the method checks
 * SWIGPendingException.Pending and rethrows any error that the call left waiting. Methods that
 * return objects or object ids consult the current MemoryTransaction first: when one is open, the
 * transaction holds the owning wrapper and the caller gets a non-owning one. Dispose releases the
 * native object only while this wrapper still holds ownership.
 */
namespace Teigha.Arc {
using System;
/// <summary>
/// Sits on top of AECDbDispPropsOpeningBase, which receives the upcast pointer and keeps the
/// swigCMemOwn flag that Dispose reads here. Overrides such as isA, queryX, dxfInFields and
/// SetDbProperties send the base-class calls to the door-specific native entry points.
/// </summary>
public class AECDbDispPropsDoor : global::Teigha.Arc.AECDbDispPropsOpeningBase {
  /// <summary>
  /// Pairs this wrapper with the raw native pointer. Every instance method passes it to CyneNix. It
  /// becomes a zero handle once Dispose has run.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  private System.Object locker = new System.Object();

  /// <summary>
  /// Hidden from editors because callers normally get instances through createObject, cast or the
  /// getters, not by passing raw pointers. The base receives the pointer converted by
  /// AECDbDispPropsDoor_SWIGUpcast together with cMemoryOwn, so both layers refer to the same
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsDoor(IntPtr cPtr, bool cMemoryOwn) : base(Teigha.Arc.CyneNix.AECDbDispPropsDoor_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeps the pointer as it was passed in, not upcast, so later calls into the door-specific
    // entry points get the pointer type they expect.
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls as an argument. A null wrapper gives a
  /// handle with IntPtr.Zero rather than a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsDoor obj) {
    // For example, getCPtr(null) yields HandleRef(null, IntPtr.Zero), so a null argument reaches
    // the native side as a zero pointer.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Tears the wrapper down under a lock on the instance, so two threads disposing the same wrapper
  /// cannot both reach the delete call.
  /// </summary>
  protected
  override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper has already been disposed. A second call then skips
      // straight to base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. A non-owning wrapper, such as the one
        // returned while a MemoryTransaction is open, just drops its handle, and the transaction's
        // owning copy remains responsible.
        if (swigCMemOwn) {
          // The flag is cleared before delete is called, so a repeated Dispose cannot reach the
          // delete call again even if the handle were still set.
          swigCMemOwn = false;
          Teigha.Arc.CyneNix.delete_AECDbDispPropsDoor(swigCPtr);
        }
        // Zeroing the handle stops later instance calls on this wrapper from reusing the released
        // pointer value.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not anything was deleted, so the base can clear its own upcast handle as
      // well.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Reinterprets an arbitrary OdRxObject as a door display-properties wrapper through the native
  /// cast entry point. It is declared new so that it hides the base class's cast of the same name
  /// rather than overriding it.
  /// </summary>
  public new static Teigha.Arc.AECDbDispPropsDoor cast(Teigha.Core.OdRxObject pObj) {
      // The transaction is read before the native call, so the ownership decision below follows
      // whatever transaction was current when cast was entered.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      Teigha.Arc.AECDbDispPropsDoor retVal = null;
      // With an open transaction, two wrappers are made around the same pointer. The one created
      // with true owns the native object and is registered with the transaction. The one created
      // with false is returned. Disposing the returned wrapper only clears its handle.
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDbDispPropsDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDoor), ret, true));
        retVal = (Teigha.Arc.AECDbDispPropsDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDoor), ret, false);
      } else {
        // Without a transaction, the caller's wrapper owns the native object, and disposing it
        // runs the delete path in Dispose.
        retVal = (Teigha.Arc.AECDbDispPropsDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDoor), ret, true);
      }
      // The check follows wrapper creation, so on a native error the owning wrapper has already
      // been added to any open transaction before the exception propagates.
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Returns the native class descriptor for this type. The wrapper is created with ownership
  /// false, so disposing it never deletes the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), Teigha.Arc.CyneNix.AECDbDispPropsDoor_desc(), false);
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Same as desc but resolved through this instance's pointer, so it reports the runtime class of
  /// the native object. The result is also non-owning.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), Teigha.Arc.CyneNix.AECDbDispPropsDoor_isA(swigCPtr), false);
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Looks up a protocol extension for protocolClass. The result is wrapped through
  /// odrxCreateObjectInternal without a target type and without ownership, so the caller receives
  /// whatever wrapper that helper produces for the pointer.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECDbDispPropsDoor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Creates a new native object and follows the same transaction ownership split as cast. Outside
  /// a transaction, the caller owns the new object and must dispose it to release it.
  /// </summary>
  public static Teigha.Arc.AECDbDispPropsDoor createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_createObject();
      Teigha.Arc.AECDbDispPropsDoor retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDbDispPropsDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDoor), ret, true));
        retVal = (Teigha.Arc.AECDbDispPropsDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDoor), ret, false);
      } else {
        retVal = (Teigha.Arc.AECDbDispPropsDoor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispPropsDoor), ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Returns the type code reported by the native object as an unsigned 16-bit value, with no
  /// conversion on the managed side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECType(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the native pointer and returns nothing. Any failure surfaces through the
  /// pending-exception check.
  /// </summary>
  public void referenceModule() {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_referenceModule(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the DXF filer. The native side returns a plain int, which is
  /// converted to OdResult without range checking.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    // An int that matches no OdResult member still converts and comes back as an unnamed enum
    // value.
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the DXF filer. Unlike dxfInFields, it reports no status and
  /// signals errors only through exceptions.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup keyed on a database. bCreateIfNotFound is passed straight through. The returned
  /// OdDbObjectId wrapper follows the same transaction ownership split used for objects.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        // The owning OdDbObjectId goes to the transaction, and the caller's copy is built with
        // false around the same pointer.
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// This overload calls a separate native entry point and supplies no create flag, so the
  /// behaviour when nothing is found is decided on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Like GetAECDictionary, but keyed on a database object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Flagless form of GetAECDictionaryExt. As with the other one-argument overloads, it calls its
  /// own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Returns an object id for the given database. It uses the same ownership handling as the other
  /// id getters.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Looks up by database and strName. The string is passed to the native call as is, with no
  /// managed-side validation.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Unnamed overload. It calls a distinct native entry point rather than forwarding a default name
  /// from C#.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Name lookup keyed on a database object. It has no unnamed overload, unlike GetAECObject.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Creates by database and strName and returns the id. The returned wrapper's ownership depends
  /// on whether a MemoryTransaction is current.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Unnamed creation overload. It calls its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Creation keyed on a database object plus a name. It uses the same id ownership handling as the
  /// other static helpers.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Unnamed form of CreateAECObjectExt. It calls a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retVal = new Teigha.TD.OdDbObjectId(ret, false);
      } else {
        retVal = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Returns one display component through the same transaction split. Because it uses
  /// odrxCreateObjectInternal, the returned wrapper's runtime type comes from that helper and is
  /// then cast to AECDispCompEnt.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetPanelComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetPanelComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        // If the helper produced a wrapper that is not an AECDispCompEnt, this cast throws
        // InvalidCastException before the wrapper is registered with the transaction.
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, reading a different native component.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetFrameComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetFrameComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, reading a different native component.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetStopComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetStopComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, reading a different native component.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetSwingComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetSwingComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, reading a different native component.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetGlassComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetGlassComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same pattern as GetPanelComp, reading a different native component.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetDirectionComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetDirectionComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// First of the Above variants. Each calls its own native getter with the same wrapping and
  /// ownership rules.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetPanelAboveComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetPanelAboveComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same wrapping and ownership rules as GetPanelAboveComp.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetFrameAboveComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetFrameAboveComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same wrapping and ownership rules as GetPanelAboveComp.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetStopAboveComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetStopAboveComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same wrapping and ownership rules as GetPanelAboveComp.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetSwingAboveComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetSwingAboveComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// First of the Below variants, built the same way as the Above group.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetPanelBelowComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetPanelBelowComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same pattern as GetPanelBelowComp.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetFrameBelowComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetFrameBelowComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same pattern as GetPanelBelowComp.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetStopBelowComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetStopBelowComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Last of the Below component getters. Like all the component getters, it is virtual, so a
  /// subclass can replace it.
  /// </summary>
  public virtual Teigha.Arc.AECDispCompEnt GetSwingBelowComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetSwingBelowComp(swigCPtr);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Reads a flag held by the native object. SetIsStraightSwing writes the same value.
  /// </summary>
  public bool IsStraightSwing() {
    bool ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_IsStraightSwing(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the flag through the native setter and returns nothing. Errors come back only as
  /// exceptions.
  /// </summary>
  public void SetIsStraightSwing(bool bStraight) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetIsStraightSwing(swigCPtr, bStraight);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call fills dPercent through the out parameter and returns a bool separately.
  /// Callers should check the bool before relying on dPercent, since the managed code does not
  /// inspect either value.
  /// </summary>
  public bool GetOverrideOpenPercent(out double dPercent) {
    bool ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetOverrideOpenPercent(swigCPtr, out dPercent);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the percentage. There is no clamping on the managed side, so any double, including
  /// negative or NaN values, reaches the native setter.
  /// </summary>
  public void SetOpenPercent(double dPercent) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetOpenPercent(swigCPtr, dPercent);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the override flag separately from the value. SetOpenPercent and this call are independent
  /// native calls with no ordering enforced here.
  /// </summary>
  public void SetIsOpenPercentOverriden(bool bOverriden) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetIsOpenPercentOverriden(swigCPtr, bOverriden);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads a flag held by the native object. SetIsReverseChevrons is its setter.
  /// </summary>
  public bool IsReverseChevrons() {
    bool ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_IsReverseChevrons(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the flag straight to the native setter.
  /// </summary>
  public void SetIsReverseChevrons(bool bReverse) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetIsReverseChevrons(swigCPtr, bReverse);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads a flag held by the native object. SetIsMuntinsBlockDisabled is its setter.
  /// </summary>
  public bool IsMuntinsBlockDisabled() {
    bool ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_IsMuntinsBlockDisabled(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the flag straight to the native setter. The managed code does not touch the block list
  /// or count.
  /// </summary>
  public void SetIsMuntinsBlockDisabled(bool bDisable) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetIsMuntinsBlockDisabled(swigCPtr, bDisable);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the block count as uint, the same type GetMuntinsBlockByIndex takes as its index.
  /// </summary>
  public uint GetMuntinsBlockCount() {
    uint ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetMuntinsBlockCount(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fetches one block by index. The index goes to the native side unchecked, and the result is
  /// wrapped and cast like the component getters.
  /// </summary>
  public Teigha.Arc.AECDispCompEnt GetMuntinsBlockByIndex(uint iIndex) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetMuntinsBlockByIndex(swigCPtr, iIndex);
      Teigha.Arc.AECDispCompEnt retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Returns the whole block collection as an AECImpArray wrapper under the usual transaction
  /// ownership split.
  /// </summary>
  public Teigha.Arc.AECImpArray GetMuntinsBlocks() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetMuntinsBlocks(swigCPtr);
      Teigha.Arc.AECImpArray retVal = null;
      if (mt != null) {
        mt.AddObject((Teigha.Arc.AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retVal = (Teigha.Arc.AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        retVal = (Teigha.Arc.AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Applies properties from the given database through the native side. It overrides the base hook
  /// and returns no status.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a double read from the native object. SetArrowHeadSize writes the same value.
  /// </summary>
  public double GetArrowHeadSize() {
    double ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetArrowHeadSize(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dSize through unvalidated.
  /// </summary>
  public void SetArrowHeadSize(double dSize) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetArrowHeadSize(swigCPtr, dSize);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a double read from the native object. SetArrowOffset writes the same value.
  /// </summary>
  public double GetArrowOffset() {
    double ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_GetArrowOffset(swigCPtr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes dOffset through unvalidated.
  /// </summary>
  public void SetArrowOffset(double dOffset) {
    Teigha.Arc.CyneNix.AECDbDispPropsDoor_SetArrowOffset(swigCPtr, dOffset);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it can be asked about a raw native pointer before any wrapper
  /// exists for it. The returned string comes straight from the native call.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = Teigha.Arc.CyneNix.AECDbDispPropsDoor_getRealClassName(ptr);
    if (Teigha.Arc.CyneNix.SWIGPendingException.Pending) throw Teigha.Arc.CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base member of the same name and forwards to drawableType, so both names give the
  /// same result for this class.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
