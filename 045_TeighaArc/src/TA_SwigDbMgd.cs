/*
 * Wraps four native display-representation classes as managed types. Each wrapper keeps a
 * HandleRef to its own native pointer, while its base constructor gets a pointer upcast by CyneNix
 * for the parent level. Most methods forward to a matching CyneNix entry point, then throw any
 * exception CyneNix.SWIGPendingException reports before returning. The cast and createObject
 * factories build wrappers through Helpers.odrxCreateObjectInternalUniversal; when a
 * MemoryTransaction is current, they register one wrapper with it and return another. Dispose
 * deletes the native object only while the ownership flag is set, then always calls the base
 * Dispose.
 */
namespace Teigha.Arc {

using Teigha.Core;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper whose base chain goes through AECDbDispRepWindow, so the same native object is
/// reachable from each level, each level holding its own pointer.
/// </summary>
public class AECDbDispRepWindowXSection : AECDbDispRepWindow {
  /// <summary>
  /// Native pointer for this class level, kept apart from the upcast pointer the base class stores;
  /// Dispose resets it to IntPtr.Zero after release.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The cPtr stored here is the raw pointer, while base receives
  /// CyneNix.AECDbDispRepWindowXSection_SWIGUpcast(cPtr); cMemoryOwn goes to base, where Dispose
  /// later reads it as swigCMemOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowXSection(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a HandleRef for passing this object to CyneNix calls; a null obj yields a HandleRef
  /// around IntPtr.Zero rather than throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWindowXSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two concurrent Dispose calls cannot both reach the delete call for
  /// the same pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zeroed handle means an earlier Dispose already ran, so a second call skips deletion and
      // only reaches base.Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is cleared before the delete, so a base Dispose that checks the same flag
        // will not delete the native object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowXSection(swigCPtr);
        }
        // Zeroing the handle makes getCPtr return IntPtr.Zero for a disposed wrapper instead of a
        // dangling pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called even when the handle was already zero, so the base levels still get to release
      // their own pointers.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks CyneNix to cast pObj's native pointer to this class; pObj may be null, since
  /// OdRxObject.getCPtr turns null into IntPtr.Zero.
  /// </summary>
  public new static AECDbDispRepWindowXSection cast(OdRxObject pObj) {
    // The current transaction is read before the cast, and it decides which ownership flags the
    // wrappers below are built with.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepWindowXSection_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepWindowXSection ret = null;
    // With a transaction, two wrappers are built for one cPtr: the one passed to mt.AddObject is
    // requested with ownership true, and the returned one with false, so disposing the returned
    // wrapper never runs the delete call.
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepWindowXSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowXSection), cPtr, true));
      ret = (AECDbDispRepWindowXSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowXSection), cPtr, false);
    }
    else {
      // With no transaction, the caller gets the only wrapper, requested with ownership true.
      ret = (AECDbDispRepWindowXSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowXSection), cPtr, true);
    }
    // This check comes after the wrappers are built, so a pending exception is thrown even though
    // a wrapper may already be registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static class description; the wrapper is requested with ownership false, so disposing it does
  /// not delete the native description.
  /// </summary>
  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWindowXSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this passes swigCPtr, so the answer comes from the native object's runtime class
  /// and may be a subclass of this type.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepWindowXSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses Helpers.odrxCreateObjectInternal without a type argument, so the wrapper type is left to
  /// that helper, and it is requested with ownership false.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowXSection_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: an owning wrapper goes to the current transaction if there is
  /// one, and a non-owning one is returned.
  /// </summary>
  public static AECDbDispRepWindowXSection createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepWindowXSection_createObject();
    AECDbDispRepWindowXSection ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepWindowXSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowXSection), cPtr, true));
      ret = (AECDbDispRepWindowXSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowXSection), cPtr, false);
    }
    else {
      ret = (AECDbDispRepWindowXSection)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowXSection), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWindowXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards only to CyneNix and returns nothing; the only failure signal is a pending exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRepWindowXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields from pFiler into the native object and returns the native int reinterpreted as
  /// OdResult.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepWindowXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int is cast straight to OdResult with no range check, so a value outside the enum passes
    // through as is.
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes fields through pFiler; errors surface only as a pending exception, since there is no
  /// return value.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw IntPtr rather than a HandleRef, so it can name the class of a pointer
  /// that has no wrapper yet.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWindowXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType; being virtual, subclasses can override this entry
  /// point on its own.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}

