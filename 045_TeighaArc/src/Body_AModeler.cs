/*
 * Holds a native body object behind a HandleRef and forwards every call to a CyneNix entry point.
 * The parameterless constructor creates that object with ownership, and Dispose deletes it once.
 * Read and Write hand a stream buffer's handle across, GetBody and SetBody pass a body wrapper,
 * and Clear and IsEmpty act on the native state. After each call a pending
 * CyneNix.SWIGPendingException is rethrown, so native errors arrive as .NET exceptions.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

using Teigha.Arc;
  
public class Body_AModeler : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object; Dispose clears it before deleting.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Body_AModeler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Body_AModeler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Body_AModeler() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock: a second Dispose, such as the finalizer after an explicit
          // call, finds the handle zero or ownership false and deletes nothing.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Body_AModeler(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public Body_AModeler() : this(CyneNix.new_Body_AModeler(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Read(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.Body_AModeler_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Write(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.Body_AModeler_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_FacetModeler__Body GetBody() {
    // Wrapped with an ownership flag of true, unlike the borrowed wrappers the segment classes
    // return.
    SWIGTYPE_p_FacetModeler__Body ret = new SWIGTYPE_p_FacetModeler__Body(CyneNix.Body_AModeler_GetBody(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBody(SWIGTYPE_p_FacetModeler__Body rBody) {
    CyneNix.Body_AModeler_SetBody(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(rBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    CyneNix.Body_AModeler_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = CyneNix.Body_AModeler_IsEmpty(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
