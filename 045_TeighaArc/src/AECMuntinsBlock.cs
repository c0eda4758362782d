/*
 * Exposes a native muntins block component to managed code, reading and writing its settings
 * through native calls on the wrapped pointer. These settings cover name, width, depth, hub
 * radius, hub style and centre, light counts, spoke count, pattern, shape, edge offsets and glass
 * component. Objects come from createObject or cast, which decide ownership by whether a memory
 * transaction is current, and DXF filers can read and write the fields. Every method calls the
 * native side first and then rethrows any pending native exception, so managed callers see native
 * failures as exceptions.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECMuntinsBlock : AECDispCompEnt {
  /// <summary>
  /// Pointer to the native muntins block as given; the base class receives the upcast pointer
  /// instead, and calls specific to this class use this one.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECMuntinsBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECMuntinsBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECMuntinsBlock obj) {
    // A null wrapper maps to a zero handle, so it can still be passed to native functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this)
    {
      // Under a lock, the native object is deleted only when this wrapper owns it, and the flag is
      // cleared first so a repeated Dispose never deletes twice. The handle is then zeroed, and
      // base.Dispose runs on every call.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECMuntinsBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Wraps the native pointer p obtained from pObj. With a current memory transaction, two wrappers
  /// around p are made: the owning one goes into the transaction and the returned one does not own,
  /// so disposing it here does not delete p. Without a transaction the returned wrapper owns p. The
  /// pending-exception check comes after the wrappers are built, so on a native failure the
  /// transaction may already hold one.
  /// </summary>
  public static AECMuntinsBlock cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction _mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr p = CyneNix.AECMuntinsBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECMuntinsBlock ret = null; if(_mt_ != null) { _mt_.AddObject((AECMuntinsBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMuntinsBlock), p, true)); ret = (AECMuntinsBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMuntinsBlock), p, false); } else { ret = (AECMuntinsBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMuntinsBlock), p, true); }; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Wraps the class descriptor with ownership set to false; isA and queryX below do the same.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECMuntinsBlock_desc(), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECMuntinsBlock_isA(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Unlike desc and isA, no managed type is requested here, so the result arrives typed as
  /// OdRxObject.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECMuntinsBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Creates a new native muntins block and applies the same ownership rule as cast: the
  /// transaction holds the owning wrapper when one is current, otherwise the returned wrapper owns
  /// it.
  /// </summary>
  public static AECMuntinsBlock createObject() { Teigha.Core.MemoryTransaction _mt_ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr p = CyneNix.AECMuntinsBlock_createObject(); AECMuntinsBlock ret = null; if(_mt_ != null) { _mt_.AddObject((AECMuntinsBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMuntinsBlock), p, true)); ret = (AECMuntinsBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMuntinsBlock), p, false); } else { ret = (AECMuntinsBlock) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECMuntinsBlock), p, true); }; if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Overrides the base component's version, so a call through a base reference also reaches this
  /// native function.
  /// </summary>
  public override ushort GetAECType() { ushort ret = CyneNix.AECMuntinsBlock_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void referenceModule() { CyneNix.AECMuntinsBlock_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Returns the native result code cast to OdResult; dxfOutFields writes the fields back and
  /// returns nothing.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECMuntinsBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECMuntinsBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public string GetName() { string ret = CyneNix.AECMuntinsBlock_GetName(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetName(string strName) { CyneNix.AECMuntinsBlock_SetName(swigCPtr, strName); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetWidth() { double ret = CyneNix.AECMuntinsBlock_GetWidth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetWidth(double dWidth) { CyneNix.AECMuntinsBlock_SetWidth(swigCPtr, dWidth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetDepth() { double ret = CyneNix.AECMuntinsBlock_GetDepth(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetDepth(double dDepth) { CyneNix.AECMuntinsBlock_SetDepth(swigCPtr, dDepth); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetHubRadius() { double ret = CyneNix.AECMuntinsBlock_GetHubRadius(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetHubRadius(double dRadius) { CyneNix.AECMuntinsBlock_SetHubRadius(swigCPtr, dRadius); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Boolean options pass straight through and nothing is cached on the managed side, so each
  /// getter reads the current native state.
  /// </summary>
  public bool IsConvertToBody() { bool ret = CyneNix.AECMuntinsBlock_IsConvertToBody(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetIsConvertToBody(bool bConvert) { CyneNix.AECMuntinsBlock_SetIsConvertToBody(swigCPtr, bConvert); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public bool IsCleanupJoints() { bool ret = CyneNix.AECMuntinsBlock_IsCleanupJoints(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetIsCleanupJoints(bool bCleanup) { CyneNix.AECMuntinsBlock_SetIsCleanupJoints(swigCPtr, bCleanup); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Enums cross as int: getters cast the returned int to the enum and setters cast the enum to
  /// int, so a native value with no named member still comes back as an unnamed enum value.
  /// </summary>
  public MuntinsGlassComponent GetGlassComponent() { MuntinsGlassComponent ret = (MuntinsGlassComponent)CyneNix.AECMuntinsBlock_GetGlassComponent(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetGlassComponent(MuntinsGlassComponent eComponent) { CyneNix.AECMuntinsBlock_SetGlassComponent(swigCPtr, (int)eComponent); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Index and count setters take byte, so values are limited to 0 through 255; for example a count
  /// of 300 only fits through an unchecked cast, which wraps it to 44.
  /// </summary>
  public byte GetSingleIndex() { byte ret = CyneNix.AECMuntinsBlock_GetSingleIndex(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetSingleIndex(byte iIndex) { CyneNix.AECMuntinsBlock_SetSingleIndex(swigCPtr, iIndex); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public byte GetLightsHigh() { byte ret = CyneNix.AECMuntinsBlock_GetLightsHigh(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetLightsHigh(byte iCount) { CyneNix.AECMuntinsBlock_SetLightsHigh(swigCPtr, iCount); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public byte GetLightsWide() { byte ret = CyneNix.AECMuntinsBlock_GetLightsWide(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetLightsWide(byte iCount) { CyneNix.AECMuntinsBlock_SetLightsWide(swigCPtr, iCount); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public byte GetSpokeCount() { byte ret = CyneNix.AECMuntinsBlock_GetSpokeCount(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetSpokeCount(byte iCount) { CyneNix.AECMuntinsBlock_SetSpokeCount(swigCPtr, iCount); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public MuntinsPattern GetPattern() { MuntinsPattern ret = (MuntinsPattern)CyneNix.AECMuntinsBlock_GetPattern(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetPattern(MuntinsPattern ePattern) { CyneNix.AECMuntinsBlock_SetPattern(swigCPtr, (int)ePattern); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public MuntinsHubStyle GetHubStyle() { MuntinsHubStyle ret = (MuntinsHubStyle)CyneNix.AECMuntinsBlock_GetHubStyle(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetHubStyle(MuntinsHubStyle eStyle) { CyneNix.AECMuntinsBlock_SetHubStyle(swigCPtr, (int)eStyle); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public MuntinsHubCenter GetHubCenter() { MuntinsHubCenter ret = (MuntinsHubCenter)CyneNix.AECMuntinsBlock_GetHubCenter(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetHubCenter(MuntinsHubCenter eType) { CyneNix.AECMuntinsBlock_SetHubCenter(swigCPtr, (int)eType); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetEdgeOffsetX() { double ret = CyneNix.AECMuntinsBlock_GetEdgeOffsetX(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetEdgeOffsetX(double dOffset) { CyneNix.AECMuntinsBlock_SetEdgeOffsetX(swigCPtr, dOffset); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public double GetEdgeOffsetY() { double ret = CyneNix.AECMuntinsBlock_GetEdgeOffsetY(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetEdgeOffsetY(double dOffset) { CyneNix.AECMuntinsBlock_SetEdgeOffsetY(swigCPtr, dOffset); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  public Shape GetShape() { Shape ret = (Shape)CyneNix.AECMuntinsBlock_GetShape(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetShape(Shape eShape) { CyneNix.AECMuntinsBlock_SetShape(swigCPtr, (int)eShape); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Static and given a raw pointer, so it can report the native class name without an instance of
  /// this wrapper.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) { string ret = CyneNix.AECMuntinsBlock_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

}

}
