/*
 * Wraps a native display-theme display-properties object so managed code can use it. Each member
 * passes the native pointer held in swigCPtr to a matching CyneNix entry point, then checks the
 * pending-exception slot and rethrows before returning. When a native pointer comes back,
 * ownership depends on whether a MemoryTransaction is current: with one, an owning wrapper is
 * registered with the transaction and a non-owning wrapper is returned; without one, the returned
 * wrapper owns the native object. Dispose deletes the native object only when this wrapper owns
 * it. The static AEC dictionary and object helpers work from a database or object rather than an
 * instance.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  using Teigha.Core;
  using Teigha.TD;

/// <summary>
/// Managed proxy whose base class receives an upcast pointer, while this class keeps the derived
/// pointer for its own native calls.
/// </summary>
public class AECDbDispPropsDisplayTheme : AECDbDispProps {
  /// <summary>
  /// Native pointer typed as this derived class. Dispose sets it to zero, so a second Dispose skips
  /// the delete.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsDisplayTheme(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDisplayTheme_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsDisplayTheme obj) {
    // A null wrapper maps to a HandleRef with a zero pointer, so native code receives a null
    // pointer and no NullReferenceException is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object is already disposed or was never attached. The delete is
        // skipped, but base.Dispose still runs.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete, so a re-entrant Dispose cannot
            // delete the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsDisplayTheme(swigCPtr);
          }
          // The handle is reset whether or not this wrapper owned the object, so any later call
          // through this wrapper passes a null pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after the derived pointer is cleared, letting the base class release its own handle.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispPropsDisplayTheme cast(OdRxObject pObj) {
    // The current transaction is read before the native call. It decides which of the two wrappers
    // owns the result.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsDisplayTheme ret = null;
    if (mt != null)
      {
      // With a transaction, the wrapper created with true goes to the transaction. The returned
      // wrapper is created with false and never deletes the native object; releasing it is left to
      // the transaction's copy.
      mt.AddObject(((AECDbDispPropsDisplayTheme)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDisplayTheme), cPtr, true)));
  ret = (AECDbDispPropsDisplayTheme)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDisplayTheme), cPtr, false);
}
else
{
  // Without a transaction, the caller's wrapper owns the native object and must be disposed to
  // free it.
  ret = (AECDbDispPropsDisplayTheme)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDisplayTheme), cPtr, true);
}
    // The wrapper has already been built at this point, but a pending native exception still takes
    // precedence over the return value.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the result never deletes the
    // shared descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsDisplayTheme_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Returns the runtime class of this instance, wrapped without ownership just like desc.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsDisplayTheme_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // No target type is given, so odrxCreateObjectInternal picks the wrapper type for the
    // protocol-extension object it returns. The result does not own the object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDisplayTheme_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split between transaction and caller as cast.
  /// </summary>
  public static new AECDbDispPropsDisplayTheme createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_createObject();
    AECDbDispPropsDisplayTheme ret = null;
    if (mt != null)
      {
      mt.AddObject(((AECDbDispPropsDisplayTheme)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDisplayTheme), cPtr, true)));
  ret = (AECDbDispPropsDisplayTheme)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDisplayTheme), cPtr, false);
}
else
{
  ret = (AECDbDispPropsDisplayTheme)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDisplayTheme), cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  public override ushort GetAECType() {
    // The native value is returned unchanged, with no range check.
    ushort ret = CyneNix.AECDbDispPropsDisplayTheme_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsDisplayTheme_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int is cast straight to OdResult without validation, so any code the native side
    // returns passes through to the caller.
    int ret = CyneNix.AECDbDispPropsDisplayTheme_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer. Only pending native exceptions surface here.
    CyneNix.AECDbDispPropsDisplayTheme_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static helper that needs no instance pointer. bCreateIfNotFound is passed through to native
  /// code, and the returned id wrapper follows the same transaction ownership rule as cast.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Calls a separate native overload with no creation flag, so whether a missing dictionary gets
  /// created is decided natively.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Same as GetAECDictionary, but the lookup starts from an object instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Object-based overload without the creation flag. It calls its own native entry point.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Returns an id wrapper for the database-level standard object, with ownership split as in cast.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// strName is marshalled as a managed string to the native lookup.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Overload without a name. It uses its own native entry point, so no default name is applied on
  /// the managed side.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Name lookup that starts from an object rather than a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Returns an id for a named object created in the database, with the same ownership rule as
  /// cast.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Creation overload without a name. It calls a distinct native entry point.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Creates the named object starting from another object instead of a database.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Object-based creation overload without a name.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null)
      {
      mt.AddObject((new OdDbObjectId(cPtr, true)));
  ret = new OdDbObjectId(cPtr, false);
}
else
{
  ret = new OdDbObjectId(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Forwards the database to native code, which applies the properties to this instance.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsDisplayTheme_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper type is chosen by odrxCreateObjectInternal and then cast to AECDispCompEnt, so a
  /// wrapper of another type throws InvalidCastException. With a transaction, the returned
  /// component does not own its native object.
  /// </summary>
  public AECDispCompEnt GetOuterFrameComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetOuterFrameComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
      {
      mt.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true)));
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
}
else
{
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Same wrapping and ownership rules as GetOuterFrameComp, for the grid-lines component.
  /// </summary>
  public AECDispCompEnt GetGridLinesComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetGridLinesComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
      {
      mt.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true)));
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
}
else
{
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Same pattern as GetOuterFrameComp, for the title-text component.
  /// </summary>
  public AECDispCompEnt GetTitleTextComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetTitleTextComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
      {
      mt.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true)));
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
}
else
{
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Same pattern as GetOuterFrameComp, for the data-text component.
  /// </summary>
  public AECDispCompEnt GetDataTextComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetDataTextComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
      {
      mt.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true)));
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
}
else
{
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Same pattern as GetOuterFrameComp, for the disabled-marker component.
  /// </summary>
  public AECDispCompEnt GetDisabledMarkerComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  {
    IntPtr cPtr = CyneNix.AECDbDispPropsDisplayTheme_GetDisabledMarkerComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
      {
      mt.AddObject(((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true)));
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
}
else
{
  ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
}
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

  /// <summary>
  /// Static and takes a raw pointer, so it can name the native class before any wrapper exists for
  /// it.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsDisplayTheme_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder that returns whatever the inherited drawableType returns, so subclasses can
  /// override it.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
		return drawableType();
	}
}
}