/// <summary>
/// Wraps the zone representation directly on AECDbDispRep; the two plan classes below derive from
/// it, so its Dispose runs as their base step.
/// </summary>
public class AECDbDispRepZone : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepZone(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepZone_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepZone obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When reached from a subclass Dispose, swigCMemOwn is already false, so this level only zeroes
  /// its own handle and skips delete_AECDbDispRepZone.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepZone(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Continues the chain to AECDbDispRep, which runs with the ownership flag as this level left
      // it.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If the native cast returns IntPtr.Zero, the outcome depends on how
  /// Helpers.odrxCreateObjectInternalUniversal handles a zero pointer.
  /// </summary>
  public new static AECDbDispRepZone cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepZone_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepZone ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepZone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZone), cPtr, true));
      ret = (AECDbDispRepZone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZone), cPtr, false);
    }
    else {
      ret = (AECDbDispRepZone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZone), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepZone_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepZone_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocolClass handle is taken through OdRxClass.getCPtr, so a null argument reaches
  /// CyneNix as IntPtr.Zero.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepZone_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A transaction present at creation takes the owning wrapper, and the caller's copy stays
  /// non-owning for its whole life.
  /// </summary>
  public static AECDbDispRepZone createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepZone_createObject();
    AECDbDispRepZone ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepZone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZone), cPtr, true));
      ret = (AECDbDispRepZone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZone), cPtr, false);
    }
    else {
      ret = (AECDbDispRepZone)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZone), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepZone_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepZone_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same int-to-OdResult conversion as the other dxfInFields overrides, here bound to the zone
  /// entry point.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepZone_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepZone_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepZone_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarder to drawableType for callers that use this virtual name.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}

/// <summary>
/// Plan-view subclass of AECDbDispRepZone; every override calls AECDbDispRepZonePlan100 entry
/// points rather than the zone ones.
/// </summary>
public class AECDbDispRepZonePlan100 : AECDbDispRepZone {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepZonePlan100(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepZonePlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepZonePlan100 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example for an owning wrapper: this level sees swigCMemOwn true, sets it false, and calls
  /// delete_AECDbDispRepZonePlan100 once; AECDbDispRepZone.Dispose then finds the flag false and
  /// only zeroes its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepZonePlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The cast is made against AECDbDispRepZonePlan100, so a zone object of a different class goes
  /// through the native cast and not through a managed type check.
  /// </summary>
  public new static AECDbDispRepZonePlan100 cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepZonePlan100_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepZonePlan100 ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepZonePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan100), cPtr, true));
      ret = (AECDbDispRepZonePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan100), cPtr, false);
    }
    else {
      ret = (AECDbDispRepZonePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepZonePlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepZonePlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepZonePlan100_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object of this class; the ownership split by transaction is the same as
  /// in the other factories.
  /// </summary>
  public static AECDbDispRepZonePlan100 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepZonePlan100_createObject();
    AECDbDispRepZonePlan100 ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepZonePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan100), cPtr, true));
      ret = (AECDbDispRepZonePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan100), cPtr, false);
    }
    else {
      ret = (AECDbDispRepZonePlan100)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan100), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the zone type code with this class's own native value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepZonePlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepZonePlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepZonePlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepZonePlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepZonePlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shadows the zone class's vb_drawableType; both end in the same drawableType call.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}

/// <summary>
/// Second plan-view subclass of AECDbDispRepZone, a sibling of the Plan100 wrapper with its own
/// AECDbDispRepZonePlan50 entry points.
/// </summary>
public class AECDbDispRepZonePlan50 : AECDbDispRepZone {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepZonePlan50(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepZonePlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepZonePlan50 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through delete_AECDbDispRepZonePlan50 only while it still owns the object; a
  /// non-owning wrapper from a transaction-era factory only zeroes its handles along the chain.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepZonePlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Passes control up to AECDbDispRepZone.Dispose and then AECDbDispRep, each clearing its own
      // pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The returned type is fixed by typeof(AECDbDispRepZonePlan50) in the helper calls, not by the
  /// runtime class of pObj.
  /// </summary>
  public new static AECDbDispRepZonePlan50 cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepZonePlan50_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepZonePlan50 ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepZonePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan50), cPtr, true));
      ret = (AECDbDispRepZonePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan50), cPtr, false);
    }
    else {
      ret = (AECDbDispRepZonePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepZonePlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepZonePlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepZonePlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a current transaction, the caller owns the new native object and must dispose the
  /// returned wrapper to release it.
  /// </summary>
  public static AECDbDispRepZonePlan50 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispRepZonePlan50_createObject();
    AECDbDispRepZonePlan50 ret = null;
    if (mt != null) {
      mt.AddObject(ret = (AECDbDispRepZonePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan50), cPtr, true));
      ret = (AECDbDispRepZonePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan50), cPtr, false);
    }
    else {
      ret = (AECDbDispRepZonePlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepZonePlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepZonePlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepZonePlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this class's fields from pFiler; the native result is cast to OdResult unchecked.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepZonePlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepZonePlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepZonePlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarder kept at this level as well, so each class in the chain exposes its own overridable
  /// vb_drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}

}
