/*
 * Managed wrapper over a native grip manager. After creation through createObject or cast, init
 * hands it an AECDbEntity together with a unit size, a grip size, a view direction and flag bits.
 * The accessors then read the native object's state on each call, since nothing is cached on the
 * managed side. regenerateGrips and moveGrips return AECGr_Result codes, clear and
 * setEntityGripState change native state, and every call rethrows a native error left pending. The
 * containers and vectors it returns are non-owning views of native memory.
 */
namespace Teigha.Arc {
       using System;
       using System.Runtime.InteropServices;
       using System.ComponentModel;
using Teigha.Core;
    

public class AECGripManager : OdRxObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGripManager(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripManager_SWIGUpcast(cPtr), cMemoryOwn)
   {
    // The base holds the upcast OdRxObject pointer; this field keeps the AECGripManager pointer
    // that every call below uses.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripManager obj) {
    // A null manager maps to a zero handle, which is also what AECGripExtension.getGripPoints
    // passes on when given a null context.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete and the handle is zeroed after it, so
          // repeated Dispose calls reach only base.Dispose.
          swigCMemOwn = false;
          CyneNix.delete_AECGripManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECGripManager cast(OdRxObject pObj) {
    MemoryTransaction _point0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECGripManager_cast(OdRxObject.getCPtr(pObj));
  AECGripManager ret_ = null;
            // One owning wrapper is registered with the current transaction and a non-owning one
            // is returned; with no transaction, the returned wrapper owns the native object.
            if (_point0 != null)
            {
                _point0.AddObject((AECGripManager)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripManager), ret, true));
                ret_ = (AECGripManager)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripManager), ret, false);
            }
            else
            {
                ret_ = (AECGripManager)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripManager), ret, true);
            }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripManager_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripManager_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripManager_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECGripManager createObject() {
    MemoryTransaction _point0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECGripManager_createObject();
  AECGripManager ret_ = null;
            if (_point0 != null)
            {
                _point0.AddObject((AECGripManager)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripManager), ret, true));
                ret_ = (AECGripManager)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripManager), ret, false);
            }
            else
            {
                ret_ = (AECGripManager)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripManager), ret, true);
            }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  /// <summary>
  /// iGripSize and iFlags travel as single bytes, so they must fit in 0 to 255. pEnt and vViewDir
  /// are passed by handle, and a null for either becomes a null pointer.
  /// </summary>
  public void init(AECDbEntity pEnt, double dUnitSize, byte iGripSize, OdGeVector3d vViewDir, byte iFlags) {
    CyneNix.AECGripManager_init(swigCPtr, AECDbEntity.getCPtr(pEnt), dUnitSize, iGripSize, OdGeVector3d.getCPtr(vViewDir), iFlags);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDbEntity entity() {
    // The entity is wrapped without ownership, so disposing the result does not delete the native
    // entity the manager refers to.
    AECDbEntity ret = (AECDbEntity)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEntity), CyneNix.AECGripManager_entity(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double gripSize() {
    // Returned as a double even though init takes the grip size as a byte; the value comes
    // straight from native code.
    double ret = CyneNix.AECGripManager_gripSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool is3d() {
    bool ret = CyneNix.AECGripManager_is3d(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isFullSet() {
    bool ret = CyneNix.AECGripManager_isFullSet(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isDispRepActive(OdRxClass pClass) {
    bool ret = CyneNix.AECGripManager_isDispRepActive(swigCPtr, OdRxClass.getCPtr(pClass));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdGeVector3d viewDirection() {
    // The vector is wrapped over a native pointer with ownership false, so the wrapper never frees
    // it and its values are those the native side holds.
    OdGeVector3d ret = new OdGeVector3d(CyneNix.AECGripManager_viewDirection(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public StdVectorAECGripPtr grips() {
    // grips, points and modes all wrap native containers without ownership. Each call builds a
    // fresh wrapper over whatever the manager holds at that moment, and disposing one does not
    // free the container.
    StdVectorAECGripPtr ret = new StdVectorAECGripPtr(CyneNix.AECGripManager_grips(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public StdVectorAECGrPoint points() {
    StdVectorAECGrPoint ret = new StdVectorAECGrPoint(CyneNix.AECGripManager_points(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public StdVectorOdUInt32 modes() {
    StdVectorOdUInt32 ret = new StdVectorOdUInt32(CyneNix.AECGripManager_modes(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGr_Result regenerateGrips() {
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripManager_regenerateGrips(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGr_Result moveGrips(OdDbVoidPtrArray aGripAppData, StdVectorOdUInt32 aModes, OdGeVector3d vOffset) {
    // aGripAppData and aModes are passed as native handles along with vOffset. The outcome comes
    // back as an AECGr_Result cast from the native value, and an exception is thrown only when a
    // native error is pending.
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripManager_moveGrips(swigCPtr, OdDbVoidPtrArray.getCPtr(aGripAppData), StdVectorOdUInt32.getCPtr(aModes), OdGeVector3d.getCPtr(vOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void clear() {
    // Runs the native clear; no managed state is reset here.
    CyneNix.AECGripManager_clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public byte entityGripState() {
    // The grip state is a raw byte, and its meaning is not interpreted on the managed side.
    byte ret = CyneNix.AECGripManager_entityGripState(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEntityGripState(byte iState) {
    // iState is passed through unchanged, so a value read from entityGripState can be written back
    // as is.
    CyneNix.AECGripManager_setEntityGripState(swigCPtr, iState);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Static and working on a raw pointer, so no wrapper instance is needed.
    string ret = CyneNix.AECGripManager_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain forwarder to entity, returning the same kind of non-owning wrapper.
  /// </summary>
  public AECDbEntity vb_entity() {
    return entity();
  }

}

}
