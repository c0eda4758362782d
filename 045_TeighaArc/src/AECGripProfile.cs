/*
 * Wraps a native profile grip. Besides casting, class lookup and creation, it can attach an
 * AECGeProfile through one of two set overloads. Each forwarding method is followed by a
 * pending-exception check. When a memory transaction is current, cast and createObject register an
 * owning wrapper with it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGripProfile : AECGrip {
  /// <summary>
  /// Pointer for this type, while the base holds the upcast one from the constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGripProfile(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripProfile_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  new public static HandleRef getCPtr(AECGripProfile obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    base.Dispose();
  }

  /// <summary>
  /// Works like createObject: two wrappers with opposite ownership when a transaction is current,
  /// and one owning wrapper when not.
  /// </summary>
  public static AECGripProfile cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripProfile_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGripProfile ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Thrown after wrapping, so with a transaction the owning wrapper is already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfile_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// isA and desc both wrap the returned class object with ownership false.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfile_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The queryX result is returned as an OdRxObject wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGripProfile_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGripProfile createObject() {
    Teigha.Core.MemoryTransaction mgr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGripProfile_createObject();
    AECGripProfile ret = null;
    if (mgr != null) {
      mgr.AddObject((AECGripProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGripProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECGripProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the profile's native handle and strPrefix to native code. It returns nothing, so a
  /// failure is seen only through the pending-exception check.
  /// </summary>
  public void set(AECGeProfile pProfile, string strPrefix) {
    CyneNix.AECGripProfile_set__SWIG_0(swigCPtr, AECGeProfile.getCPtr(pProfile), strPrefix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls its own native entry point without a prefix instead of forwarding to the two-argument
  /// overload.
  /// </summary>
  public void set(AECGeProfile pProfile) {
    CyneNix.AECGripProfile_set__SWIG_1(swigCPtr, AECGeProfile.getCPtr(pProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
