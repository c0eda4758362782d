/*
 * Managed wrapper around a native object whose one exposed piece of state is a description string,
 * read and written through m_strDescription. The parameterless constructor creates a new native
 * instance and owns it. Dispose deletes that instance once and then lets the base class release
 * its own handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSIBase : AECImpOwnerKeeper {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSIBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSIBase_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECSIBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECSIBase() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSIBase(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The wrapper is created with ownership set, so Dispose or the finalizer deletes this native
  /// instance.
  /// </summary>
  public AECSIBase() : this(CyneNix.new_AECSIBase(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each get or set crosses into native code. A native error recorded during the call surfaces as
  /// a managed exception.
  /// </summary>
  public string m_strDescription {
    set {
      CyneNix.AECSIBase_m_strDescription_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = CyneNix.AECSIBase_m_strDescription_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
