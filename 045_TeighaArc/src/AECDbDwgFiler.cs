/*
 * Wraps a native filer object that reads and writes drawing-database data, adding architectural
 * types such as coordinate systems, matrices, planes, variants, modeler bodies, smart references
 * and typed arrays. Every method passes the native pointer held in swigCPtr to a matching CyneNix
 * entry point. Right after the call it checks CyneNix.SWIGPendingException and rethrows whatever
 * the native side recorded, so a native failure reaches the caller as a managed exception.
 * Instances come from the constructor, cast or createObject; the last two hand ownership to the
 * current MemoryTransaction when one exists. Dispose deletes the native object only when this
 * wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDwgFiler : Teigha.TD.OdDbDwgFiler {
  /// <summary>
  /// Holds the pointer as this derived type, while the base class keeps the upcast pointer.
  /// HandleRef keeps this wrapper reachable for the whole native call, so the finalizer cannot
  /// delete the native object partway through. Dispose resets it to IntPtr.Zero, which turns later
  /// Dispose calls into no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose, so two threads disposing the same wrapper cannot both
  /// reach the native delete.
  /// </summary>
  private Object locker = new Object();

  /// <summary>
  /// Interop constructor. The pointer goes through AECDbDwgFiler_SWIGUpcast before it reaches the
  /// base class, so the base holds a pointer typed for OdDbDwgFiler. cMemoryOwn decides whether
  /// Dispose deletes the native object, so pass true only for a pointer nothing else will free.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDwgFiler(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDwgFiler_SWIGUpcast(cPtr), cMemoryOwn) {
    // Keeps the original, non-upcast pointer, because the AECDbDwgFiler_* entry points expect this
    // type.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef with IntPtr.Zero, so callers such as setSource can pass null
  /// through as a null native pointer without a NullReferenceException here.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDwgFiler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~AECDbDwgFiler() {
    this.Dispose();
  }

  /// <summary>
  /// Safe to call more than once: the first call zeroes swigCPtr, and later calls skip straight to
  /// SuppressFinalize and base.Dispose. For example, an explicit Dispose deletes an owned object
  /// once, and the finalizer never runs afterwards.
  /// </summary>
  public override void Dispose() {
    // An already-zeroed pointer means this wrapper was disposed before or never held an object, so
    // there is nothing to delete.
    if(swigCPtr.Handle != IntPtr.Zero) {
      // swigCMemOwn is the inherited ownership flag. A non-owning wrapper, such as those returned
      // by source or database, never deletes the native object.
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again inside the lock because another thread may have deleted the object and
          // cleared the flag between the outer test and taking the lock.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete, so a re-entrant or later call cannot see
            // ownership and delete the same object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDwgFiler(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The pointer is zeroed even for non-owning wrappers, so this wrapper stops pointing at an
      // object it does not control.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Prevents the finalizer from running Dispose again after an explicit Dispose.
    GC.SuppressFinalize(this);
    // Lets the base class release its own state after this level has dropped its pointer.
    base.Dispose();
  }

  /// <summary>
  /// Converts any runtime object to this filer type on the native side. The way ownership of the
  /// resulting wrapper is settled depends on whether a memory transaction is active.
  /// </summary>
  new public static Teigha.Arc.AECDbDwgFiler cast(Teigha.Core.OdRxObject pObj)
       {Teigha.Core.MemoryTransaction new_throw_O = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retval = CyneNix.AECDbDwgFiler_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); Teigha.Arc.AECDbDwgFiler new_retval = null;

// When a transaction is active, an owning wrapper is registered with it and the caller receives a
// second, non-owning wrapper over the same pointer. Disposing the returned object then leaves the
// native object alone, and the transaction decides when it is released.
if(new_throw_O != null)
{
new_throw_O.AddObject(new_retval = (Teigha.Arc.AECDbDwgFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
new_retval = (Teigha.Arc.AECDbDwgFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
}
else
{
// With no transaction, the caller's wrapper owns the native object and its Dispose or finalizer
// releases it.
new_retval = (Teigha.Arc.AECDbDwgFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
}

 // The native error check runs only after the wrapper is built, so a recorded native exception
 // still surfaces before the value is returned.
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return new_retval;
}

  /// <summary>
  /// Returns the static class descriptor as a non-owning wrapper, so disposing the result never
  /// deletes the shared native descriptor.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() 
       {Teigha.Core.OdRxClass retval = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDwgFiler_desc(), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retval;}

  /// <summary>
  /// Returns the runtime class of this particular native instance, which can differ from desc()
  /// when the native object is a further subclass. The result is not owned.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() 
       {Teigha.Core.OdRxClass retval = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDwgFiler_isA(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retval;}

  /// <summary>
  /// Looks up the protocol extension registered for protocolClass. The result is wrapped without
  /// ownership, so the native side keeps control of its lifetime.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) 
       {Teigha.Core.OdRxObject retval = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDwgFiler_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retval;}

  /// <summary>
  /// Creates a new native filer. Ownership follows the same transaction rule as cast: registered
  /// with the active transaction if there is one, otherwise owned by the returned wrapper.
  /// </summary>
  new public static AECDbDwgFiler createObject() 
       {
       
       Teigha.Core.MemoryTransaction new_throw_O = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retval = CyneNix.AECDbDwgFiler_createObject(); Teigha.Arc.AECDbDwgFiler new_retval = null;

// Two wrappers share one pointer here. Only the one held by the transaction owns it, so keep the
// returned object no longer than the transaction.
if(new_throw_O != null)
{
new_throw_O.AddObject(new_retval = (Teigha.Arc.AECDbDwgFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true));
new_retval = (Teigha.Arc.AECDbDwgFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, false);
}
else
{
new_retval = (Teigha.Arc.AECDbDwgFiler)Teigha.Core.Helpers.odrxCreateObjectInternal(retval, true);
}

 // A failure inside native creation shows up here as a managed exception instead of a null or
 // partly built object.
 if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return new_retval;
       
       
       }

  /// <summary>
  /// Returns the filer this one forwards to, or null when the native side reports no source. The
  /// wrapper is typed as the base filer and does not own the object, so disposing it leaves the
  /// source alive.
  /// </summary>
  public Teigha.TD.OdDbDwgFiler source() {
    IntPtr cPtr = CyneNix.AECDbDwgFiler_source(swigCPtr);
    Teigha.TD.OdDbDwgFiler ret = (cPtr == IntPtr.Zero) ? null : new Teigha.TD.OdDbDwgFiler(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the underlying filer. A null argument is passed on as a null native pointer.
  /// </summary>
  public  void      setSource(Teigha.TD.OdDbDwgFiler pFiler)  {CyneNix.AECDbDwgFiler_setSource(swigCPtr, Teigha.TD.OdDbDwgFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Declared with new rather than override, so a call through an OdDbDwgFiler reference reaches
  /// the base method, not this one. Call it through an AECDbDwgFiler reference. The argument is
  /// passed unchanged to the native overload.
  /// </summary>
  new public virtual ushort rdVersion(ushort minSupportedVersion) {
    ushort ret = CyneNix.AECDbDwgFiler_rdVersion__SWIG_0(swigCPtr, minSupportedVersion); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload. It maps to a separate native entry point from the one-argument form,
  /// and like it, it hides the base member.
  /// </summary>
  new public virtual ushort rdVersion() {
    ushort ret = CyneNix.AECDbDwgFiler_rdVersion__SWIG_1(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other new members here, this is reached only through an AECDbDwgFiler reference.
  /// </summary>
  new public virtual void      wrVersion(ushort value)  {CyneNix.AECDbDwgFiler_wrVersion(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// From here on, the rd and wr members take the caller's object and pass its native pointer
  /// instead of returning a value. The caller must supply a live object of the matching type for
  /// both reading and writing.
  /// </summary>
  new public virtual void      rdCoordSystem(SWIGTYPE_p_AECECS value)  {CyneNix.AECDbDwgFiler_rdCoordSystem(swigCPtr, SWIGTYPE_p_AECECS.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrCoordSystem(SWIGTYPE_p_AECECS value)  {CyneNix.AECDbDwgFiler_wrCoordSystem(swigCPtr, SWIGTYPE_p_AECECS.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Matrix, plane, variant and query-info pairs share one calling shape: the object is passed by
  /// native pointer and nothing is returned.
  /// </summary>
  new public virtual void      rdMatrix3d(Teigha.Core.OdGeMatrix3d value)  {CyneNix.AECDbDwgFiler_rdMatrix3d(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrMatrix3d(Teigha.Core.OdGeMatrix3d value)  {CyneNix.AECDbDwgFiler_wrMatrix3d(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdPlane(Teigha.Core.OdGePlane value)  {CyneNix.AECDbDwgFiler_rdPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrPlane(Teigha.Core.OdGePlane value)  {CyneNix.AECDbDwgFiler_wrPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdVariant(Teigha.Arc.AECVariant value)  {CyneNix.AECDbDwgFiler_rdVariant(swigCPtr, Teigha.Arc.AECVariant.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrVariant(Teigha.Arc.AECVariant value)  {CyneNix.AECDbDwgFiler_wrVariant(swigCPtr, Teigha.Arc.AECVariant.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdQueryInfo(Teigha.Arc.AECQueryInfo value)  {CyneNix.AECDbDwgFiler_rdQueryInfo(swigCPtr, Teigha.Arc.AECQueryInfo.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrQueryInfo(Teigha.Arc.AECQueryInfo value)  {CyneNix.AECDbDwgFiler_wrQueryInfo(swigCPtr, Teigha.Arc.AECQueryInfo.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Segment values use the facet-modeler Segment2D type, not a Core geometry type.
  /// </summary>
  new public virtual void      rdSegment2d(Teigha.FacetModeler.Segment2D value)  {CyneNix.AECDbDwgFiler_rdSegment2d(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrSegment2d(Teigha.FacetModeler.Segment2D value)  {CyneNix.AECDbDwgFiler_wrSegment2d(swigCPtr, Teigha.FacetModeler.Segment2D.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Two separate native entry points handle modeler bodies: a plain pair and an Opt pair. Use the
  /// same pair when reading as when writing, since they call different native functions.
  /// </summary>
  new public virtual void      rdModelerData(Teigha.Arc.Body_AModeler value)  {CyneNix.AECDbDwgFiler_rdModelerData(swigCPtr, Teigha.Arc.Body_AModeler.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrModelerData(Teigha.Arc.Body_AModeler value)  {CyneNix.AECDbDwgFiler_wrModelerData(swigCPtr, Teigha.Arc.Body_AModeler.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdModelerDataOpt(Teigha.Arc.Body_AModeler value)  {CyneNix.AECDbDwgFiler_rdModelerDataOpt(swigCPtr, Teigha.Arc.Body_AModeler.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrModelerDataOpt(Teigha.Arc.Body_AModeler value)  {CyneNix.AECDbDwgFiler_wrModelerDataOpt(swigCPtr, Teigha.Arc.Body_AModeler.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Three read variants exist for smart references: plain, dimension and property-set override.
  /// Each has a matching write below, and each maps to its own native entry point.
  /// </summary>
  new public virtual void      rdSmartReference(SWIGTYPE_p_AECSmartReference value)  {CyneNix.AECDbDwgFiler_rdSmartReference(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdSmartReferenceDimension(SWIGTYPE_p_AECSmartReference value)  {CyneNix.AECDbDwgFiler_rdSmartReferenceDimension(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdSmartReferencePropSetOverride(SWIGTYPE_p_AECSmartReference value)  {CyneNix.AECDbDwgFiler_rdSmartReferencePropSetOverride(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrSmartReference(SWIGTYPE_p_AECSmartReference value)  {CyneNix.AECDbDwgFiler_wrSmartReference(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrSmartReferenceDimension(SWIGTYPE_p_AECSmartReference value)  {CyneNix.AECDbDwgFiler_wrSmartReferenceDimension(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrSmartReferencePropSetOverride(SWIGTYPE_p_AECSmartReference value)  {CyneNix.AECDbDwgFiler_wrSmartReferencePropSetOverride(swigCPtr, SWIGTYPE_p_AECSmartReference.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Writes an AECImpArray through its own native entry point. No matching rdArrayOpt member
  /// appears in this class.
  /// </summary>
  new public virtual void      wrArrayOpt(Teigha.Arc.AECImpArray value)  {CyneNix.AECDbDwgFiler_wrArrayOpt(swigCPtr, Teigha.Arc.AECImpArray.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Each typed-array member takes a native vector wrapper for its element type; the opaque
  /// SWIGTYPE_p_* types are only carriers for those pointers.
  /// </summary>
  new public virtual void      rdArrayDouble(SWIGTYPE_p_std__vectorT_double_t value)  {CyneNix.AECDbDwgFiler_rdArrayDouble(swigCPtr, SWIGTYPE_p_std__vectorT_double_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayDouble(SWIGTYPE_p_std__vectorT_double_t value)  {CyneNix.AECDbDwgFiler_wrArrayDouble(swigCPtr, SWIGTYPE_p_std__vectorT_double_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayPoint2d(SWIGTYPE_p_std__vectorT_OdGePoint2d_t value)  {CyneNix.AECDbDwgFiler_rdArrayPoint2d(swigCPtr, SWIGTYPE_p_std__vectorT_OdGePoint2d_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayPoint2d(SWIGTYPE_p_std__vectorT_OdGePoint2d_t value)  {CyneNix.AECDbDwgFiler_wrArrayPoint2d(swigCPtr, SWIGTYPE_p_std__vectorT_OdGePoint2d_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayVector2d(SWIGTYPE_p_std__vectorT_OdGeVector2d_t value)  {CyneNix.AECDbDwgFiler_rdArrayVector2d(swigCPtr, SWIGTYPE_p_std__vectorT_OdGeVector2d_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayVector2d(SWIGTYPE_p_std__vectorT_OdGeVector2d_t value)  {CyneNix.AECDbDwgFiler_wrArrayVector2d(swigCPtr, SWIGTYPE_p_std__vectorT_OdGeVector2d_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// Point3d, Int32 and UInt32 arrays use the Core vector wrapper types, while the other element
  /// types use opaque pointer types. Pass the exact type each signature names.
  /// </summary>
  new public virtual void      rdArrayPoint3d(Teigha.Core.StdVectorOdGePoint3d value)  {CyneNix.AECDbDwgFiler_rdArrayPoint3d(swigCPtr, Teigha.Core.StdVectorOdGePoint3d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayPoint3d(Teigha.Core.StdVectorOdGePoint3d value)  {CyneNix.AECDbDwgFiler_wrArrayPoint3d(swigCPtr, Teigha.Core.StdVectorOdGePoint3d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayVector3d(SWIGTYPE_p_std__vectorT_OdGeVector3d_t value)  {CyneNix.AECDbDwgFiler_rdArrayVector3d(swigCPtr, SWIGTYPE_p_std__vectorT_OdGeVector3d_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayVector3d(SWIGTYPE_p_std__vectorT_OdGeVector3d_t value)  {CyneNix.AECDbDwgFiler_wrArrayVector3d(swigCPtr, SWIGTYPE_p_std__vectorT_OdGeVector3d_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayInt32(Teigha.Core.IntVectorStd value)  {CyneNix.AECDbDwgFiler_rdArrayInt32(swigCPtr, Teigha.Core.IntVectorStd.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayInt32(Teigha.Core.IntVectorStd value)  {CyneNix.AECDbDwgFiler_wrArrayInt32(swigCPtr, Teigha.Core.IntVectorStd.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayUInt32(Teigha.Core.StdVectorOdUInt32 value)  {CyneNix.AECDbDwgFiler_rdArrayUInt32(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayUInt32(Teigha.Core.StdVectorOdUInt32 value)  {CyneNix.AECDbDwgFiler_wrArrayUInt32(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayInt16(SWIGTYPE_p_std__vectorT_OdInt16_t value)  {CyneNix.AECDbDwgFiler_rdArrayInt16(swigCPtr, SWIGTYPE_p_std__vectorT_OdInt16_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayInt16(SWIGTYPE_p_std__vectorT_OdInt16_t value)  {CyneNix.AECDbDwgFiler_wrArrayInt16(swigCPtr, SWIGTYPE_p_std__vectorT_OdInt16_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayUInt16(SWIGTYPE_p_std__vectorT_OdUInt16_t value)  {CyneNix.AECDbDwgFiler_rdArrayUInt16(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayUInt16(SWIGTYPE_p_std__vectorT_OdUInt16_t value)  {CyneNix.AECDbDwgFiler_wrArrayUInt16(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// The four object-id array kinds (hard pointer, soft pointer, hard ownership, soft ownership)
  /// all take the same vector type but call different native functions, matching the single-id
  /// members further down.
  /// </summary>
  new public virtual void      rdArrayHardPointerId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_rdArrayHardPointerId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayHardPointerId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_wrArrayHardPointerId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArraySoftPointerId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_rdArraySoftPointerId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArraySoftPointerId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_wrArraySoftPointerId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArrayHardOwnershipId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_rdArrayHardOwnershipId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayHardOwnershipId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_wrArrayHardOwnershipId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      rdArraySoftOwnershipId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_rdArraySoftOwnershipId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArraySoftOwnershipId(SWIGTYPE_p_std__vectorT_OdDbObjectId_t value)  {CyneNix.AECDbDwgFiler_wrArraySoftOwnershipId(swigCPtr, SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  /// <summary>
  /// String arrays go through the native string vector type, not a managed string array.
  /// </summary>
  new public virtual void      rdArrayString(SWIGTYPE_p_std__vectorT_OdString_t value)  {CyneNix.AECDbDwgFiler_rdArrayString(swigCPtr, SWIGTYPE_p_std__vectorT_OdString_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}
  new public virtual void      wrArrayString(SWIGTYPE_p_std__vectorT_OdString_t value)  {CyneNix.AECDbDwgFiler_wrArrayString(swigCPtr, SWIGTYPE_p_std__vectorT_OdString_t.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}

  /// <summary>
  /// Returns the database bound to this filer, or null. The wrapper does not own it, so disposing
  /// the result leaves the database open.
  /// </summary>
  public override Teigha.TD.OdDbDatabase database() {
    IntPtr cPtr = CyneNix.AECDbDwgFiler_database(swigCPtr);
    Teigha.TD.OdDbDatabase ret = (cPtr == IntPtr.Zero) ? null : new Teigha.TD.OdDbDatabase(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native integer status is cast straight to OdResult, so an unknown code appears as an
  /// unnamed enum value instead of an error.
  /// </summary>
  public override Teigha.Core.OdResult filerStatus() {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDwgFiler_filerStatus(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clears the status that filerStatus reports.
  /// </summary>
  public override void resetFilerStatus() {
    CyneNix.AECDbDwgFiler_resetFilerStatus(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The maintenance release comes back through the out parameter, and the enum result is cast from
  /// the native integer.
  /// </summary>
  public override Teigha.Core.DwgVersion dwgVersion(out Teigha.Core.MaintReleaseVer pMaintReleaseVer) {
    Teigha.Core.DwgVersion ret = (Teigha.Core.DwgVersion)CyneNix.AECDbDwgFiler_dwgVersion__SWIG_0(swigCPtr, out pMaintReleaseVer); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same native query without the maintenance release.
  /// </summary>
  public override Teigha.Core.DwgVersion dwgVersion() {
    Teigha.Core.DwgVersion ret = (Teigha.Core.DwgVersion)CyneNix.AECDbDwgFiler_dwgVersion__SWIG_1(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side has no audit info. Otherwise it returns a non-owning
  /// wrapper.
  /// </summary>
  public SWIGTYPE_p_OdDbAuditInfo getAuditInfo() {
    IntPtr cPtr = CyneNix.AECDbDwgFiler_getAuditInfo(swigCPtr);
    SWIGTYPE_p_OdDbAuditInfo ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_OdDbAuditInfo(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The controller is passed by native pointer. Because this wrapper never takes ownership, the
  /// caller's controller must stay alive while the filer uses it.
  /// </summary>
  public virtual void      setController(SWIGTYPE_p_OdDbFilerController pFilerController)  {CyneNix.AECDbDwgFiler_setController(swigCPtr, SWIGTYPE_p_OdDbFilerController.getCPtr(pFilerController)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}

  /// <summary>
  /// Returns a non-owning wrapper, or null when no controller is set.
  /// </summary>
  public virtual SWIGTYPE_p_OdDbFilerController controller() {
    IntPtr cPtr = CyneNix.AECDbDwgFiler_controller(swigCPtr);
    SWIGTYPE_p_OdDbFilerController ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_OdDbFilerController(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The seek type enum is passed as an int, so its numeric values must stay in step with the
  /// native enumeration.
  /// </summary>
  public override void seek(long offset, Teigha.Core.FilerSeekType seekType) {
    CyneNix.AECDbDwgFiler_seek(swigCPtr, offset, (int)seekType); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the current position as an unsigned 64-bit value.
  /// </summary>
  public override ulong tell() {
    ulong ret = CyneNix.AECDbDwgFiler_tell(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar reads return their value directly. A native read error is reported only through the
  /// pending-exception check, not through the return value.
  /// </summary>
  public override bool rdBool() {
    bool ret = CyneNix.AECDbDwgFiler_rdBool(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native string is marshalled to a managed string on return.
  /// </summary>
  public override string rdString() {
    string ret = CyneNix.AECDbDwgFiler_rdString(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native side writes numBytes bytes into buffer, so buffer must be unmanaged memory with at
  /// least that much room for as long as the call runs.
  /// </summary>
  public override void rdBytes(IntPtr buffer, uint numBytes) {
    CyneNix.AECDbDwgFiler_rdBytes(swigCPtr, buffer, numBytes); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override sbyte rdInt8() {
    sbyte ret = CyneNix.AECDbDwgFiler_rdInt8(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override byte rdUInt8() {
    byte ret = CyneNix.AECDbDwgFiler_rdUInt8(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override short rdInt16() {
    short ret = CyneNix.AECDbDwgFiler_rdInt16(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int rdInt32() {
    int ret = CyneNix.AECDbDwgFiler_rdInt32(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override long rdInt64() {
    long ret = CyneNix.AECDbDwgFiler_rdInt64(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a raw native address. Nothing here interprets or frees it.
  /// </summary>
  public override IntPtr rdAddress() {
    IntPtr ret = CyneNix.AECDbDwgFiler_rdAddress(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double rdDouble() {
    double ret = CyneNix.AECDbDwgFiler_rdDouble(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The handle comes back as a native copy wrapped with ownership, so disposing the returned
  /// OdDbHandle frees that copy.
  /// </summary>
  public override Teigha.Core.OdDbHandle rdDbHandle() {
    Teigha.Core.OdDbHandle ret = new Teigha.Core.OdDbHandle(CyneNix.AECDbDwgFiler_rdDbHandle(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each id read returns a new owning OdDbObjectId wrapper. The four kinds differ only in which
  /// native function decodes the reference.
  /// </summary>
  public override Teigha.TD.OdDbObjectId rdSoftOwnershipId() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDwgFiler_rdSoftOwnershipId(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId rdHardOwnershipId() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDwgFiler_rdHardOwnershipId(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId rdHardPointerId() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDwgFiler_rdHardPointerId(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId rdSoftPointerId() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDwgFiler_rdSoftPointerId(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Geometry reads return owning wrappers over native copies, so each call yields an independent
  /// object.
  /// </summary>
  public override Teigha.Core.OdGePoint2d rdPoint2d() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbDwgFiler_rdPoint2d(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGePoint3d rdPoint3d() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECDbDwgFiler_rdPoint3d(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeVector2d rdVector2d() {
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(CyneNix.AECDbDwgFiler_rdVector2d(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeVector3d rdVector3d() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECDbDwgFiler_rdVector3d(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scale values follow the same owning-copy rule as points and vectors.
  /// </summary>
  public override Teigha.Core.OdGeScale3d rdScale3d() {
    Teigha.Core.OdGeScale3d ret = new Teigha.Core.OdGeScale3d(CyneNix.AECDbDwgFiler_rdScale3d(swigCPtr), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scalar writes pass managed values straight through, with errors reported only by the
  /// pending-exception check.
  /// </summary>
  public override void wrBool(bool value) {
    CyneNix.AECDbDwgFiler_wrBool(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The managed string is marshalled to native form for the duration of the call.
  /// </summary>
  public override void wrString(string value) {
    CyneNix.AECDbDwgFiler_wrString(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The byte array is copied into CoTaskMem unmanaged memory before the call. Only that pointer
  /// crosses to native code, no separate length is passed, and the native side reads the marshalled
  /// block.
  /// </summary>
  public override void wrBytes(byte[] buffer) {
    IntPtr buffer_ptr = Teigha.Core.Helpers.MarshalbyteFixedArray(buffer);
    try  
    {
    CyneNix.AECDbDwgFiler_wrBytes(swigCPtr, buffer_ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
}
    finally
    {
    // Runs in finally so the unmanaged copy is freed even when the native call leaves an exception
    // pending and the rethrow above fires.
    Marshal.FreeCoTaskMem(buffer_ptr);
}
  }

  public override void wrInt8(sbyte value) {
    CyneNix.AECDbDwgFiler_wrInt8(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrUInt8(byte value) {
    CyneNix.AECDbDwgFiler_wrUInt8(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrInt16(short value) {
    CyneNix.AECDbDwgFiler_wrInt16(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrInt32(int value) {
    CyneNix.AECDbDwgFiler_wrInt32(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrInt64(long value) {
    CyneNix.AECDbDwgFiler_wrInt64(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes a raw address value without checking where it points.
  /// </summary>
  public override void wrAddress(IntPtr value) {
    CyneNix.AECDbDwgFiler_wrAddress(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrDouble(double value) {
    CyneNix.AECDbDwgFiler_wrDouble(swigCPtr, value); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The handle is passed by native pointer; this call does not copy or take over the wrapper.
  /// </summary>
  public override void wrDbHandle(Teigha.Core.OdDbHandle value) {
    CyneNix.AECDbDwgFiler_wrDbHandle(swigCPtr, Teigha.Core.OdDbHandle.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The four id writes share one shape and differ only in the native function, which records the
  /// reference kind.
  /// </summary>
  public override void wrSoftOwnershipId(Teigha.TD.OdDbObjectId value) {
    CyneNix.AECDbDwgFiler_wrSoftOwnershipId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrHardOwnershipId(Teigha.TD.OdDbObjectId value) {
    CyneNix.AECDbDwgFiler_wrHardOwnershipId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrSoftPointerId(Teigha.TD.OdDbObjectId value) {
    CyneNix.AECDbDwgFiler_wrSoftPointerId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrHardPointerId(Teigha.TD.OdDbObjectId value) {
    CyneNix.AECDbDwgFiler_wrHardPointerId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Geometry writes pass the caller's object by native pointer without taking ownership.
  /// </summary>
  public override void wrPoint2d(Teigha.Core.OdGePoint2d value) {
    CyneNix.AECDbDwgFiler_wrPoint2d(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrPoint3d(Teigha.Core.OdGePoint3d value) {
    CyneNix.AECDbDwgFiler_wrPoint3d(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrVector2d(Teigha.Core.OdGeVector2d value) {
    CyneNix.AECDbDwgFiler_wrVector2d(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrVector3d(Teigha.Core.OdGeVector3d value) {
    CyneNix.AECDbDwgFiler_wrVector3d(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void wrScale3d(Teigha.Core.OdGeScale3d value) {
    CyneNix.AECDbDwgFiler_wrScale3d(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reports whether this filer tracks object references, which decides whether addReference calls
  /// matter to it.
  /// </summary>
  public override bool usesReferences() {
    bool ret = CyneNix.AECDbDwgFiler_usesReferences(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The reference type enum is passed as an int to the native side.
  /// </summary>
  public override void addReference(Teigha.TD.OdDbObjectId id, Teigha.TD.ReferenceType rt) {
    CyneNix.AECDbDwgFiler_addReference(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id), (int)rt); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw native pointer and returns the native success flag. Unlike the other members it is
  /// virtual without new or override, so it adds a member rather than replacing a base one.
  /// </summary>
  public virtual bool wrSubObject(IntPtr val) {
    bool ret = CyneNix.AECDbDwgFiler_wrSubObject(swigCPtr, val); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the version number held by the native filer; setVersion changes the same native value.
  /// </summary>
  public ushort version() {
    ushort ret = CyneNix.AECDbDwgFiler_version(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes iV to the native side unchanged. No range check is made here.
  /// </summary>
  public void setVersion(ushort iV) {
    CyneNix.AECDbDwgFiler_setVersion(swigCPtr, iV); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A separate native version query whose result is returned unchanged.
  /// </summary>
  public ushort adtVersion() {
    ushort ret = CyneNix.AECDbDwgFiler_adtVersion(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
