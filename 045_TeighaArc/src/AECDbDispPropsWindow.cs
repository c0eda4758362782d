/*
 * Exposes a native window display-properties object to .NET as a thin wrapper around a native
 * pointer, with every operation forwarded through CyneNix using that pointer. Each call is
 * followed by a check of CyneNix.SWIGPendingException, so a native error comes back as a managed
 * exception thrown after the call returns. Methods that return wrapped objects choose who owns the
 * native memory: when a MemoryManager transaction is current, an owning wrapper is handed to that
 * transaction and the caller gets a non-owning one; otherwise the caller's wrapper owns it.
 * Dispose releases the native object only while this wrapper still owns it, then clears the
 * pointer so later disposals do nothing.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// Keeps its own handle to the native object next to the one held by the base class, so calls
/// specific to this class can pass their exact pointer.
/// </summary>
public class AECDbDispPropsWindow : AECDbDispPropsOpeningBase {
  /// <summary>
  /// Native pointer for this object, paired with this wrapper so the wrapper is not collected while
  /// a native call is using the handle; set to a zero handle after disposal.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class gets the pointer converted by CyneNix.AECDbDispPropsWindow_SWIGUpcast while
  /// this class keeps the unconverted one, so each level of the hierarchy holds the pointer its own
  /// native calls expect; cMemoryOwn says whether disposing should delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWindow(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWindow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument becomes a zero handle
  /// rather than a NullReferenceException, so null can be forwarded as a native null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsWindow obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so that two threads disposing at once cannot both reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means an earlier Dispose already ran, so the release is skipped and calling
      // Dispose again is harmless.
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the native delete, so the delete cannot run twice
          // for the same pointer, even if disposal is entered again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsWindow(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the memory, so a disposed
        // non-owning wrapper also stops pointing at the native object.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base class is disposed last, after this level has given up its pointer, so it can
      // release its own share of the object.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a general object wrapper into this type through the native cast; if the native side
  /// reports a failed conversion, the exception check below throws.
  /// </summary>
  public static new AECDbDispPropsWindow cast(Teigha.Core.OdRxObject pObj) {
  // The current transaction is read before the native call and decides which wrapper ends up
  // owning the result.
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDbDispPropsWindow ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  // With a transaction, two wrappers share the same pointer: the owning one (true) is stored in
  // the transaction and the returned one (false) is not, so disposing the returned wrapper never
  // deletes the native object and its release stays with the transaction.
  if(mt!=null)
  {
    mt.AddObject((AECDbDispPropsWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindow), retval, true));
    ret = (AECDbDispPropsWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindow), retval, false);
  }  else
  {
    // Without a transaction, the returned wrapper owns the pointer and its Dispose releases it.
    ret = (AECDbDispPropsWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindow), retval, true);
  }
    // The pending-exception check comes after the wrapper is built, so on failure the transaction
    // may already hold an owning wrapper for the result when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper (false), so disposing it does not delete
  /// the native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindow_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Runtime class of this instance, wrapped without ownership like desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindow_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Looks up the protocol extension for protocolClass on the native object; the result is wrapped
  /// without ownership and its type is picked by the untyped helper.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWindow_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Creates a new native instance; ownership follows the same transaction rule as cast, so without
  /// a transaction the caller must dispose the result to release it.
  /// </summary>
  public static new AECDbDispPropsWindow createObject() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDbDispPropsWindow ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_createObject();
  if(mt!=null)
  {
    mt.AddObject((AECDbDispPropsWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindow), retval, true));
    ret = (AECDbDispPropsWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindow), retval, false);
  }  else
  {
    ret = (AECDbDispPropsWindow)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindow), retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Type code reported by the native object; the numeric value has no meaning on the managed side.
  /// </summary>
  public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECDbDispPropsWindow_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Forwards to the native call and returns nothing; only the pending-exception check can signal a
  /// problem.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsWindow_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from a DXF filer; the native result comes back as an int and is
  /// cast straight to OdResult, so a code OdResult does not name still passes through unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsWindow_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
}
  
  /// <summary>
  /// Writes this object's fields to a DXF filer; failures show up only through the
  /// pending-exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsWindow_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object ids are wrapped with new OdDbObjectId(...) instead of the typed helper, and follow the
  /// same ownership split between transaction and caller as the object-returning methods.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Overload without bCreateIfNotFound; it calls a separate native entry point, so its behaviour
  /// when the dictionary is missing is decided there and not here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Same lookup, but starting from a database object instead of a database; bCreateIfNotFound is
  /// passed through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Object-based overload without the create flag; uses its own native entry point like the
  /// database overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Looks up an id in pDatabase; the returned id is owned by the transaction when one is current,
  /// otherwise by the caller.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Looks up an object id by strName in pDatabase; the string is passed to native code exactly as
  /// given, with no checks on the managed side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Overload without a name, routed to a different native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Name-based lookup that starts from a database object; it has a single overload, so a name is
  /// always required here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Creates an object named strName in pDatabase and returns its id, under the usual ownership
  /// rule for the returned wrapper.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Creation without a name goes through a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Creates the named object starting from pObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Unnamed creation starting from pObject.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  Teigha.TD.OdDbObjectId ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
  if(mt!=null)
  {
    mt.AddObject(new Teigha.TD.OdDbObjectId(retval, true));
    ret = new Teigha.TD.OdDbObjectId(retval, false);
  }  else
  {
    ret = new Teigha.TD.OdDbObjectId(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Returns the frame display component; the untyped helper builds the wrapper and the result is
  /// cast to AECDispCompEnt, so a wrapper of another runtime type would throw InvalidCastException.
  /// </summary>
  public virtual AECDispCompEnt GetFrameComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetFrameComp(swigCPtr);
  if(mt!=null)
  {
    // The owning wrapper goes to the transaction and the returned one does not own, the same split
    // used by createObject.
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Sash component, fetched and wrapped the same way as the frame component.
  /// </summary>
  public virtual AECDispCompEnt GetSashComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetSashComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Glass component; same fetch, cast and ownership steps.
  /// </summary>
  public virtual AECDispCompEnt GetGlassComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetGlassComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Swing component; same fetch, cast and ownership steps.
  /// </summary>
  public virtual AECDispCompEnt GetSwingComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetSwingComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Window component; same fetch, cast and ownership steps.
  /// </summary>
  public virtual AECDispCompEnt GetWindowComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetWindowComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// The Above and Below getters that follow are a separate set of components reached through their
  /// own native calls, each wrapped like GetFrameComp.
  /// </summary>
  public virtual AECDispCompEnt GetFrameAboveComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetFrameAboveComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Sash component in the Above set.
  /// </summary>
  public virtual AECDispCompEnt GetSashAboveComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetSashAboveComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Glass component in the Above set.
  /// </summary>
  public virtual AECDispCompEnt GetGlassAboveComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetGlassAboveComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Window component in the Above set.
  /// </summary>
  public virtual AECDispCompEnt GetWindowAboveComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetWindowAboveComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Frame component in the Below set.
  /// </summary>
  public virtual AECDispCompEnt GetFrameBelowComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetFrameBelowComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Sash component in the Below set.
  /// </summary>
  public virtual AECDispCompEnt GetSashBelowComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetSashBelowComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Glass component in the Below set.
  /// </summary>
  public virtual AECDispCompEnt GetGlassBelowComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetGlassBelowComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Window component in the Below set.
  /// </summary>
  public virtual AECDispCompEnt GetWindowBelowComp() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECDispCompEnt ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetWindowBelowComp(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// The return value and the out value both come from one native call; dOpenPercent is always
  /// assigned, as C# requires for an out parameter, whatever the returned bool is.
  /// </summary>
  public bool GetOverrideOpenPercent(out double dOpenPercent) {
    bool ret = CyneNix.AECDbDispPropsWindow_GetOverrideOpenPercent(swigCPtr, out dOpenPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Passes dPercent to native code unchanged; no range check is done on the managed side, so any
  /// double, including negative or NaN, reaches the native call.
  /// </summary>
  public void SetOpenPercent(double dPercent) {
    CyneNix.AECDbDispPropsWindow_SetOpenPercent(swigCPtr, dPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the override flag separately from the value; GetOverrideOpenPercent reports the flag as
  /// its result and the value through its out parameter.
  /// </summary>
  public void SetIsOpenPercentOverriden(bool bOverriden) {
    CyneNix.AECDbDispPropsWindow_SetIsOpenPercentOverriden(swigCPtr, bOverriden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads a flag from the native object; its matching setter is SetIsReverseChevrons.
  /// </summary>
  public bool IsReverseChevrons() {
    bool ret = CyneNix.AECDbDispPropsWindow_IsReverseChevrons(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  public void SetIsReverseChevrons(bool bReverse) {
    CyneNix.AECDbDispPropsWindow_SetIsReverseChevrons(swigCPtr, bReverse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the disable flag that SetIsMuntinsBlockDisabled sets; the muntins block list is reached
  /// through GetMuntinsBlockCount, GetMuntinsBlockByIndex and GetMuntinsBlocks.
  /// </summary>
  public bool IsMuntinsBlockDisabled() {
    bool ret = CyneNix.AECDbDispPropsWindow_IsMuntinsBlockDisabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  public void SetIsMuntinsBlockDisabled(bool bDisable) {
    CyneNix.AECDbDispPropsWindow_SetIsMuntinsBlockDisabled(swigCPtr, bDisable);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Count of muntins blocks as reported by native code; being a uint it cannot be negative.
  /// </summary>
  public uint GetMuntinsBlockCount() {
    uint ret = CyneNix.AECDbDispPropsWindow_GetMuntinsBlockCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// The index is a uint, so negative indices cannot be passed; any range check on iIndex is done
  /// by the native call, and a failure there comes back through the pending-exception check.
  /// </summary>
  public AECWindowMuntinsBlock GetMuntinsBlockByIndex(uint iIndex) {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECWindowMuntinsBlock ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetMuntinsBlockByIndex(swigCPtr, iIndex);
  if(mt!=null)
  {
    // Wrapped with the untyped helper and cast to AECWindowMuntinsBlock, using the same ownership
    // split as the component getters.
    mt.AddObject((AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECWindowMuntinsBlock)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Returns the whole block collection as one AECImpArray wrapper rather than one wrapper per
  /// block.
  /// </summary>
  public AECImpArray GetMuntinsBlocks() {
  Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  AECImpArray ret=null;
  IntPtr retval = CyneNix.AECDbDispPropsWindow_GetMuntinsBlocks(swigCPtr);
  if(mt!=null)
  {
    mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
    ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
  }  else
  {
    ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
  }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}
  
  /// <summary>
  /// Applies database-dependent properties from pDb; getCPtr on a null pDb gives a zero handle,
  /// which is passed on to the native call.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsWindow_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and keyed by a raw pointer, so the class name can be read before any wrapper exists;
  /// new hides the base version for this type.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsWindow_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

/// <summary>
/// Forwards to drawableType so the value can be read through a separate virtual entry point that
/// subclasses may override.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
  return drawableType();
}
  
}

}
